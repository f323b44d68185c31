/*
 * Protobuf-net contract for GetPairedBtSppDevicesResponse: a Result at field 1 and a repeated
 * PairedBtDevice at field 2, with one field-2 entry per device.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetPairedBtSppDevicesResponse")]
	internal class GetPairedBtSppDevicesResponse : IExtensible
	{
		/// <summary>
		/// Readonly and created up front, so the property has no setter. Protobuf-net adds each
		/// decoded field-2 entry to this list, and an empty list writes nothing.
		/// </summary>
		private readonly List<GALVONIA.Devices.OM7.SCA.proto.PairedBtDevice> _bt_device = new List<GALVONIA.Devices.OM7.SCA.proto.PairedBtDevice>();
		[global::ProtoBuf.ProtoMember(2, Name=@"bt_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GALVONIA.Devices.OM7.SCA.proto.PairedBtDevice> bt_device
		{
			get { return _bt_device; }
		}

		/// <summary>
		/// Null when no field 1 arrives.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
