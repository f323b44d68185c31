/*
 * Protobuf-net contract for SendBtSppDataRequest: a raw byte payload cmds at field 1 and the
 * unsigned conn_id at field 2, the same type that the connect and disconnect messages use for
 * conn_id.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"SendBtSppDataRequest")]
	internal class SendBtSppDataRequest : IExtensible
	{
		/// <summary>
		/// Opaque payload sent as-is with a length prefix. It is null by default and is not written
		/// while null.
		/// </summary>
		private byte[] _cmds;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] cmds
		{
			get { return _cmds; }
			set { _cmds = value; }
		}
		/// <summary>
		/// 0 is the default, so it is omitted on write.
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
