/*
 * Response message pairing a Result at tag 1 with a Band enum at tag 2; each field is omitted when
 * it equals its declared default.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetRadioBandResponse")]
  internal class GetRadioBandResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Initialised to the same value as its declared default, so a reply without tag 2 reads back
    /// as BAND_EUROPE, and that band is never written explicitly.
    /// </summary>
    private Band _radio_band = Band.BAND_EUROPE;
    [global::System.ComponentModel.DefaultValue(Band.BAND_EUROPE)]
    [ProtoMember(2, IsRequired = false, Name=@"radio_band", DataFormat = DataFormat.TwosComplement)]
    public Band radio_band {
      get { return _radio_band; }
      set { _radio_band = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
