/*
 * Loads a lay file into a Menucard, then packs the rendered card image and the key layout into one
 * output file. Load must run before ExportToMem, which throws otherwise. The export writes
 * menucard.png and a .bly entry named after the target file into a TarWriter, then passes the
 * result through Utils.GzipBytes before writing. Errors and Warnings return empty strings when
 * nothing is loaded or nothing was reported.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Priletor.Max.MenuCard
{
    public class Converter
    {
        private Menucard _menuCard;

        public void Load(string filePath)
        {
            using (Stream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                _menuCard = new Menucard(fs);
                // The lay file's own directory is passed so that relative picture names resolve
                // beside it, not beside the working directory.
                _menuCard.Parse(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            }
        }

        public void ExportToMem(string filePath)
        {
            if (_menuCard == null)
                throw new InvalidOperationException("No menu card layout file has been loaded");

            var tw = new TarWriter();
            
            var memMs = new MemoryStream();
            using (var bitmap = _menuCard.GetBitmap())
                bitmap.Save(memMs, ImageFormat.Png);
            tw.AddFile("menucard.png", memMs.ToArray());
            
            var blyFileName = Path.GetFileNameWithoutExtension(filePath) + ".bly";
            tw.AddFile(blyFileName, _menuCard.GenerateBLY());
            
            var tarData = tw.AddEnd();
            var gzipData = Utils.GzipBytes(tarData);

            File.WriteAllBytes(filePath, gzipData);
        }

        public string Errors
        {
            get { return _menuCard == null || !_menuCard.HasError ? string.Empty : _menuCard.ErrorMessage; }
        }

        public string Warnings
        {
            get { return _menuCard == null || !_menuCard.HasWarning ? string.Empty : _menuCard.WarningMessage; }
        }
    }
}
