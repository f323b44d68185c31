/*
 * Protobuf-net contract for FactoryResetResponse, whose only payload is a nested Result at field
 * 1.
 */
using System;
using ProtoBuf;

namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"FactoryResetResponse")]
	internal class FactoryResetResponse : IExtensible
	{
		/// <summary>
		/// Null when the reply carries no field 1, so a missing status shows up as null rather than
		/// as a default Result.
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
		/// Extension storage stays null until GetExtensionObject is called with createIfMissing
		/// true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
