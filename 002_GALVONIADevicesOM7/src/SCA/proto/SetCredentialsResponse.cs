/*
 * Protobuf-net reply carrying only an optional Result at tag 1, plus a store for undeclared
 * fields.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply carrying only the result.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetCredentialsResponse")]
	internal class SetCredentialsResponse : IExtensible
	{
		private global::GALVONIA.Devices.OM7.SCA.proto.Result _result;
		/// <summary>
		/// Tag 1 must match the other side's schema. With DefaultValue(null), a null result writes
		/// nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GALVONIA.Devices.OM7.SCA.proto.Result result
		{
			get { return _result; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Hands back the unknown-field store, creating it on first need only when createIfMissing
		/// is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
