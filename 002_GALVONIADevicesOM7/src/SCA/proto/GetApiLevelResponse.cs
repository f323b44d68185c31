/*
 * Protobuf-net contract for GetApiLevelResponse, which returns a Result at field 1 and a signed
 * api_level at field 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetApiLevelResponse")]
	internal class GetApiLevelResponse : IExtensible
	{
		/// <summary>
		/// TwosComplement means a plain varint, not ZigZag. 0 is omitted as the default, small
		/// positive values take one byte, and any negative value takes ten bytes.
		/// </summary>
		private int _api_level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"api_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int api_level
		{
			get { return _api_level; }
			set { _api_level = value; }
		}
		/// <summary>
		/// Null unless field 1 was read.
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
