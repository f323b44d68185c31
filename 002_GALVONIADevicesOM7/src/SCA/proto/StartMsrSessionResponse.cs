/*
 * Protobuf-net contract for StartMsrSessionResponse: a Result at field 1 and the signed session_id
 * at field 2. session_id has the same type that StartMsrAuthRequest carries at its field 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"StartMsrSessionResponse")]
	internal class StartMsrSessionResponse : IExtensible
	{
		/// <summary>
		/// 0 equals the default and is omitted, so a reply without field 2 also reads as 0.
		/// </summary>
		private int _session_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		/// <summary>
		/// Null when field 1 is absent.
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
