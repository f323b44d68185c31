/*
 * Request message with a path string at tag 1 and a create_parents flag at tag 2; each is left off
 * the wire while it holds its declared default.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"CreateDirectoryRequest")]
  internal class CreateDirectoryRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts as the empty string, which matches the declared default, so a message without tag 1
    /// reads back as "" rather than null.
    /// </summary>
    private string _path = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
    public string path {
      get { return _path; }
      set { _path = value; }
    }
    /// <summary>
    /// False by default, so only a true value is written to the wire.
    /// </summary>
    private bool _create_parents;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(2, IsRequired = false, Name=@"create_parents", DataFormat = DataFormat.Default)]
    public bool create_parents {
      get { return _create_parents; }
      set { _create_parents = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
