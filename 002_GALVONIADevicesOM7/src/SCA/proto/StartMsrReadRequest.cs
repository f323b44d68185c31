/*
 * Request with only a session id at tag 1, sent as a plain varint int; a session id of 0 equals
 * the default, so that message is sent with no fields.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"StartMsrReadRequest")]
  internal class StartMsrReadRequest : global::ProtoBuf.IExtensible {
    private int _session_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = DataFormat.TwosComplement)]
    public int session_id {
      get { return _session_id; }
      set { _session_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
