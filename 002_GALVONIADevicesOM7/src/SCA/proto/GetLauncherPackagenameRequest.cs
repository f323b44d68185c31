using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Asks for the app started after boot; version is the caller's API level from level 2 on.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetLauncherPackagenameRequest")]
	internal class GetLauncherPackagenameRequest : IExtensible
	{
		private int _version = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
