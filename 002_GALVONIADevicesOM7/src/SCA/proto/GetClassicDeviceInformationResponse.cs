/*
 * Protobuf-net contract for GetClassicDeviceInformationResponse: a Result at field 1, a
 * serial_number string at field 2 and a don_emulated flag at field 3. Optional fields that equal
 * their declared defaults are skipped on write, so an empty serial number and a false flag produce
 * no bytes.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetClassicDeviceInformationResponse")]
	internal class GetClassicDeviceInformationResponse : IExtensible
	{
		/// <summary>
		/// Read as length-prefixed UTF-8 text, and stays empty when field 2 is absent.
		/// </summary>
		private string _serial_number = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serial_number
		{
			get { return _serial_number; }
			set { _serial_number = value; }
		}
		/// <summary>
		/// A bool is sent as varint 0 or 1. False equals the default and is not written, so a
		/// missing field reads as false.
		/// </summary>
		private bool _don_emulated = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"don_emulated", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool don_emulated
		{
			get { return _don_emulated; }
			set { _don_emulated = value; }
		}
		/// <summary>
		/// Null when the reply has no field 1.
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
