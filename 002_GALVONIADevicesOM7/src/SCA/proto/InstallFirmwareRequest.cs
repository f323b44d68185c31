/*
 * Protobuf-net message with one optional string, package_url, at tag 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Installs the firmware package found at the given path on the handheld.
	/// </summary>
	[Serializable, ProtoContract(Name=@"InstallFirmwareRequest")]
	internal class InstallFirmwareRequest : IExtensible
	{
		/// <summary>
		/// Starts empty rather than null, so a decoded message without tag 1 gives an empty string.
		/// An empty value is not written, because it equals the DefaultValue.
		/// </summary>
		private string _package_url = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"package_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string package_url
		{
			get { return _package_url; }
			set { _package_url = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
