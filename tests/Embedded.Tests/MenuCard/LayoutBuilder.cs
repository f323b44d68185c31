/*
 * Builds the text of a .lay file. It holds 200 button records of 24 lines each, then 200 key
 * lines, then 200 quoted captions, and finally one colour line for white. That makes 4800 + 200 +
 * 200 + 1 = 5201 lines. Every button starts hidden, with zero rectangles, no picture and an empty
 * caption. Button overwrites one slot. Write assembles the lines in that fixed order and can cut
 * the result short to produce a malformed file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Embedded.Tests.MenuCard
{
    /// <summary>Writes .lay files in the order Menucard.Parse reads them.</summary>
    internal class LayoutBuilder
    {
        /// <summary>
        /// This is the number of button slots. Each array below holds one entry per slot, indexed
        /// by button index.
        /// </summary>
        private const int Buttons = 200;

        /// <summary>
        /// Each entry holds the 24 lines that Record produces for that button.
        /// </summary>
        private readonly List<string>[] m_records = new List<string>[Buttons];
        private readonly int[] m_keys = new int[Buttons];
        private readonly string[] m_captions = new string[Buttons];

        public LayoutBuilder()
        {
            for (int i = 0; i < Buttons; i++)
            {
                m_records[i] = Record(false, new[] { 0, 0, 0, 0 }, "");
                m_captions[i] = "";
            }
        }

        /// <summary>Makes button <paramref name="index"/> visible, with its rectangle as stored in the file
        /// (left, top, bottom, right, each scaled by 6.2) and the given key and picture.</summary>
        public LayoutBuilder Button(int index, int key, int[] rect, string caption, string picture = "")
        {
            // index must be between 0 and 199, or the array access throws.
            m_records[index] = Record(true, rect, picture);
            m_keys[index] = key;
            m_captions[index] = caption;
            return this;
        }

        public string Write(string path, int truncateAtLine = -1)
        {
            var lines = new List<string>();
            foreach (var record in m_records)
                lines.AddRange(record);
            foreach (var key in m_keys)
                lines.Add(key.ToString());
            foreach (var caption in m_captions)
                lines.Add(Quote(caption));
            lines.Add(Color(System.Drawing.Color.White));

            if (truncateAtLine >= 0)
                lines.RemoveRange(truncateAtLine, lines.Count - truncateAtLine);

            // Every line, the last included, ends with CRLF. The text is written in Windows-1252.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding(1252));
            return path;
        }

        /// <summary>
        /// The picture-visible flag is true exactly when a picture name was given. A hidden button
        /// gets the same 24-line shape as a visible one.
        /// </summary>
        private static List<string> Record(bool visible, int[] rect, string picture)
        {
            var lines = new List<string> { Bool(visible) };
            lines.AddRange(Numbers(rect));                       // button rectangle
            lines.AddRange(Numbers(new[] { 0, 0, 62, 62 }));     // picture rectangle
            lines.Add(Bool(picture.Length > 0));                 // picture visible
            lines.AddRange(Numbers(new[] { 0, 0, 310, 310 }));   // label rectangle
            lines.Add(Bool(true));                               // bold
            lines.Add(Bool(false));                              // italic
            lines.Add(Quote(FontFamily.GenericSansSerif.Name));
            lines.Add("10,5");                                   // font size, decimal comma
            lines.Add(Bool(false));                              // strikeout
            lines.Add(Bool(false));                              // underline
            lines.Add(Color(System.Drawing.Color.Black));
            lines.Add(Quote(picture));
            lines.Add("0");                                      // centre mode
            lines.Add(Color(System.Drawing.Color.LightGray));
            return lines;
        }

        private static IEnumerable<string> Numbers(int[] values)
        {
            foreach (var value in values)
                yield return value.ToString();
        }

        private static string Bool(bool value)
        {
            // #TRUE# and #FALSE# are the file's literal booleans.
            return value ? "#TRUE#" : "#FALSE#";
        }

        private static string Quote(string value)
        {
            return "\"" + value + "\"";
        }

        private static string Color(Color color)
        {
            // Red goes in the low byte, green in the next and blue above that, and alpha is
            // dropped. For example, White gives 255 | 255<<8 | 255<<16 = 16777215, Black gives 0,
            // and LightGray (211 each) gives 13882323.
            return (color.R | color.G << 8 | color.B << 16).ToString();
        }
    }
}
