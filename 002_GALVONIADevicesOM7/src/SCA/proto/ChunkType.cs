using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Position of one piece of a file transfer within the whole file.
	/// </summary>
	[ProtoContract(Name=@"ChunkType")]
	internal enum ChunkType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"CHUNK_UNKNOWN", Value=0)]
		CHUNK_UNKNOWN = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"CHUNK_FIRST", Value=1)]
		CHUNK_FIRST = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"CHUNK_OTHER", Value=2)]
		CHUNK_OTHER = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"CHUNK_LAST", Value=3)]
		CHUNK_LAST = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"CHUNK_SINGLE", Value=4)]
		CHUNK_SINGLE = 4
	}
}
