/*
 * Maps the frequency-list reply onto protobuf-net: field 1 is the Result, and field 2 holds the
 * whole list as one string.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply with the radio frequency list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetFrequencyListResponse")]
	internal class GetFrequencyListResponse : IExtensible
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
		/// Starts as empty, not null. An empty value matches the DefaultValue, so it isn't written,
		/// and a missing field and an empty list read back the same.
		/// </summary>
		private string _frequency_list = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"frequency_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
