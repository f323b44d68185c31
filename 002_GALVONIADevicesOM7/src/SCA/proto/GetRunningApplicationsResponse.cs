/*
 * Response message pairing a Result at tag 1 with a repeated list of package name strings at tag
 * 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetRunningApplicationsResponse")]
  internal class GetRunningApplicationsResponse : global::ProtoBuf.IExtensible {
    
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Getter-only list that is never null; each name arrives as its own tag-2 entry and is
    /// appended in wire order, so no entries leaves the list empty.
    /// </summary>
    private readonly List<string> _package_name = new List<string>();
    [ProtoMember(2, Name=@"package_name", DataFormat = DataFormat.Default)]
    public List<string> package_name {
      get { return _package_name; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
