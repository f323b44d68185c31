using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Has no fields; the message type alone names the command.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetCredentialsRequest")]
	internal class SetCredentialsRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
