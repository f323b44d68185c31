/*
 * Maps one chunk of a remote file read onto protobuf-net: field 1 is the Result, field 2 the raw
 * bytes of this piece, and field 3 its place in the file. A reader can tell a first, middle, last
 * or lone piece from chunk_type alone.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// One chunk of a file read from the handheld.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetFileResponse")]
	internal class GetFileResponse : IExtensible
	{
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Stays null when field 2 is absent, so a reader must allow for null as well as an empty
		/// array.
		/// </summary>
		private byte[] _file_content = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"file_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] file_content
		{
			get { return _file_content; }
			set { _file_content = value; }
		}
		/// <summary>
		/// A missing field 3 reads back as CHUNK_UNKNOWN (0). Since that equals the DefaultValue,
		/// protobuf-net also leaves it out when writing; the enum goes on the wire as a varint.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.ChunkType _chunk_type = global::GALVONIA.Devices.OM7.SCA.proto.ChunkType.CHUNK_UNKNOWN;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chunk_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::GALVONIA.Devices.OM7.SCA.proto.ChunkType.CHUNK_UNKNOWN)]
		public global::GALVONIA.Devices.OM7.SCA.proto.ChunkType chunk_type
		{
			get { return _chunk_type; }
			set { _chunk_type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
