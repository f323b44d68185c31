/*
 * Response message pairing a Result at tag 1 with a DeviceStatus enum at tag 2; each field is
 * omitted when it equals its declared default.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"GetDeviceStatusResponse")]
  internal class GetDeviceStatusResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    private DeviceStatus _status;
    /// <summary>
    /// The enum goes out as its integer value in plain varint form, and a status equal to
    /// DeviceStatus.IDLE counts as the default and is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(DeviceStatus.IDLE)]
    [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    public DeviceStatus status {
      get { return _status; }
      set { _status = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
