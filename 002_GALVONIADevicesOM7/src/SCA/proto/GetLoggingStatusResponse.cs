/*
 * Maps the logging-status reply onto protobuf-net: field 1 is the Result, and field 2 is the
 * on/off flag.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply telling whether logging is on.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetLoggingStatusResponse")]
	internal class GetLoggingStatusResponse : IExtensible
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
		/// False is the DefaultValue, so protobuf-net writes field 2 only when it is true. An
		/// absent field therefore reads back as false, the same as an explicit false.
		/// </summary>
		private bool _logging_enabled = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logging_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool logging_enabled
		{
			get { return _logging_enabled; }
			set { _logging_enabled = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
