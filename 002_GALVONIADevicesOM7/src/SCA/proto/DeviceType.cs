using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Kind of handheld that reports its device information.
	/// </summary>
	[ProtoContract(Name=@"DeviceType")]
	internal enum DeviceType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"STANDARD", Value=0)]
		STANDARD = 0
	}
}
