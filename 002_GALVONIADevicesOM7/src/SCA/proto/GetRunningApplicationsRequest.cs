/*
 * Request message with no fields of its own; any unknown wire fields are kept in the extension
 * object and written back out.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetRunningApplicationsRequest")]
  internal class GetRunningApplicationsRequest : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
