/*
 * Response carrying a Result at tag 1, three track byte arrays at tags 2 to 4 and an int direction
 * at tag 5, each omitted while it holds its default.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"StartMsrReadResponse")]
  internal class StartMsrReadResponse : global::ProtoBuf.IExtensible {
    private Result _result;
    [global::System.ComponentModel.DefaultValue(default(Result))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public Result result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Each of the three track arrays stays null when its tag is absent, so a reply holding only
    /// some tracks leaves the others null and readers must check each one before use.
    /// </summary>
    private byte[] _track1;
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoMember(2, IsRequired = false, Name=@"track1", DataFormat = DataFormat.Default)]
    public byte[] track1 {
      get { return _track1; }
      set { _track1 = value; }
    }
    private byte[] _track2;
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoMember(3, IsRequired = false, Name=@"track2", DataFormat = DataFormat.Default)]
    public byte[] track2 {
      get { return _track2; }
      set { _track2 = value; }
    }
    private byte[] _track3;
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoMember(4, IsRequired = false, Name=@"track3", DataFormat = DataFormat.Default)]
    public byte[] track3 {
      get { return _track3; }
      set { _track3 = value; }
    }
    /// <summary>
    /// Sent as a plain varint with 0 as the default, so a direction of 0 is omitted and reads back
    /// the same as no direction.
    /// </summary>
    private int _direction;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"direction", DataFormat = DataFormat.TwosComplement)]
    public int direction {
      get { return _direction; }
      set { _direction = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
