/*
 * A protobuf-net message asking the handheld to remove the app named by package_name in field 1.
 * The name starts as an empty string, and unknown fields read from the wire are kept in
 * extensionObject.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Removes an installed app.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UninstallAppRequest")]
	internal class UninstallAppRequest : IExtensible
	{
		private string _package_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"package_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string package_name
		{
			get { return _package_name; }
			set { _package_name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
