using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Sets the host the handheld talks to.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetHostConfigurationRequest")]
	internal class SetHostConfigurationRequest : IExtensible
	{
		/// <summary>
		/// An empty address is not written and reads back as an empty string.
		/// </summary>
		private string _address = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string address
		{
			get { return _address; }
			set { _address = value; }
		}
		/// <summary>
		/// Zero is the default and is not sent, so port 0 reads the same as unset. 8080 encodes as
		/// a 2-byte varint.
		/// </summary>
		private int _port = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int port
		{
			get { return _port; }
			set { _port = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
