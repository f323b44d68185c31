using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using System.Net.NetworkInformation;
using System.Text;

namespace GALVONIA.Devices.OM7.Helper
{
    public class IPv6Helper
    {
        /// <summary>
        /// Drops the zone suffix, so "fe80::1%3" becomes "fe80::1". A string without '%' comes back
        /// unchanged.
        /// </summary>
        public static string StripIPv6ScopeID(string ipv6)
        {
            int zoneStart = ipv6.IndexOf('%');
            return (zoneStart == -1 ? ipv6 : ipv6.Substring(0, zoneStart));
        }

        /// <summary>
        /// Probes all adapters with IPv6 enabled and attempts to detect scope ID of the remote device, returns NULL if it wasn't found.
        /// </summary>
        public static NetScopeInfo TryDetectIPv6ScopeID(string remoteIPv6, int port)
        {
            // The zone is stripped first so each probe can append the index of the adapter being
            // tried.
            return TryDetectIPv6ScopeID(IPAddress.Parse(StripIPv6ScopeID(remoteIPv6)), port);
        }

        /// <summary>
        /// Probes all adapters with IPv6 enabled and attempts to detect scope ID of the remote device, returns NULL if it wasn't found.
        /// </summary>
        public static NetScopeInfo TryDetectIPv6ScopeID(IPAddress remoteIPv6, int port)
        {
            if (remoteIPv6.AddressFamily != AddressFamily.InterNetworkV6)
                throw new InvalidOperationException("We can only try to detect scope IDs of IPv6 addressses");

            IDictionary<int, NetworkInterface> adapters = GetIPv6AdapterScopeIDs();
            NetScopeInfo scopeInfo = null;

            // Two passes over every adapter, first with 2000 ms and then with 3000 ms. For an
            // unreachable device with N adapters, the timeouts add up to N × 5000 ms.
            scopeInfo = TryDetectIPv6ScopeID(remoteIPv6, port, adapters, 2000);

            // fall back...
            if (scopeInfo == null)
                scopeInfo = TryDetectIPv6ScopeID(remoteIPv6, port, adapters, 3000);

            return scopeInfo;
        }

        /// <summary>
        /// Attempts wiht the given adapters to find out the correct Scope ID.
        /// </summary>
        private static NetScopeInfo TryDetectIPv6ScopeID(IPAddress remoteIPv6, int port, IDictionary<int, NetworkInterface> adapters, int msTimeout)
        {
            NetScopeInfo scopeInfo = null;

            bool isMono = BaseHelper.DetectMono();

            foreach (KeyValuePair<int, NetworkInterface> kvp in adapters)
            {
                // Windows and Mono (on Windows) can't find out localhost (lo or lo0 is correct to detect - our big systems are running this stuff on Mono)
                if ((kvp.Value.Name != "lo" && !isMono) || (kvp.Value.Id != "lo" && isMono))
                {
                    // Each probe targets the remote address plus that adapter's key, for example
                    // "fe80::1%4". The first adapter that accepts the TCP connection wins, in
                    // dictionary enumeration order.
                    if (BaseHelper.IsRemoteTCPPortOpen(IPAddress.Parse(remoteIPv6.ToString() + "%" + kvp.Key.ToString()), port, msTimeout))
                    {
                        // this is the correct card id for this network if no exception is thrown!
                        scopeInfo = new NetScopeInfo(kvp.Key, kvp.Value);
                        break;
                    }
                }
            }

            return scopeInfo;
        }

        /// <summary>
        /// Used to get IPv6 IPs properly with scope ids.
        /// If it's linklocal and no scope id can be detected
        ///  false is returned.
        /// 
        /// Or simply detect if remote is using non link local and connect directly as mono
        /// seems to crash a lot on accesss of link local without valid zone id
        /// </summary>
        public static bool TryFixIP6LL(IPAddress addr, int port, out string fixedAddr)
        {
            string addrStr = addr.ToString();

            fixedAddr = addrStr;

            // IPv4 and non-link-local IPv6 addresses return true with the address unchanged. A
            // link-local address returns true only when a working zone is attached.
            if (addr.AddressFamily == AddressFamily.InterNetworkV6 && addr.IsIPv6LinkLocal)
            {
                if (addrStr.Contains(":"))
                {
                    if (addrStr.Contains("%"))
                    {
                        // An existing zone is kept only if the port answers within 5000 ms.
                        // Otherwise detection runs on the address with its zone stripped.
                        if (BaseHelper.IsRemoteTCPPortOpen(IPAddress.Parse(addrStr), port, 5000))
                        {
                            fixedAddr = addrStr;
                            return true;
                        }
                        else
                        {
                            // should not happen... and doesnt in testing
                            System.Console.WriteLine("TODO: strip scope ID so that we can correctly detect it");
                        }
                    }

                    // Cannot connect scope id required so...
                    NetScopeInfo info = TryDetectIPv6ScopeID(addrStr, port);
                    if (info != null)
                    {
                        int scp = info.ScopeID;
                        // A scope of -1 counts as not found.
                        if (scp != -1)
                        {
                            // For example, "fe80::1" or "fe80::1%9" with scope 4 becomes "fe80::1%4".
                            fixedAddr = StripIPv6ScopeID(addrStr) + "%" + scp.ToString();
                            return true;
                        }
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        public static IDictionary<int, NetworkInterface> GetIPv6AdapterScopeIDs()
        {
            IList<NetworkInterface> adapters = GetIPv6Adapters();
            IDictionary<int, NetworkInterface> scopeIDs = new Dictionary<int, NetworkInterface>();

            bool isMono = BaseHelper.DetectMono();

            for (int i = 0; i < adapters.Count; i++)
            {
                NetworkInterface adapter = adapters[i];
                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();

                    // Under Mono the key is the list position plus 1, not an OS interface index.
                    // Elsewhere it is the IPv6 interface index.
                    if (isMono)
                    {
                        scopeIDs.Add(i + 1, adapter);
                    }
                    else
                    {
                        IPv6InterfaceProperties ipv6Properties = properties.GetIPv6Properties();

                        if (ipv6Properties != null)
                            scopeIDs.Add(ipv6Properties.Index, adapter);
                    }
                }
            }

            return scopeIDs;
        }

        public static IList<NetworkInterface> GetIPv6Adapters()
        {
            List<NetworkInterface> ifaces = new List<NetworkInterface>();

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                {
                    ifaces.Add(adapter);
                }
            }
            return ifaces;
        }

        public static bool IsIPv6Configured()
        {
            bool has = false;
            try
            {
                foreach (KeyValuePair<IPAddress, NetworkInterface> kvp in GetHostIPv6LLAddresses())
                {
                    // Configured means at least one adapter that is Up has a link-local address.
                    if (kvp.Value.OperationalStatus == OperationalStatus.Up)
                    {
                        has = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure during enumeration is reported as configured.
                has = true;
            }

            return has;
        }

        /// <summary>
        /// Pairs a detected scope index with the adapter it was taken from.
        /// </summary>
        public class NetScopeInfo
        {
            internal NetScopeInfo(int scopeID, NetworkInterface iFace)
            {
                this.ScopeID = scopeID;
                Interface = iFace;
            }

            public int ScopeID { get; internal set; }
            public NetworkInterface Interface { get; internal set; }
        }

        /// <summary>
        /// Gets all the link local IPv6 addresses of the host running this framework.
        /// 
        ///  The IP6 addresses returned is a Dictionary (hash map), the address
        ///   is used as the key and the network interface as the value.
        /// </summary>
        public static IDictionary<IPAddress, NetworkInterface> GetHostIPv6LLAddresses()
        {
            
            Dictionary<IPAddress, NetworkInterface> dict = new Dictionary<IPAddress, NetworkInterface>();
            
            foreach (NetworkInterface ni in GetIPv6Adapters())
            {
                IPInterfaceProperties ipProps = ni.GetIPProperties();

                foreach (UnicastIPAddressInformation ip in ipProps.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        if (ip.Address.IsIPv6LinkLocal && ip.Address.ToString() != "::1")
                            dict.Add(ip.Address, ni);
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Builds an EUI-64 link-local address from a MAC of at least six bytes. Shorter input
        /// throws an index error. For example, 00:1a:2b:3c:4d:5e gives "fe80::021a:2bff:fe3c:4d5e".
        /// Leading zeros are kept in each group.
        /// </summary>
        public static string GenerateLinkLocalIPv6Address(PhysicalAddress mac)
        {
            byte[] macBytes = mac.GetAddressBytes();

            StringBuilder b = new StringBuilder();
            b.Append("fe80::");

            byte toInsert;
            char[] chars = macBytes[0].ToString("x2").ToCharArray();
            b.Append(chars[0]);

            // Only the low nibble of the first byte changes, and the XOR toggles its value-2 bit.
            // For example, 0x00 gives "02" and 0x02 gives "00".
            toInsert = CharToByte(chars[1]);
            // Invert the 7 bit in the mac address.
            toInsert ^= 2;
            toInsert &= 15;

            b.Append(ByteToChar(toInsert));

            chars = macBytes[1].ToString("x2").ToCharArray();
            b.Append(chars[0]);
            b.Append(chars[1]);
            b.Append(":");

            chars = macBytes[2].ToString("x2").ToCharArray();
            b.Append(chars[0]);
            b.Append(chars[1]);

            // ff:fe is placed between the third and fourth MAC bytes.
            b.Append("ff:fe");

            chars = macBytes[3].ToString("x2").ToCharArray();
            b.Append(chars[0]);
            b.Append(chars[1]);
            b.Append(":");

            chars = macBytes[4].ToString("x2").ToCharArray();
            b.Append(chars[0]);
            b.Append(chars[1]);

            chars = macBytes[5].ToString("x2").ToCharArray();
            b.Append(chars[0]);
            b.Append(chars[1]);

            return b.ToString();
        }

        /// <summary>
        /// Accepts only 0 to 15 and returns lowercase hex. Any other value throws.
        /// </summary>
        public static char ByteToChar(byte b)
        {
            switch (b)
            {
                case 0:
                    return '0';
                case 1:
                    return '1';
                case 2:
                    return '2';
                case 3:
                    return '3';
                case 4:
                    return '4';
                case 5:
                    return '5';
                case 6:
                    return '6';
                case 7:
                    return '7';
                case 8:
                    return '8';
                case 9:
                    return '9';
                case 10:
                    return 'a';
                case 11:
                    return 'b';
                case 12:
                    return 'c';
                case 13:
                    return 'd';
                case 14:
                    return 'e';
                case 15:
                    return 'f';
                default:
                    throw new Exception("Cannot convert " + b + " to a char.");
            }
        }

        public static byte CharToByte(char c)
        {
            // Upper-case hex digits are accepted through ToLower. Anything outside 0-9 and a-f
            // throws.
            c = char.ToLower(c);
            switch (c)
            {
                case '0':
                    return 0;
                case '1':
                    return 1;
                case '2':
                    return 2;
                case '3':
                    return 3;
                case '4':
                    return 4;
                case '5':
                    return 5;
                case '6':
                    return 6;
                case '7':
                    return 7;
                case '8':
                    return 8;
                case '9':
                    return 9;
                case 'a':
                    return 10;
                case 'b':
                    return 11;
                case 'c':
                    return 12;
                case 'd':
                    return 13;
                case 'e':
                    return 14;
                case 'f':
                    return 15;
                default:
                    throw new Exception("Cannot convert " + c + " to a number.");
            }
        }
    }
}
