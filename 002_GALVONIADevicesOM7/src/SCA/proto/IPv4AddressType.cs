using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// How a handheld obtains its IPv4 address.
	/// </summary>
	[ProtoContract(Name=@"IPv4AddressType")]
	internal enum IPv4AddressType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"IPV4_DHCP", Value=0)]
		IPV4_DHCP = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"IPV4_STATIC", Value=1)]
		IPV4_STATIC = 1
	}
}
