/*
 * Protobuf-net contract for DisconnectBtSppResponse, with the same fields and tags as
 * ConnectBtSppResponse: Result at field 1 and conn_id at field 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"DisconnectBtSppResponse")]
	internal class DisconnectBtSppResponse : IExtensible
	{
		/// <summary>
		/// Zero is both the C# default and the DefaultValue, so a conn_id of 0 is never sent and
		/// looks the same as a missing one.
		/// </summary>
		private uint _conn_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"conn_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint conn_id
		{
			get { return _conn_id; }
			set { _conn_id = value; }
		}
		/// <summary>
		/// Nested message that is null when absent and is not written while null.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Backs IExtensible, so fields with unknown tags survive a read-then-write round trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
