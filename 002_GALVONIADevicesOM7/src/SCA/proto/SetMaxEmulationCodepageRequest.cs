/*
 * Protobuf-net contract for SetMaxEmulationCodepageRequest, which carries one codepage string at
 * field 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	[Serializable, ProtoContract(Name=@"SetMaxEmulationCodepageRequest")]
	internal class SetMaxEmulationCodepageRequest : IExtensible
	{
		/// <summary>
		/// Empty by default, and an empty codepage is not written, so it arrives the same as a
		/// missing field.
		/// </summary>
		private string _codepage = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"codepage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string codepage
		{
			get { return _codepage; }
			set { _codepage = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
