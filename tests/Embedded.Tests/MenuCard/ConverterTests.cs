/*
 * Tests Converter, which loads a .lay layout written by LayoutBuilder and exports it as a .mem
 * file. That file is a gzipped tar, which the system tar command unpacks here. Each test gets its
 * own temporary folder, which Dispose deletes. After Load, problems are read back as the Errors
 * and Warnings strings, and both are empty when the load succeeds. The class belongs to the
 * SystemCenterService collection, so it never runs alongside the other tests of that collection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Priletor.Max.MenuCard;
using Xunit;

namespace Embedded.Tests.MenuCard
{
    [Collection("SystemCenterService")]
    public class ConverterTests : IDisposable
    {
        private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "menucard-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Button 0 has key 1 and button 1 has key 2. Their rectangles are in file units, in the
        /// order LayoutBuilder stores them. UploadTests uses this same layout.
        /// </summary>
        internal static LayoutBuilder TwoButtons()
        {
            return new LayoutBuilder()
                .Button(0, 1, new[] { 620, 620, 1240, 1240 }, "Coffee")
                .Button(1, 2, new[] { 1550, 3100, 620, 620 }, "Tea");
        }

        [Fact]
        public void ExportToMem_WritesGzippedTarWithPictureAndButtonTable()
        {
            var converter = new Converter();
            var lay = TwoButtons().Write(Path.Combine(m_dir, "card.lay"));
            // Another program holding the layout open for reading does not stop the load.
            using (File.OpenRead(lay))
                converter.Load(lay);
            Assert.Equal(string.Empty, converter.Errors);
            Assert.Equal(string.Empty, converter.Warnings);

            var mem = Path.Combine(m_dir, "card.mem");
            converter.ExportToMem(mem);

            var extracted = Directory.CreateDirectory(Path.Combine(m_dir, "x")).FullName;
            // An exit code of 0 from tar shows that the .mem file is a readable gzipped tar.
            var tar = Process.Start(new ProcessStartInfo("tar", $"-xzf \"{mem}\" -C \"{extracted}\"") { UseShellExecute = false });
            tar.WaitForExit();
            Assert.Equal(0, tar.ExitCode);
            // The names are sorted, so the check does not depend on the order tar lists them. The
            // archive must hold exactly the button table and the picture.
            Assert.Equal(new[] { "card.bly", "menucard.png" }, Directory.GetFiles(extracted).Select(Path.GetFileName).OrderBy(n => n));

            // The exported picture must be 500 by 700 pixels.
            using (var png = new Bitmap(Path.Combine(extracted, "menucard.png")))
                Assert.Equal(new Size(500, 700), png.Size);

            // The expected button table is 600 bytes: 200 zeros, then 400 bytes of 255. The next
            // line overwrites bytes 200 to 207 with the values expected for the two buttons.
            var expected = Enumerable.Repeat((byte)0, 200).Concat(Enumerable.Repeat((byte)255, 400)).ToArray();
            new byte[] { 22, 32, 68, 96, 114, 80, 137, 112 }.CopyTo(expected, 200);
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(extracted, "card.bly")));
        }

        [Fact]
        public void Load_MissingPicture_IsNamedInWarnings()
        {
            // A third button names a picture file that does not exist. The load must still
            // succeed, reporting the missing file as a warning and leaving Errors empty.
            var layout = TwoButtons().Button(2, 3, new[] { 0, 0, 620, 620 }, "Juice", "missing.bmp");

            var converter = new Converter();
            converter.Load(layout.Write(Path.Combine(m_dir, "card.lay")));

            Assert.Contains("Error loading missing.bmp", converter.Warnings);
            Assert.Equal(string.Empty, converter.Errors);
        }

        [Fact]
        public void Load_TruncatedLayout_ReportsInvalidFormatAndRefusesExport()
        {
            var converter = new Converter();
            converter.Load(TwoButtons().Write(Path.Combine(m_dir, "card.lay"), truncateAtLine: 1000));

            Assert.Equal("Unable to load lay file - invalid format", converter.Errors);
            // After a failed load, ExportToMem must throw and leave no .mem file behind.
            Assert.ThrowsAny<Exception>(() => converter.ExportToMem(Path.Combine(m_dir, "card.mem")));
            Assert.False(File.Exists(Path.Combine(m_dir, "card.mem")));
        }
    }
}
