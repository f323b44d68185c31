/*
 * Request message with no fields of its own; its extension object keeps any unrecognised wire
 * fields so they are written back out on re-serialization.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"CancelMsrSessionRequest")]
  internal class CancelMsrSessionRequest : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
