/*
 * Protobuf-net contract for GetCurrentRadioModeRequest, a message with no fields, so a fresh
 * instance serializes to zero bytes.
 */
using System;
using ProtoBuf;

namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetCurrentRadioModeRequest")]
	internal class GetCurrentRadioModeRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
