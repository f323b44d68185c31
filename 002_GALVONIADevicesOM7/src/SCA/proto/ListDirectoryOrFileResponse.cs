/*
 * Response message pairing a Result at tag 1 with a repeated list of FileInfo entries at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"ListDirectoryOrFileResponse")]
  internal class ListDirectoryOrFileResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Never null; entries are appended in wire order during deserialization, so a reply with no
    /// tag-2 entries yields an empty list.
    /// </summary>
    private readonly List<FileInfo> _files = new List<FileInfo>();
    [ProtoMember(2, Name=@"files", DataFormat = DataFormat.Default)]
    public List<FileInfo> files {
      get { return _files; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
