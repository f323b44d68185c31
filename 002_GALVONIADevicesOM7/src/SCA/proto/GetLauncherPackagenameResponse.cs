/*
 * Maps the reply to GetLauncherPackagenameRequest onto protobuf-net: field 1 is the Result, and
 * field 2 is the package name.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply naming the app started after boot.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetLauncherPackagenameResponse")]
	internal class GetLauncherPackagenameResponse : IExtensible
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
		/// Starts as empty, not null. An empty name equals the DefaultValue and isn't written, so a
		/// missing field 2 and an empty name can't be told apart on reading.
		/// </summary>
		private string _package_name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"package_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
