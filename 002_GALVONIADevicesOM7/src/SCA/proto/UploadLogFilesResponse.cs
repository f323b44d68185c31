/*
 * The protobuf-net reply to a log request. It holds a Result in field 1, then the log archive
 * either as a file name on the handheld (field 2) or as raw bytes (field 3).
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply with the log archive, by file name on the handheld or inline.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UploadLogFilesResponse")]
	internal class UploadLogFilesResponse : IExtensible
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
		/// Empty, not null, when field 2 is absent, so test it with string.IsNullOrEmpty rather
		/// than against null.
		/// </summary>
		private string _filename = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string filename
		{
			get { return _filename; }
			set { _filename = value; }
		}
		/// <summary>
		/// Null when field 3 is absent. The whole archive travels as one length-delimited field, so
		/// it is held in memory in full.
		/// </summary>
		private byte[] _logs = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] logs
		{
			get { return _logs; }
			set { _logs = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
