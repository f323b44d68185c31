/*
 * One network interface entry nested in GetNetworkConfigResponse: a name at tag 1, any number of
 * address strings at tag 2 and a MAC address string at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"Interface")]
  internal class Interface : global::ProtoBuf.IExtensible {
    private string _name = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A repeated field with no default: each address is its own tag-2 entry appended to this
    /// pre-built list, so the list is empty rather than null when none arrive.
    /// </summary>
    private readonly List<string> _address = new List<string>();
    [ProtoMember(2, Name=@"address", DataFormat = DataFormat.Default)]
    public List<string> address {
      get { return _address; }
    }
    /// <summary>
    /// Kept as plain text, and nothing in this class checks its format; an empty value equals the
    /// default and is not written.
    /// </summary>
    private string _mac_address = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"mac_address", DataFormat = DataFormat.Default)]
    public string mac_address {
      get { return _mac_address; }
      set { _mac_address = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
