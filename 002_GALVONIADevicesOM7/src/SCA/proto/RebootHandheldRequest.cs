/*
 * Protobuf-net contract for RebootHandheldRequest, a message with no fields that serializes to
 * zero bytes when it has no extension data.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"RebootHandheldRequest")]
	internal class RebootHandheldRequest : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
