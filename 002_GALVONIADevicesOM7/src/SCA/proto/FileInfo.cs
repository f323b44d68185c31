/*
 * One listing entry as a protobuf-net message: a name, a directory flag and a 64-bit length at
 * tags 1 to 3. Code inside this namespace that names FileInfo gets this class, not
 * System.IO.FileInfo.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"FileInfo")]
  internal class FileInfo : global::ProtoBuf.IExtensible {
    private string _name = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Defaults to false, so an entry with no tag 2 reads back as not a directory.
    /// </summary>
    private bool _is_directory;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(2, IsRequired = false, Name=@"is_directory", DataFormat = DataFormat.Default)]
    public bool is_directory {
      get { return _is_directory; }
      set { _is_directory = value; }
    }
    /// <summary>
    /// Sent as a plain varint (TwosComplement), so a negative value would take ten bytes; zero is
    /// the default and is not written.
    /// </summary>
    private long _length;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"length", DataFormat = DataFormat.TwosComplement)]
    public long length {
      get { return _length; }
      set { _length = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
