/*
 * Protobuf-net message naming a package at tag 1 and an activity at tag 2, both optional strings.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Starts an activity of an installed app.
	/// </summary>
	[Serializable, ProtoContract(Name=@"StartAppRequest")]
	internal class StartAppRequest : IExtensible
	{
		/// <summary>
		/// Both strings start empty, so a decoded message missing either tag gives an empty string
		/// rather than null.
		/// </summary>
		private string _package_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"package_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string package_name
		{
			get { return _package_name; }
			set { _package_name = value; }
		}
		/// <summary>
		/// Tag 2 is what travels on the wire. Renaming the property leaves the format unchanged,
		/// but changing the number breaks it.
		/// </summary>
		private string _activity = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activity
		{
			get { return _activity; }
			set { _activity = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
