/*
 * Protobuf-net contract for SendBtSppDataResponse: Result at field 1, a byte payload named
 * response at field 2 and conn_id at field 3. In ConnectBtSppResponse and DisconnectBtSppResponse
 * conn_id sits at tag 2, so its tag differs between these messages.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"SendBtSppDataResponse")]
	internal class SendBtSppDataResponse : IExtensible
	{
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Null when field 2 is absent, so a caller reading the bytes must handle null.
		/// </summary>
		private byte[] _response;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] response
		{
			get { return _response; }
			set { _response = value; }
		}
		/// <summary>
		/// Varint at tag 3. A value of 0 cannot be told apart from an unset field and is omitted.
		/// </summary>
		private uint _conn_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"conn_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
