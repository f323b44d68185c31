/*
 * Wi-Fi settings sent as one message: a security mode, a network name and a passphrase, then how
 * the IPv4 address is assigned and, as strings, the address, netmask and gateway. Each field is
 * skipped on the wire while it equals its declared default. A message with only essid and
 * passphrase set therefore carries tags 2 and 3, plus the enum fields whenever they differ from
 * SECURITY_NONE and IPV4_DHCP.
 */
using System;
using ProtoBuf;
namespace GALVONIA.Devices.OM7.SCA.proto {
  [global::System.Serializable, ProtoContract(Name=@"SetWiFiConfigurationRequest")]
  internal class SetWiFiConfigurationRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The enum is sent as a plain varint, and a value equal to SECURITY_NONE is not written.
    /// </summary>
    private NetworkSecurity _security;
    [global::System.ComponentModel.DefaultValue(NetworkSecurity.SECURITY_NONE)]
    [ProtoMember(1, IsRequired = false, Name=@"security", DataFormat = DataFormat.TwosComplement)]
    public NetworkSecurity security {
      get { return _security; }
      set { _security = value; }
    }
    private string _essid = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"essid", DataFormat = DataFormat.Default)]
    public string essid {
      get { return _essid; }
      set { _essid = value; }
    }
    /// <summary>
    /// Held and serialized as an ordinary string; an empty passphrase equals the default and is
    /// omitted.
    /// </summary>
    private string _passphrase = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"passphrase", DataFormat = DataFormat.Default)]
    public string passphrase {
      get { return _passphrase; }
      set { _passphrase = value; }
    }
    /// <summary>
    /// A value equal to IPV4_DHCP is omitted. The three ipv4 string fields below are separate
    /// fields, and nothing in this class ties them to this choice.
    /// </summary>
    private IPv4AddressType _address_type;
    [global::System.ComponentModel.DefaultValue(IPv4AddressType.IPV4_DHCP)]
    [ProtoMember(4, IsRequired = false, Name=@"address_type", DataFormat = DataFormat.TwosComplement)]
    public IPv4AddressType address_type {
      get { return _address_type; }
      set { _address_type = value; }
    }
    /// <summary>
    /// Free-form text with no parsing or validation here; an empty string is not sent.
    /// </summary>
    private string _ipv4_address = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(5, IsRequired = false, Name=@"ipv4_address", DataFormat = DataFormat.Default)]
    public string ipv4_address {
      get { return _ipv4_address; }
      set { _ipv4_address = value; }
    }
    private string _ipv4_netmask = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"ipv4_netmask", DataFormat = DataFormat.Default)]
    public string ipv4_netmask {
      get { return _ipv4_netmask; }
      set { _ipv4_netmask = value; }
    }
    private string _ipv4_gateway = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(7, IsRequired = false, Name=@"ipv4_gateway", DataFormat = DataFormat.Default)]
    public string ipv4_gateway {
      get { return _ipv4_gateway; }
      set { _ipv4_gateway = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
