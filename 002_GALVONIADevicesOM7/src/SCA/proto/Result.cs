/*
 * Protobuf-net message giving an outcome as a flag at tag 1 and an explanatory text at tag 2, both
 * optional.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Outcome of a request: whether it failed, and why.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Result")]
	internal class Result : IExtensible
	{
		/// <summary>
		/// False by default, so a Result sent with no fields reads as success. A false flag is not
		/// written at all.
		/// </summary>
		private bool _error = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool error
		{
			get { return _error; }
			set { _error = value; }
		}
		/// <summary>
		/// Empty by default, so a failure can arrive with error true and no text. Test error, not
		/// the text.
		/// </summary>
		private string _error_text = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string error_text
		{
			get { return _error_text; }
			set { _error_text = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
