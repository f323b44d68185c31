using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Operating status a handheld reports.
	/// </summary>
	[ProtoContract(Name=@"DeviceStatus")]
	internal enum DeviceStatus
	{
		[global::ProtoBuf.ProtoEnum(Name=@"IDLE", Value=0)]
		IDLE = 0
	}
}
