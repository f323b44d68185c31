using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Asks for a file on the handheld; the reply comes in chunks.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetFileRequest")]
	internal class GetFileRequest : IExtensible
	{
		private string _URI = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"URI", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string URI
		{
			get { return _URI; }
			set { _URI = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
