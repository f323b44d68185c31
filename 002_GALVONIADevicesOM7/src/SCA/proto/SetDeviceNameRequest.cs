/*
 * Protobuf-net message with one optional string, device_name, at tag 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Renames the handheld.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetDeviceNameRequest")]
	internal class SetDeviceNameRequest : IExtensible
	{
		/// <summary>
		/// Empty by default, so a decoded message lacking tag 1 gives an empty name, never null. An
		/// empty name is not written at all.
		/// </summary>
		private string _device_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device_name
		{
			get { return _device_name; }
			set { _device_name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
