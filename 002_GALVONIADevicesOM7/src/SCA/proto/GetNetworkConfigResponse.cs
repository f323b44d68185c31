/*
 * Response message pairing a Result at tag 1 with a repeated list of Interface messages at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetNetworkConfigResponse")]
  internal class GetNetworkConfigResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Read-only and created up front, so the list is never null; during deserialization each tag-2
    /// entry is appended to this existing list, and an empty list writes nothing.
    /// </summary>
    private readonly List<Interface> _interface = new List<Interface>();
    [ProtoMember(2, Name=@"interface", DataFormat = DataFormat.Default)]
    public List<Interface> @interface {
      get { return _interface; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
