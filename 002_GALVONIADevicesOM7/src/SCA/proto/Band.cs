using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Frequency band of the handheld radio.
	/// </summary>
	[ProtoContract(Name=@"Band")]
	internal enum Band
	{
		[global::ProtoBuf.ProtoEnum(Name=@"BAND_UNDEFINED", Value=0)]
		BAND_UNDEFINED = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"BAND_EUROPE", Value=1)]
		BAND_EUROPE = 1
	}
}
