/*
 * Request carrying a session id at tag 1 and two byte arrays at tags 2 and 3, each omitted while
 * it holds its default.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"StartHostAuthRequest")]
  internal class StartHostAuthRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Sent as a plain varint int; a session id of 0 is the default and is not written.
    /// </summary>
    private int _session_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = DataFormat.TwosComplement)]
    public int session_id {
      get { return _session_id; }
      set { _session_id = value; }
    }
    /// <summary>
    /// Null by default, and nothing is written for a null array; a message without tag 2 leaves
    /// this null rather than empty, so readers must check for null.
    /// </summary>
    private byte[] _random_b;
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoMember(2, IsRequired = false, Name=@"random_b", DataFormat = DataFormat.Default)]
    public byte[] random_b {
      get { return _random_b; }
      set { _random_b = value; }
    }
    private byte[] _hash_host;
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoMember(3, IsRequired = false, Name=@"hash_host", DataFormat = DataFormat.Default)]
    public byte[] hash_host {
      get { return _hash_host; }
      set { _hash_host = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
