/*
 * Maps the installed-apps reply onto protobuf-net: field 1 is the Result, and field 2 is a
 * repeated string with one app per entry.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply listing the installed apps.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetInstalledAppsListResponse")]
	internal class GetInstalledAppsListResponse : IExtensible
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
		/// It is readonly and has no setter, so protobuf-net adds each app it reads to this same
		/// list. The property is never null and is empty when the reply names no apps; a sender
		/// fills it with Add before writing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _installed_apps = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name=@"installed_apps", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> installed_apps
		{
			get { return _installed_apps; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
