/*
 * Protobuf-net contract for StopAppRequest, which carries one package_name string at field 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"StopAppRequest")]
	internal class StopAppRequest : IExtensible
	{
		/// <summary>
		/// Empty by default, and an empty name is left off the wire, so it reads back the same as a
		/// missing field.
		/// </summary>
		private string _package_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"package_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string package_name
		{
			get { return _package_name; }
			set { _package_name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
