/*
 * Protobuf-net contract for StartMsrAuthRequest: a signed session_id at field 1 and a random_a
 * byte array at field 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"StartMsrAuthRequest")]
	internal class StartMsrAuthRequest : IExtensible
	{
		/// <summary>
		/// Plain varint, not ZigZag, so a negative session_id takes ten bytes. 0 is the default and
		/// is omitted.
		/// </summary>
		private int _session_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		/// <summary>
		/// Opaque bytes that are null until set, and the field is only written when not null.
		/// </summary>
		private byte[] _random_a;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"random_a", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] random_a
		{
			get { return _random_a; }
			set { _random_a = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
