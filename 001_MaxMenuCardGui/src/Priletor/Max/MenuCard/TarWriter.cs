using System;
using System.IO;
using System.Text;

namespace Priletor.Max.MenuCard
{
    /// <summary>Writes regular files into an in-memory tar (ustar) archive</summary>
    internal class TarWriter
    {
        private const int BLOCK_SIZE = 512;

        private readonly MemoryStream m_archive = new MemoryStream();

        /// <summary>Adds one regular file to the archive.</summary>
        /// <param name="name">the file name inside the archive</param>
        /// <param name="data">the file content</param>
        public void AddFile(string name, byte[] data)
        {
            byte[] header = new byte[BLOCK_SIZE];

            WriteField(header, 0, 100, Encoding.ASCII.GetBytes(name));
            WriteOctal(header, 100, 8, 420); // mode 0644
            WriteOctal(header, 108, 8, 0); // uid
            WriteOctal(header, 116, 8, 0); // gid
            WriteOctal(header, 124, 12, data.Length);
            WriteOctal(header, 136, 12, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            header[156] = (byte)'0'; // regular file
            WriteField(header, 257, 6, Encoding.ASCII.GetBytes("ustar\0"));
            WriteField(header, 263, 2, Encoding.ASCII.GetBytes("00"));

            // The checksum is summed with its own field taken as spaces.
            for (int i = 148; i < 156; i++)
                header[i] = (byte)' ';
            long checksum = 0;
            foreach (byte b in header)
                checksum += b;
            WriteOctal(header, 148, 7, checksum);
            header[154] = 0;

            m_archive.Write(header, 0, header.Length);
            m_archive.Write(data, 0, data.Length);
            Pad();
        }

        /// <summary>Closes the archive with two empty blocks.</summary>
        /// <returns>the whole archive</returns>
        public byte[] AddEnd()
        {
            m_archive.Write(new byte[BLOCK_SIZE * 2], 0, BLOCK_SIZE * 2);
            return m_archive.ToArray();
        }

        private void Pad()
        {
            int rest = (int)(m_archive.Length % BLOCK_SIZE);
            if (rest > 0)
                m_archive.Write(new byte[BLOCK_SIZE - rest], 0, BLOCK_SIZE - rest);
        }

        private static void WriteField(byte[] header, int offset, int length, byte[] value)
        {
            Array.Copy(value, 0, header, offset, Math.Min(length, value.Length));
        }

        private static void WriteOctal(byte[] header, int offset, int length, long value)
        {
            // Zero-padded octal digits followed by a NUL terminator.
            string octal = Convert.ToString(value, 8).PadLeft(length - 1, '0');
            WriteField(header, offset, length - 1, Encoding.ASCII.GetBytes(octal));
        }
    }
}
