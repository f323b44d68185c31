using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Has no fields; the message type alone names the command.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetInstalledAppsListRequest")]
	internal class GetInstalledAppsListRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
