/*
 * Protobuf-net contract for SetCommModeRequest, which carries a single CommMode enum at field 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"SetCommModeRequest")]
	internal class SetCommModeRequest : IExtensible
	{
		/// <summary>
		/// Starts as CommMode.NONE, which is also the DefaultValue. A request asking for NONE sends
		/// no bytes for field 1, so the receiver sees the same thing as a missing field.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.CommMode _mode = global::GALVONIA.Devices.OM7.SCA.proto.CommMode.NONE;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::GALVONIA.Devices.OM7.SCA.proto.CommMode.NONE)]
		public global::GALVONIA.Devices.OM7.SCA.proto.CommMode mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
