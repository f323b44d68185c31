/*
 * Protobuf-net message with one optional string, frequency_list, at tag 1.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Sets the radio frequency list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetFrequencyListRequest")]
	internal class SetFrequencyListRequest : IExtensible
	{
		/// <summary>
		/// The whole list travels as this one string, and no format inside it is checked here.
		/// Empty is both the default and what an absent tag decodes to.
		/// </summary>
		private string _frequency_list = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"frequency_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string frequency_list
		{
			get { return _frequency_list; }
			set { _frequency_list = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
