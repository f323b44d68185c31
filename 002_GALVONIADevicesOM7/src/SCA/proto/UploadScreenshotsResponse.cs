/*
 * The protobuf-net reply to a screenshot request: a Result in field 1 and the screenshots as raw
 * bytes in field 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply with the screenshots taken on the handheld.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UploadScreenshotsResponse")]
	internal class UploadScreenshotsResponse : IExtensible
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
		/// Null when field 2 is absent. All screenshots arrive together in this one byte array
		/// rather than one field per image.
		/// </summary>
		private byte[] _screenshots = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"screenshots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] screenshots
		{
			get { return _screenshots; }
			set { _screenshots = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
