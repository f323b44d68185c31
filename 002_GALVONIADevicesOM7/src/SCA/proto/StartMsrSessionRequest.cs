/*
 * Protobuf-net contract for StartMsrSessionRequest: session_start_time at field 1, an encrypted
 * flag at field 2 and a timeout at field 3. Every field is optional with a zero or false default,
 * so a request with all fields at their defaults serializes to zero bytes.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"StartMsrSessionRequest")]
	internal class StartMsrSessionRequest : IExtensible
	{
		/// <summary>
		/// A signed 32-bit value sent as a plain varint; 0 is omitted.
		/// </summary>
		private int _session_start_time = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int session_start_time
		{
			get { return _session_start_time; }
			set { _session_start_time = value; }
		}
		/// <summary>
		/// False is omitted, so only true puts bytes on the wire: the tag 0x10 followed by the
		/// value 0x01.
		/// </summary>
		private bool _encrypted = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"encrypted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool encrypted
		{
			get { return _encrypted; }
			set { _encrypted = value; }
		}
		/// <summary>
		/// Also a plain varint: 30 takes one byte, and 0 is not written.
		/// </summary>
		private int _timeout = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeout
		{
			get { return _timeout; }
			set { _timeout = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
