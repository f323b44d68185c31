/*
 * Protobuf-net enum. Each ProtoEnum Value is the number sent on the wire, so renumbering a member
 * breaks agreement with the other side.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Security of a Wi-Fi network.
	/// </summary>
	[ProtoContract(Name=@"NetworkSecurity")]
	internal enum NetworkSecurity
	{
		[global::ProtoBuf.ProtoEnum(Name=@"SECURITY_NONE", Value=0)]
		SECURITY_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"SECURITY_WPA_PERSONAL", Value=1)]
		SECURITY_WPA_PERSONAL = 1
	}
}
