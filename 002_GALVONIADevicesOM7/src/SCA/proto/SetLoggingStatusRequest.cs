/*
 * Protobuf-net message with one optional flag, logging_enabled, at tag 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Turns logging on or off.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetLoggingStatusRequest")]
	internal class SetLoggingStatusRequest : IExtensible
	{
		/// <summary>
		/// False by default, so sending false writes nothing for this field. A decoded message
		/// without tag 1 reads as false.
		/// </summary>
		private bool _logging_enabled = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logging_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
