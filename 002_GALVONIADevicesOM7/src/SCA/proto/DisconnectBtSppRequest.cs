/*
 * Protobuf-net contract for DisconnectBtSppRequest, carrying both the string bt_addr at field 1
 * and the unsigned conn_id at field 2. A field left at its default is not written when serialized.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"DisconnectBtSppRequest")]
	internal class DisconnectBtSppRequest : IExtensible
	{
		/// <summary>
		/// Empty by default, and an empty address is not written, so the receiver cannot tell an
		/// empty address from a missing one.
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
		/// Encoded as an unsigned varint. For example, 300 takes two bytes, 0xAC 0x02.
		/// </summary>
		private uint _conn_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"conn_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint conn_id
		{
			get { return _conn_id; }
			set { _conn_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
