/*
 * Protobuf-net message with four optional fields: two flags at tags 1 and 4, and two strings at
 * tags 2 and 3.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto 
{
	/// <summary>
	/// Shows a message screen on the handheld, or closes it.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ShowScreenRequest")]
	internal class ShowScreenRequest : IExtensible
	{
		/// <summary>
		/// False unless set. Like every field here that holds its default, it is left off the wire,
		/// and a missing tag decodes back to that default.
		/// </summary>
		private bool _disable_spinner = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"disable_spinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool disable_spinner
		{
			get { return _disable_spinner; }
			set { _disable_spinner = value; }
		}
		/// <summary>
		/// Header and text both start as empty strings, so an unset one decodes as empty, never
		/// null.
		/// </summary>
		private string _header = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string header
		{
			get { return _header; }
			set { _header = value; }
		}
		private string _text = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		/// <summary>
		/// A message without tag 4 decodes with close_screen false. Only a sender that sets it true
		/// puts this field on the wire.
		/// </summary>
		private bool _close_screen = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"close_screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool close_screen
		{
			get { return _close_screen; }
			set { _close_screen = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
