/*
 * Protobuf-net contract for StartMsrAuthResponse: a Result at field 1 and four byte arrays,
 * snr_hht, random_a, random_b and hash_hht, at fields 2 to 5. random_a sits at tag 3 here but at
 * tag 2 in StartMsrAuthRequest, so the two messages number it differently. Each byte field has a
 * length prefix and is null when absent.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"StartMsrAuthResponse")]
	internal class StartMsrAuthResponse : IExtensible
	{
		/// <summary>
		/// Null when field 2 is missing; otherwise it holds the raw bytes without any decoding.
		/// </summary>
		private byte[] _snr_hht;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"snr_hht", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] snr_hht
		{
			get { return _snr_hht; }
			set { _snr_hht = value; }
		}
		/// <summary>
		/// Tag 3 here. Renumbering it to match the request would make existing peers read it into
		/// the wrong field.
		/// </summary>
		private byte[] _random_a;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"random_a", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] random_a
		{
			get { return _random_a; }
			set { _random_a = value; }
		}
		/// <summary>
		/// Null until field 4 is read.
		/// </summary>
		private byte[] _random_b;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"random_b", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] random_b
		{
			get { return _random_b; }
			set { _random_b = value; }
		}
		/// <summary>
		/// Null until field 5 is read. Its length is whatever the sender wrote, and this type does
		/// not check it.
		/// </summary>
		private byte[] _hash_hht;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hash_hht", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] hash_hht
		{
			get { return _hash_hht; }
			set { _hash_hht = value; }
		}
		/// <summary>
		/// Null when no field 1 arrives.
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
