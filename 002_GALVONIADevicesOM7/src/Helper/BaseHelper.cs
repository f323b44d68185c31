/*
 * Static helpers with no shared state: building and copying in-memory streams, checking local and
 * remote TCP ports, pinging hosts, reading IP lists from tab-separated files, comparing version
 * strings, converting bytes to and from hex text, hashing files with MD5, converting Unix
 * timestamps and spotting a Unix platform. Each method stands alone, except GetAvailablePort,
 * which calls IsTCPPortInUse once per candidate port. Several methods catch their own errors and
 * report them as a flag, null or -1 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace GALVONIA.Devices.OM7.Helper
{
    public class BaseHelper
    {

        public static System.IO.Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            // The writer is left undisposed because disposing a StreamWriter also closes the
            // MemoryStream it wraps.
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding lets the caller read the text from the first byte, not from the end where
            // writing stopped.
            stream.Position = 0;
            return stream;
        }

        public static bool IsTCPPortInUse(int port)
        {
            bool result = false;
            var ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            // Only listening endpoints are checked, so a port used solely by an outgoing
            // connection still counts as free.
            var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();          
            foreach (IPEndPoint tcpi in tcpConnInfoArray)
            {
                if (tcpi.Port == port)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public static int GetAvailablePort(int min, int max)
        {
            // Ports are tried in ascending order, with max included: for min 5000 and max 5002
            // where only 5000 has a listener, the result is 5001. It is -1 if every port is taken
            // or min exceeds max.
            for (int i = min; i <= max; i++)
            {
                if (!IsTCPPortInUse(i))
                    return i;
            }
            return -1;
        }

        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The UTC moment is shifted into the machine's time zone, so a timestamp of 0 comes
            // back as local midnight 1970-01-01 converted from UTC.
            dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
            return dtDateTime;
        }

        public static bool IsTargetVersionNewer(string deviceVersion, string targetVersion, bool returnOnError)
        {
            try
            {
                // Version needs two to four dot-separated numbers and compares them part by part,
                // so "1.2.10" counts as newer than "1.2.9". Equal versions give false, and text
                // such as "5" or "abc" throws and yields returnOnError.
                var curVer = new Version(deviceVersion);
                var targetVer = new Version(targetVersion);
                if (targetVer > curVer)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                return returnOnError;
            }
        }

        public static List<IPAddress> ReadIPsFromFile( string path , Dictionary<string, string> types = null)
        {
            List<IPAddress> result = new List<IPAddress>();
            using ( StreamReader file = File.OpenText(path))
            {
                string line;
                while (!file.EndOfStream)
                {
                    line = file.ReadLine();
                    // The first tab-separated field is the IP text and the optional second one its
                    // type. The type is stored before the IP is validated, so unparseable lines
                    // can still add an entry.
                    var parts = line.Split('\t');
                    line = parts[0];
                    try
                    {
                        if (types != null)
                        {
                            if (parts.Length > 1) 
                            {
                                // A duplicate key makes Add throw; the empty catch ignores it, so
                                // the first type seen for an address wins.
                                types.Add(parts[0], parts[1]);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                    IPAddress ipAddr;
                    if (IPAddress.TryParse(line, out ipAddr))
                    {
                        result.Add(ipAddr);
                    }
                }
            }
            return result;
        }

        public static bool IsRemoteTCPPortOpen( IPAddress addr , int port , int maxTimeConnect = 3000)
        {
            bool IsOpen = false;
            TcpClient client = new TcpClient(addr.AddressFamily);
            client.SendTimeout = 2;
            client.ReceiveTimeout = 2;
            try
            {
                // The wait blocks for at most maxTimeConnect milliseconds. If the connection is
                // not finished by then, Connected is still false and the port is reported closed.
                client.BeginConnect(addr, port, null, null).AsyncWaitHandle.WaitOne(maxTimeConnect);
                IsOpen = client.Connected;  
                client.Close();
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                IsOpen = false;
            }
            return IsOpen;
        }

        public static bool DetectMono() {
	
	        System.PlatformID pid = System.Environment.OSVersion.Platform;
	        int p = (int) pid;
	        // 4 is PlatformID.Unix, so this is true for any runtime reporting a Unix platform, not
	        // only Mono.
	        return ((p == 4) || (p == 128));
        }

        public static bool BEquals(IList < byte > a, IList<byte> b )
        {
            // Lists of different length are unequal; two empty lists compare equal.
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++ )
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }

        public static string ToAsciiHex(IList<byte> data)
        {
            var result = new StringBuilder(data.Count * 3);

            foreach (byte b in data )
            {
                // Each byte becomes two uppercase digits with no separator, e.g. {0x0A, 0xFF}
                // gives "0AFF".
                result.Append(b.ToString("X2"));
            }
            return result.ToString();
        }

        public static byte[] ToBytes(string asciiHex)
        {
            int n = asciiHex.Length;
            // Hex text must have an even length and hex digits only; anything else gives null.
            if (n%2 != 0)
            {
                return null;
            }
            byte[] bytes = null;
            try
            {
                bytes = new byte[n/2];
                for (int i = 0; i < n; i+=2)
                {
                    string s = asciiHex.Substring(i, 2);
                    // Base-16 parsing accepts either case, so "0aFF" gives {0x0A, 0xFF}; an empty
                    // string gives an empty array.
                    bytes[i/2] = System.Convert.ToByte(s, 16);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                bytes = null;
            }
            return  bytes;
        }

        public static string MD5FromFile(string path)
        {
            MD5 md5 = MD5.Create();
            using (var stream = File.OpenRead(path))
            {
                byte[] checksum = md5.ComputeHash(stream);
                // The result is 32 lowercase hex digits without dashes, unlike the uppercase form
                // from ToAsciiHex.
                string sz = BitConverter.ToString(checksum).Replace("-", "").ToLower();
                return sz;
            }
        }

        public static bool Ping(IPAddress ip , int timeout = 3000)
        {
            using (var pingSender = new System.Net.NetworkInformation.Ping())
            {
                // Any status other than Success, including TimedOut, yields false; exceptions from
                // Send are not caught here.
                var status = pingSender.Send(ip, timeout).Status;
                if (status == IPStatus.Success)
                    return true;
                return false;
            }
        }

        public static Stream CopyStream(Stream inputStream)
        {
            var buffer = new byte[256];
            var outputStream = new MemoryStream();
            // Reading repeats in 256-byte chunks until Read returns 0, which marks the end of the
            // input.
            var bytesRead = inputStream.Read(buffer, 0, 256);

            while (bytesRead > 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
                bytesRead = inputStream.Read(buffer, 0, 256);
            }

            outputStream.Position = 0;
            // The input stream is closed here, so the caller gets back only a rewound in-memory
            // copy.
            inputStream.Close();

            return outputStream;
        }
    }
}
