/*
 * Request carrying one Band enum at tag 1 as a plain varint. The field starts as BAND_EUROPE, its
 * declared default, so asking for that band produces a message with no tag 1 at all.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"SetRadioBandRequest")]
  internal class SetRadioBandRequest : global::ProtoBuf.IExtensible {
    private Band _radio_band = Band.BAND_EUROPE;
    [global::System.ComponentModel.DefaultValue(Band.BAND_EUROPE)]
    [ProtoMember(1, IsRequired = false, Name=@"radio_band", DataFormat = DataFormat.TwosComplement)]
    public Band radio_band {
      get { return _radio_band; }
      set { _radio_band = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
