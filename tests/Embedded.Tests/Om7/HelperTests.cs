/*
 * Checks the static helpers of BaseHelper and IPv6Helper with fixed inputs and expected outputs.
 * The helpers covered are version comparison, hex conversion, reading addresses from a text file,
 * MD5 of a file, and IPv6 scope stripping and link-local addresses. Tests that need a file create
 * a temporary one and delete it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using GALVONIA.Devices.OM7.Helper;
using Xunit;

namespace Embedded.Tests.Om7
{
    public class HelperTests
    {
        [Fact]
        public void IsTargetVersionNewer_ComparesPartsAsNumbers()
        {
            // Parts compare as numbers, so 1.2.10 is newer than 1.2.9. With true passed, equal
            // versions give false. A target that cannot be parsed gives true.
            Assert.True(BaseHelper.IsTargetVersionNewer("1.2.9", "1.2.10", false));
            Assert.False(BaseHelper.IsTargetVersionNewer("1.2.10", "1.2.10", true));
            Assert.True(BaseHelper.IsTargetVersionNewer("1.2", "not a version", true));
        }

        [Fact]
        public void ToAsciiHexAndToBytes_RoundTripAndRejectOddLengthOrNonHex()
        {
            var data = new byte[] { 0x0A, 0xFF, 0x00 };
            // Each byte becomes two uppercase hex digits. ToBytes returns null for an odd number
            // of digits or for a non-hex character.
            Assert.Equal("0AFF00", BaseHelper.ToAsciiHex(data));
            Assert.Equal(data, BaseHelper.ToBytes("0AFF00"));
            Assert.Null(BaseHelper.ToBytes("0AF"));
            Assert.Null(BaseHelper.ToBytes("0AFFZZ"));
        }

        [Fact]
        public void ReadIPsFromFile_FillsTypesAndSkipsBadLines()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Each line holds an address, then a tab and a type. The middle line is not an
                // address and is skipped. The IPv6 line has no type but is still returned.
                File.WriteAllText(path, "10.0.0.1\tcradle\nnot an address\tx\nfe80::1\n");
                var types = new Dictionary<string, string>();

                var ips = BaseHelper.ReadIPsFromFile(path, types);

                Assert.Equal(new[] { IPAddress.Parse("10.0.0.1"), IPAddress.Parse("fe80::1") }, ips);
                Assert.Equal("cradle", types["10.0.0.1"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MD5FromFile_GivesLowercaseHex()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "abc");
                // This is the MD5 of the three bytes abc, written as lowercase hex.
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BaseHelper.MD5FromFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void StripIPv6ScopeID_DropsZone()
        {
            // Everything from the percent sign on is dropped. An address without a zone comes back
            // unchanged.
            Assert.Equal("fe80::1", IPv6Helper.StripIPv6ScopeID("fe80::1%3"));
            Assert.Equal("fe80::1", IPv6Helper.StripIPv6ScopeID("fe80::1"));
        }

        [Fact]
        public void GenerateLinkLocalIPv6Address_BuildsEui64()
        {
            // The MAC is split around ff:fe and the universal/local bit of its first byte is
            // flipped, so 00 becomes 02. Each group keeps its leading zero, which gives
            // fe80::021a:2bff:fe3c:4d5e.
            Assert.Equal("fe80::021a:2bff:fe3c:4d5e", IPv6Helper.GenerateLinkLocalIPv6Address(PhysicalAddress.Parse("00-1A-2B-3C-4D-5E")));
        }
    }
}
