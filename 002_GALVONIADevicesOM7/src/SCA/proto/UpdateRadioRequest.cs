/*
 * A protobuf-net message asking the handheld to switch its radio to the given Mode, sent as field
 * 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Switches the radio to another mode.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UpdateRadioRequest")]
	internal class UpdateRadioRequest : IExtensible
	{
		private global::GALVONIA.Devices.OM7.SCA.proto.Mode _mode = global::GALVONIA.Devices.OM7.SCA.proto.Mode.UNDEFINED;
		/// <summary>
		/// With IsRequired false and DefaultValue UNDEFINED, protobuf-net leaves mode out of the
		/// bytes when it is UNDEFINED. A reader that gets no field 1 keeps UNDEFINED from the
		/// initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::GALVONIA.Devices.OM7.SCA.proto.Mode.UNDEFINED)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Mode mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
