/*
 * Tests that frmMain of MaxMenuCardGui uploads a .mem file to the Service on its default port
 * 7004. It sets frmMain's private field and calls its private method through reflection. MakeMem
 * builds the card with Converter from the same two-button layout ConverterTests uses. The upload
 * must succeed while a Service runs, storing an identical copy, and must fail when none is
 * running.
 */
using System;
using System.IO;
using System.Reflection;
using MaxMenuCardGui;
using Priletor.Max.MenuCard;
using SystemCenterService;
using Xunit;

namespace Embedded.Tests.MenuCard
{
    [Collection("SystemCenterService")]
    public class UploadTests : IDisposable
    {
        private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        private string MakeMem()
        {
            var converter = new Converter();
            converter.Load(ConverterTests.TwoButtons().Write(Path.Combine(m_dir, "card.lay")));
            var mem = Path.Combine(m_dir, "card.mem");
            converter.ExportToMem(mem);
            return mem;
        }

        /// <summary>Hands frmMain the destination as its Convert click does and calls its UploadMemToSC2.</summary>
        private static bool Upload(string mem)
        {
            using (var form = new frmMain())
            {
                // m_destFile and UploadMemToSC2 are found by name at run time. Renaming either one
                // in frmMain breaks this test when it runs, not when it compiles.
                typeof(frmMain).GetField("m_destFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, mem);
                return (bool)typeof(frmMain).GetMethod("UploadMemToSC2", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            }
        }

        [Fact]
        public void Upload_StoresTheMemInTheService()
        {
            var mem = MakeMem();
            var store = Path.Combine(m_dir, "store");

            // The Service runs only for the upload. The stored file is compared after the Service
            // has been disposed.
            using (new Service(store))
                Assert.True(Upload(mem));

            // The Service stores the file part under the bare file name sent with it, card.mem,
            // and writes its bytes unchanged.
            Assert.Equal(File.ReadAllBytes(mem), File.ReadAllBytes(Path.Combine(store, "card.mem")));
        }

        [Fact]
        public void Upload_WithoutService_Fails()
        {
            // Nothing listens on port 7004 here, so the upload must return false instead of
            // throwing.
            Assert.False(Upload(MakeMem()));
        }
    }
}
