using System;
using System.Diagnostics.CodeAnalysis;

namespace JsonFx.Bson
{
	/// <summary>
	/// BSON element types.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Class built from a large list of data types.")]	
	public enum BsonElementType : byte
	{
		/// <summary>
		/// Marks the end of a sequence of elements
		/// </summary>
		None = 0x00,

		/// <summary>
		/// Floating Point
		/// </summary>
		Double = 0x01,

		/// <summary>
		/// UTF8 STRING
		/// </summary>
		String = 0x02,

		/// <summary>
		/// Embedded Document
		/// </summary>
		Document = 0x03,

		/// <summary>
		/// Array
		/// </summary>
		Array = 0x04,

		/// <summary>
		/// Binary
		/// </summary>
		Binary = 0x05,

		/// <summary>
		/// [DEPRECATED] Undefined (value) — Deprecated
		/// </summary>
		[Obsolete]
		Undefined = 0x06,

		/// <summary>
		/// ObjectId
		/// </summary>
		ObjectID = 0x07,

		/// <summary>
		/// Boolean
		/// </summary>
		Boolean = 0x08,

		/// <summary>
		/// UTC Date Time
		/// </summary>
		DateTimeUtc = 0x09,

		/// <summary>
		/// Null Value
		/// </summary>
		Null = 0x0A,

		/// <summary>
		/// Regular Expression
		/// </summary>
		RegExp = 0x0B,

		/// <summary>
		/// [DEPRECATED] DBPointer — Deprecated
		/// </summary>
		[Obsolete]
		DBPointer = 0x0C,

		/// <summary>
		/// JavaScript Code
		/// </summary>
		JavaScriptCode = 0x0D,

		/// <summary>
		/// Symbol (value)
		/// </summary>
		Symbol = 0x0E,

		/// <summary>
		/// JavaScript Code w/ Scope
		/// </summary>
		CodeWithScope = 0x0F,

		/// <summary>
		/// 32-bit Integer
		/// </summary>
		Int32 = 0x10,

		/// <summary>
		/// TimeStamp
		/// </summary>
		TimeStamp = 0x11,

		/// <summary>
		/// 64-bit integer
		/// </summary>
		Int64 = 0x12,

		/// <summary>
		/// Max Key
		/// </summary>
		MaxKey = 0x7F,

		/// <summary>
		/// Min Key
		/// </summary>
		MinKey = 0xFF,
	}
	/// <summary>
	/// BSON binary subtypes.
	/// </summary>
	public enum BsonBinarySubtype : byte
	{
		/// <summary>
		/// Generic
		/// </summary>
		Generic = 0x00,

		/// <summary>
		/// Function
		/// </summary>
		Function = 0x01,

		/// <summary>
		/// [DEPRECATED] Old Binary Subtype
		/// </summary>
		[Obsolete]
		BinaryOld = 0x02,

		/// <summary>
		/// UUID
		/// </summary>
		UUID = 0x03,

		/// <summary>
		/// MD5
		/// </summary>
		MD5 = 0x05,

		/// <summary>
		/// User Defined
		/// </summary>
		UserDefined = 0x80,
	}
}
