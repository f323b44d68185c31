/*
 * Tests the UpdateCradle command-line program by running it under mono as a child process and
 * checking its exit code and what it prints. CradleFixture is created once for the test class, and
 * its tests share that one CradleServer and folder. Run blocks until the child has exited, so each
 * assertion sees the complete output. The successful update compares the bytes the server kept
 * with the firmware that was sent. The failing cases only check the exit code of 1 and the
 * message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Cradle;
using Xunit;

namespace Embedded.Tests.Cradle
{
    /// <summary>Owns port 80 of 127.0.0.1 for the tests of this class.</summary>
    public sealed class CradleFixture : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each fixture its own folder. Dispose deletes the folder
        /// recursively, and only after the server has been disposed.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cradle-" + Guid.NewGuid().ToString("N"));
        public readonly CradleServer Server;

        public CradleFixture()
        {
            Server = new CradleServer(Folder);
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    public class UpdateCradleTests : IClassFixture<CradleFixture>
    {
        private readonly CradleFixture m_cradle;

        public UpdateCradleTests(CradleFixture cradle)
        {
            m_cradle = cradle;
        }

        /// <summary>Runs UpdateCradle.exe under mono, as its users do.</summary>
        private static int Run(out string output, params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateCradle.exe");
            // Only the executable path is quoted. The other arguments are joined with single
            // spaces exactly as given.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit. Waiting first could stall
                // once the child fills the redirected pipe.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void Update_SendsFirmwareToCradle()
        {
            var firmware = Path.GetTempFileName();
            try
            {
                // Seed 7 makes these 300000 bytes the same on every run, so a mismatch can be
                // reproduced.
                var data = new byte[300000];
                new Random(7).NextBytes(data);
                File.WriteAllBytes(firmware, data);

                string output;
                Assert.Equal(0, Run(out output, "127.0.0.1", firmware));
                Assert.Contains("100%", output);
                Assert.Contains("Updating Device successfully finished.", output);
                // FirmwarePath is where the server kept what it received. Equal bytes show the
                // whole file arrived unchanged.
                Assert.Equal(data, File.ReadAllBytes(m_cradle.Server.FirmwarePath));
            }
            finally
            {
                File.Delete(firmware);
            }
        }

        [Fact]
        public void BadArguments_FailWithTheirMessage()
        {
            string output;
            // With only the address, the firmware argument is missing, so the program prints the
            // usage text and exits with 1. The next two calls each break one argument in turn.
            Assert.Equal(1, Run(out output, "127.0.0.1"));
            Assert.Contains("Usage:", output);

            Assert.Equal(1, Run(out output, "not-an-ip", "fw.bin"));
            Assert.Contains("not-an-ip is not a valid IP Address.", output);

            Assert.Equal(1, Run(out output, "127.0.0.1", "/no/such/firmware.bin"));
            Assert.Contains("is not a valid path to a file.", output);
        }

        [Fact]
        public void UnreachableCradle_Fails()
        {
            string output;
            // Nothing listens on 127.0.0.2. The test assembly's own file is an existing path, so
            // only the connection can fail. The output must stop at the service error and must not
            // report a failed update.
            Assert.Equal(1, Run(out output, "127.0.0.2", typeof(UpdateCradleTests).Assembly.Location));
            Assert.Contains("Can not initialize RESTService.", output);
            Assert.DoesNotContain("Updating Device failed.", output);
        }
    }
}
