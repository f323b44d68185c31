/*
 * Tests the OM7 handheld library created by Om7Factory against an Agent on the loopback address.
 * AgentFixture supplies one Agent, shared by every test of the Om7Agent collection. Tests that
 * change InCradle, ReleaseVersion or ApiLevel restore them in finally blocks, because the next
 * test talks to the same agent. Each Connect creates a new handheld, which fails when no device
 * information can be read. A changed agent setting therefore shows up on the next Connect. Each
 * test also gets its own local temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using GALVONIA.Devices.OM7;
using Om7Agent;
using Xunit;

namespace Embedded.Tests.Om7
{
    /// <summary>Owns port 7005 of 127.0.0.1: the handheld stand-in, started once for the collection.</summary>
    public sealed class AgentFixture : IDisposable
    {
        /// <summary>
        /// Dispose stops the agent first and then deletes its Root folder.
        /// </summary>
        public readonly Agent Agent = new Agent(Path.Combine(Path.GetTempPath(), "om7-" + Guid.NewGuid().ToString("N")));

        public void Dispose()
        {
            Agent.Dispose();
            Directory.Delete(Agent.Root, true);
        }
    }

    /// <summary>
    /// Binds AgentFixture to the Om7Agent collection, so one agent serves every class in it and
    /// those tests run one after another.
    /// </summary>
    [CollectionDefinition("Om7Agent")]
    public class AgentCollection : ICollectionFixture<AgentFixture>
    {
    }

    [Collection("Om7Agent")]
    public class HandheldTests : IDisposable
    {
        private readonly Agent m_agent;
        private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "om7local-" + Guid.NewGuid().ToString("N"))).FullName;

        public HandheldTests(AgentFixture fixture)
        {
            m_agent = fixture.Agent;
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        private static IOm7Handheld Connect()
        {
            return Om7Factory.CreateOM7Handheld(IPAddress.Loopback);
        }

        [Fact]
        public void Create_ReadsDeviceInfo()
        {
            var handheld = Connect();

            Assert.Equal(Om7DeviceTypes.STANDARD, handheld.DeviceInfo.DeviceType);
            Assert.Equal(m_agent.SerialNumber, handheld.DeviceInfo.SerialNumber);
            Assert.Equal(m_agent.ReleaseVersion, handheld.DeviceInfo.Version);
            Assert.StartsWith("HHT", handheld.ToString());
            // 13 is the ApiLevel that the other tests restore on the agent.
            Assert.Equal(13, handheld.ApiLevel);
        }

        [Fact]
        public void Create_WithoutAgent_Throws()
        {
            var ex = Assert.ThrowsAny<Exception>(() => Om7Factory.CreateOM7Handheld(IPAddress.Parse("127.0.0.2")));
            Assert.Equal("Not able to get device informtion.", ex.Message);
        }

        [Fact]
        public void CheckOnline_IsTrueOutOfCradleAndFalseOnceTheAgentStops()
        {
            Assert.True(Connect().CheckOnline());

            // Out of the cradle, the handheld still counts as online. InCradle is reset so that
            // later tests see a cradled agent.
            m_agent.InCradle = false;
            try
            {
                Assert.True(Connect().CheckOnline());
            }
            finally
            {
                m_agent.InCradle = true;
            }

            var address = IPAddress.Parse("127.0.0.3");
            IOm7Handheld handheld;
            using (new Agent(Path.Combine(m_dir, "second"), address))
                handheld = Om7Factory.CreateOM7Handheld(address);
            Assert.False(handheld.CheckOnline());
        }

        [Fact]
        public void NewerReleaseWithLowRevision_AsksForApiLevel()
        {
            // With release 2.0.3, ApiLevel must still come out as 13. Release 1.0.4 is restored
            // afterwards.
            m_agent.ReleaseVersion = "2.0.3";
            try
            {
                Assert.Equal(13, Connect().ApiLevel);
            }
            finally
            {
                m_agent.ReleaseVersion = "1.0.4";
            }
        }

        [Fact]
        public void Files_RoundTripThroughTheHandheld()
        {
            var files = Connect().FileIO;
            var data = new byte[2 * 1048576 + 12345];
            new Random(3).NextBytes(data);
            var local = Path.Combine(m_dir, "big.bin");
            File.WriteAllBytes(local, data);

            files.CreateDirectory("/data/incoming/test");
            var progress = new List<int>();
            // The file is 2 * 1048576 + 12345 = 2109497 bytes. The callback must collect exactly
            // 49, 99 and 100. For example, 1048576 of 2109497 bytes is 49 percent rounded down,
            // and 2097152 is 99.
            files.SendFile(local, "/data/incoming/test/big.bin", progress.Add);
            Assert.Equal(new[] { 49, 99, 100 }, progress);
            Assert.Contains(m_agent.Log, l => l.Contains("CHUNK_OTHER"));

            var back = Path.Combine(m_dir, "back.bin");
            files.GetFile("/data/incoming/test/big.bin", back);
            Assert.Equal(data, File.ReadAllBytes(back));

            // Removing the directory takes its contents with it on the agent. Removing it a second
            // time must throw.
            files.RemoveDirectoryOrFile("/data/incoming/test");
            Assert.False(Directory.Exists(Path.Combine(m_agent.Root, "data/incoming/test")));
            Assert.ThrowsAny<Exception>(() => files.RemoveDirectoryOrFile("/data/incoming/test"));

            // GetLogfiles writes the archive into the given folder and returns its file name.
            var archive = files.GetLogfiles(m_dir);
            Assert.Equal("logs.zip", archive);
            Assert.True(new FileInfo(Path.Combine(m_dir, archive)).Length > 0);
        }

        [Fact]
        public void LowApiLevel_RefusesGatedCall()
        {
            // At API level 7, CreateDirectory must throw NotSupportedException. Level 13 is
            // restored afterwards.
            m_agent.ApiLevel = 7;
            try
            {
                Assert.Throws<NotSupportedException>(() => Connect().FileIO.CreateDirectory("/data/incoming/old"));
            }
            finally
            {
                m_agent.ApiLevel = 13;
            }
        }

        [Fact]
        public void ScreenAndLogging_ReachTheAgent()
        {
            var handheld = Connect();

            handheld.Screen.ShowScreen("Header", "Some text");
            handheld.Screen.HideScreen();
            Assert.Contains(m_agent.Log, l => l.EndsWith("show_screen: Header | Some text"));
            // Hiding the screen must be the last entry the agent logged, after the show entry.
            Assert.EndsWith("show_screen: screen closed", m_agent.Log.Last());

            // The getter must reflect each value just set, in both directions.
            handheld.LogEnabled = true;
            Assert.True(handheld.LogEnabled);
            handheld.LogEnabled = false;
            Assert.False(handheld.LogEnabled);
        }

        [Fact]
        public void Reboot_ReturnsOnceAgentAnswers()
        {
            Connect().Reboot();
            Assert.Contains(m_agent.Log, l => l.EndsWith("reboot_handheld"));
        }

        [Fact]
        public void FactoryReset_EmptiesTheHandheld()
        {
            var handheld = Connect();
            handheld.FileIO.CreateDirectory("/data/keep");

            handheld.FactoryReset();

            // After a factory reset, the agent's root holds no files or folders, including the one
            // created just before.
            Assert.Empty(Directory.GetFileSystemEntries(m_agent.Root));
        }
    }
}
