using System.IO;
using System.IO.Compression;

namespace Priletor.Max.MenuCard
{
    internal static class Utils
    {
        /// <summary>Compresses the data with gzip.</summary>
        /// <param name="data">the data to compress</param>
        /// <returns>the gzipped data</returns>
        public static byte[] GzipBytes(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                    gzip.Write(data, 0, data.Length);

                return output.ToArray();
            }
        }
    }
}
