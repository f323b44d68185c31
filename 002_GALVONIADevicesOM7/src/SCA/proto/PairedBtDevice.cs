/*
 * Protobuf-net contract for one PairedBtDevice, the element type of
 * GetPairedBtSppDevicesResponse.bt_device. It holds bt_addr at field 1 and friendly_name at field
 * 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"PairedBtDevice")]
	internal class PairedBtDevice : IExtensible
	{
		/// <summary>
		/// Empty by default to match its DefaultValue, so a blank address is omitted on write.
		/// </summary>
		private string _bt_addr = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bt_addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bt_addr
		{
			get { return _bt_addr; }
			set { _bt_addr = value; }
		}
		/// <summary>
		/// The same rule applies to the name: if field 2 is absent, it reads back as an empty
		/// string.
		/// </summary>
		private string _friendly_name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendly_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string friendly_name
		{
			get { return _friendly_name; }
			set { _friendly_name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
