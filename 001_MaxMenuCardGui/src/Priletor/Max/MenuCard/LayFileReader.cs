using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Priletor.Max.MenuCard
{
    /// <summary>A max menu card stream reader</summary>
    internal class LayFileReader : ILayFileReader, IDisposable
    {
        private StreamReader m_file;
        /// <summary>
        /// Code page 1252 is used for reading, so non-ASCII captions and font names are decoded
        /// with that mapping.
        /// </summary>
        private readonly Encoding UsedEncoding = Encoding.GetEncoding(1252);

        #region Constructors (1) 

        /// <summary>Initialises a new reader for the given file, opening it.</summary>
        /// <param name="inputStream">the stream to open for reading</param>
        public LayFileReader(Stream inputStream)
        {
            if (inputStream == null)
                throw new ArgumentNullException("inputStream");

            m_file = new StreamReader(inputStream, UsedEncoding);
        }

        #endregion Constructors 

        #region Public Methods (6) 

        /// <summary>Reads a rectangle from the file.</summary>
        /// <returns>the rectangle</returns>
        public Rectangle LoadRect()
        {
            // Coordinates are stored in the order left, top, bottom, right and scaled down by 6.2;
            // for example, 620 becomes 100.
            float fLeft = ReadFloat() / 6.2f;
            float fTop = ReadFloat() / 6.2f;
            float fBottom = ReadFloat() / 6.2f;
            float fRight = ReadFloat() / 6.2f;

            return new Rectangle((int)fLeft, (int)fTop, (int)fRight, (int)fBottom);
        }

        /// <summary>Reads a line from the file.</summary>
        /// <returns>the line</returns>
        /// <param name="trim">if set to <c>true</c> the line will be trimmed</param>
        public string ReadLine(bool trim = true)
        {
            string str = m_file.ReadLine();
            if (trim)
                str = str.Trim();

            return str;
        }

        /// <summary>Reads a visual basic string from the file.</summary>
        /// <returns>the string</returns>
        public string ReadVBString()
        {
            // A quoted value may span several lines, which are joined with "\n" until a line ends
            // in a quote. A lone quote line does not end it, because it is only the opening quote.
            // The outer quotes are then removed, so "abc" becomes abc and "" becomes empty.
            string str = "";
            do
            {
                if (str.Length > 0)
                    str += "\n";
                
                // The end of the file inside a quoted value is a format error, not an endless loop.
                str += ReadLine(false) ?? throw new EndOfStreamException();

            } while (!str.EndsWith("\"") || str == "\"");

            return str.Substring(1, str.Length - 2);
        }

        /// <summary>Reads a boolean from the file.</summary>
        /// <returns>the boolean</returns>
        public bool ReadBool()
        {
            // Only the exact token #TRUE# counts as true; anything else reads as false.
            return ReadLine() == "#TRUE#";
        }

        /// <summary>Reads a color from the file.</summary>
        /// <returns>the color</returns>
        public Color ReadColor()
        {
            // The integer packs red in the low byte, then green, then blue; for example, 255 is
            // pure red and 16711680 is pure blue. Alpha is always opaque.
            int col = int.Parse(ReadLine());
            int red = (col >> 0) & 0xFF;
            int green = (col >> 8) & 0xFF;
            int blue = (col >> 16) & 0xFF;

            return Color.FromArgb(255, red, green, blue);
        }

        /// <summary>Reads a float from the file.</summary>
        /// <returns>the float</returns>
        public float ReadFloat()
        {
            // A decimal comma is accepted as well as a point, so "1,5" and "1.5" both give 1.5
            // whatever the machine's culture.
            return float.Parse(ReadLine().Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        #endregion Public Methods 

        public void Dispose()
        {
            m_file.Dispose();
        }
    }
}
