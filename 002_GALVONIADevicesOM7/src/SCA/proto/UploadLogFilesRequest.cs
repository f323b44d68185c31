using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Asks for the log archive; with dont_upload the handheld keeps it as a file and names it.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UploadLogFilesRequest")]
	internal class UploadLogFilesRequest : IExtensible
	{
		private bool _dont_upload = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dont_upload", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool dont_upload
		{
			get { return _dont_upload; }
			set { _dont_upload = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
