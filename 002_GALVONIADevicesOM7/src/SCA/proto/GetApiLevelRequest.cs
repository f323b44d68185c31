/*
 * Protobuf-net contract for the GetApiLevelRequest message, which has no fields, so a fresh
 * instance serializes to zero bytes.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetApiLevelRequest")]
	internal class GetApiLevelRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
