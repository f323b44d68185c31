/*
 * Response message pairing a Result at tag 1 with an int reading at tag 2; unknown fields are kept
 * in the extension object.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetLightSensorResponse")]
  internal class GetLightSensorResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Sent as a plain varint with 0 as the default, so a reading of 0 is omitted, and a zero
    /// reading and a missing one both read back as 0.
    /// </summary>
    private int _lumen;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"lumen", DataFormat = DataFormat.TwosComplement)]
    public int lumen {
      get { return _lumen; }
      set { _lumen = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
