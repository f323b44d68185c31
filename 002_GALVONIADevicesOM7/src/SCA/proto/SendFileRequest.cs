/*
 * Protobuf-net message for one piece of a file transfer. It carries the piece's kind, the
 * destination path, the whole size and the bytes themselves, at tags 1 to 4.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// One chunk of a file sent to the handheld.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SendFileRequest")]
	internal class SendFileRequest : IExtensible
	{
		/// <summary>
		/// Defaults to CHUNK_UNKNOWN, which is also what a message without tag 1 decodes to.
		/// TwosComplement writes the enum's number as a plain varint.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.ChunkType _chunk_type = global::GALVONIA.Devices.OM7.SCA.proto.ChunkType.CHUNK_UNKNOWN;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chunk_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::GALVONIA.Devices.OM7.SCA.proto.ChunkType.CHUNK_UNKNOWN)]
		public global::GALVONIA.Devices.OM7.SCA.proto.ChunkType chunk_type
		{
			get { return _chunk_type; }
			set { _chunk_type = value; }
		}
		private string _destination_path = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"destination_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string destination_path
		{
			get { return _destination_path; }
			set { _destination_path = value; }
		}
		/// <summary>
		/// Also a plain varint, so a negative size would cost ten bytes. Zero is the default and is
		/// not written.
		/// </summary>
		private long _file_size = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"file_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long file_size
		{
			get { return _file_size; }
			set { _file_size = value; }
		}
		/// <summary>
		/// Null by default, so a message without tag 4 yields null, not an empty array. Check
		/// before reading Length.
		/// </summary>
		private byte[] _file_content = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"file_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] file_content
		{
			get { return _file_content; }
			set { _file_content = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
