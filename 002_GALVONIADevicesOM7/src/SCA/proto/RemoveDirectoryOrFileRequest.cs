/*
 * Request naming one path at tag 1; an empty path equals the default and is not sent, so the
 * receiver sees no path field at all.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"RemoveDirectoryOrFileRequest")]
  internal class RemoveDirectoryOrFileRequest : global::ProtoBuf.IExtensible {
    private string _path = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
    public string path {
      get { return _path; }
      set { _path = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
