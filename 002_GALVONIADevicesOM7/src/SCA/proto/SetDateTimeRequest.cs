/*
 * Protobuf-net contract for SetDateTimeRequest: a 64-bit unix_timestamp at field 1 and a
 * timezone_code string at field 2.
 */
using System;
using ProtoBuf;

namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"SetDateTimeRequest")]
	internal class SetDateTimeRequest : IExtensible
	{
		/// <summary>
		/// Backing field for timezone_code only; unix_timestamp uses an auto-property.
		/// </summary>
		private string _timezone_code = "";
		/// <summary>
		/// A signed long sent as a plain varint. 0 is omitted as the default, and a value of
		/// 100,000,000 takes four bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unix_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long unix_timestamp { get; set; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timezone_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timezone_code
		{
			get { return _timezone_code; }
			set { _timezone_code = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
