/*
 * Protobuf-net contract for GetCurrentRadioModeResponse, which pairs a Result at field 1 with a
 * Mode enum at field 2.
 */
using System;
using ProtoBuf;

namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"GetCurrentRadioModeResponse")]
	internal class GetCurrentRadioModeResponse : IExtensible
	{
		/// <summary>
		/// Set to Mode.OSR, which is also the DefaultValue below. A reply without field 2 reads as
		/// OSR, and OSR itself is never written, so the two cases look the same.
		/// </summary>
		private global::GALVONIA.Devices.OM7.SCA.proto.Mode _current_mode = global::GALVONIA.Devices.OM7.SCA.proto.Mode.OSR;
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The enum is sent as a varint of its numeric value, and protobuf-net maps that number
		/// back to a Mode member on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::GALVONIA.Devices.OM7.SCA.proto.Mode.OSR)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Mode current_mode
		{
			get { return _current_mode; }
			set { _current_mode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
