/*
 * Protobuf-net contract for the ConnectBtSppRequest message, whose only content is the optional
 * string bt_addr at field 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"ConnectBtSppRequest")]
	internal class ConnectBtSppRequest : IExtensible
	{
		/// <summary>
		/// Starts as an empty string, the same as its DefaultValue, so an address that was never
		/// set is left off the wire and reads back as empty.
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
		/// Holds fields with unknown tags; Extensible.GetExtensionObject creates it only when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
