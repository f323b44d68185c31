using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Communication mode of the handheld.
	/// </summary>
	[ProtoContract(Name=@"CommMode")]
	internal enum CommMode
	{
		[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
		NONE = 0
	}
}
