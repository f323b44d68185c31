using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Radio mode of the handheld: the protocol it speaks on its radio.
	/// </summary>
	[ProtoContract(Name=@"Mode")]
	internal enum Mode
	{
		[global::ProtoBuf.ProtoEnum(Name=@"UNDEFINED", Value=0)]
		UNDEFINED = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"OSR", Value=1)]
		OSR = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"SOL", Value=2)]
		SOL = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"SOL175", Value=3)]
		SOL175 = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"MAX", Value=4)]
		MAX = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"MAX175", Value=5)]
		MAX175 = 5
	}
}
