/*
 * Request with input and output strings, a password string and an add flag at tags 1 to 4. Each
 * empty string or false flag equals its default and is not written, so a request with only input
 * and output set carries just tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"ZipRequest")]
  internal class ZipRequest : global::ProtoBuf.IExtensible {
    private string _input = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"input", DataFormat = DataFormat.Default)]
    public string input {
      get { return _input; }
      set { _input = value; }
    }
    private string _output = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"output", DataFormat = DataFormat.Default)]
    public string output {
      get { return _output; }
      set { _output = value; }
    }
    /// <summary>
    /// An empty password is never sent, so the receiver sees no tag 3 rather than an empty value.
    /// </summary>
    private string _password = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = DataFormat.Default)]
    public string password {
      get { return _password; }
      set { _password = value; }
    }
    /// <summary>
    /// Defaults to false, so only a true value is written to the wire.
    /// </summary>
    private bool _add;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(4, IsRequired = false, Name=@"add", DataFormat = DataFormat.Default)]
    public bool add {
      get { return _add; }
      set { _add = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
