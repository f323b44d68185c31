/*
 * Maps the installed-keys reply onto protobuf-net: field 1 is the Result, and field 2 is a
 * repeated string with one key name per entry.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Reply listing the installed keys.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetInstalledKeysResponse")]
	internal class GetInstalledKeysResponse : IExtensible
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
		/// It is readonly and has no setter, so protobuf-net appends each name it reads to this
		/// list. The property is never null and is empty when the reply lists no keys; a sender
		/// fills it with Add.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _key_names = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name=@"key_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> key_names
		{
			get { return _key_names; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
