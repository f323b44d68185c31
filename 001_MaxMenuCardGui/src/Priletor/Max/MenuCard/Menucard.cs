/*
 * Parses a lay file into 200 button records, then either renders them onto a 500 by 700 bitmap or
 * packs their key areas into a BLY byte table. Parse must be called first: it fills the button
 * slots in file order, and GetBitmap and GenerateBLY read those slots and refuse to run once Parse
 * has recorded an error. Format failures are caught and kept as ErrorMessage. A picture that fails
 * to load only adds a line to WarningMessage, and its button is then drawn without that picture.
 */
using System;
using System.Drawing;
using System.IO;

namespace Priletor.Max.MenuCard
{
    /// <summary>A MAX! menucard visualiser renderer and parser</summary>
    internal class Menucard
    {
        /// <summary>
        /// Disposed by Parse once the whole file has been read.
        /// </summary>
        private readonly ILayFileReader m_layReader;

        /// <summary>
        /// One slot per button, filled by Parse in file order; the length matches BUTTONS_COUNT.
        /// </summary>
        private readonly Button[] m_buttons = new Button[200];

        /// <summary>
        /// Set only when Parse fails; any non-empty value blocks GetBitmap and GenerateBLY.
        /// </summary>
        private string m_strError;
        /// <summary>
        /// Gets one line per picture that failed to load; warnings do not block rendering or BLY
        /// generation.
        /// </summary>
        private string m_strWarning;

        /// <summary>
        /// The last value in the file; GetBitmap clears the whole card with it.
        /// </summary>
        private Color m_backColor;

        #region Constructors (1) 

        /// <summary>Initialises a new <see cref="Menucard"/></summary>
        /// <param name="inputStream">the input file stream</param>
        public Menucard(Stream inputStream)
        {
            m_layReader = new LayFileReader(inputStream);
        }

        #endregion Constructors 

        #region Public Methods (3) 

        /// <summary>Parses the opened file.</summary>
        /// <param name="relativeDirectory">the relative directory of other files</param>
        public void Parse(string relativeDirectory)
        {
            // Checked up front, so a bad directory throws to the caller instead of being reported
            // as a format error.
            if (!Directory.Exists(relativeDirectory))
                throw new ArgumentException("directory not exists", "relativeDirectory");

            // Any exception while reading, such as a short file or an unparsable number, becomes
            // the single format error below; buttons read before the failure stay in m_buttons.
            try
            {
                // The file holds all 200 button records first, then 200 key numbers, then 200
                // captions, then the card back color, so these loops must stay in this order.
                for (int i = 0; i < BUTTONS_COUNT; ++i)
                {
                    Button button = new Button();
                    m_buttons[i] = button;

                    // Each record is read in a fixed sequence: button area, image area, label,
                    // picture name, center mode, back color.
                    LoadPicture(ref button.area);
                    LoadImage(ref button.image);
                    LoadLabel(ref button.label);

                    button.image.bmpName = m_layReader.ReadVBString();
                    if (!string.IsNullOrEmpty(button.image.bmpName))
                    {
                        try
                        {
                            // A rooted path is used as it is; a relative name is joined onto
                            // relativeDirectory.
                            string bmpPath = button.image.bmpName;
                            if (!Path.IsPathRooted(bmpPath))
                                bmpPath = Path.Combine(relativeDirectory, bmpPath);

                            // A copy is kept, so the picture file is released at once.
                            Bitmap bitmap;
                            using (var file = Bitmap.FromFile(bmpPath))
                                bitmap = new Bitmap(file);
                            // White pixels become transparent, so whatever is already drawn
                            // beneath shows through the picture.
                            bitmap.MakeTransparent(Color.White);
                            button.image.pixmap = bitmap;
                        }
                        catch (Exception)
                        {
                            // Pixmap stays null and parsing goes on with the next field.
                            m_strWarning += string.Format("Error loading {0}\n", button.image.bmpName);
                        }
                    }

                    // Unlike ToInt for key numbers, int.Parse here lets a non-numeric value fail
                    // the whole parse.
                    button.centermode = int.Parse(m_layReader.ReadLine());
                    button.backColor = m_layReader.ReadColor();
                }

                // load buttons number
                for (int i = 0; i < BUTTONS_COUNT; ++i)
                    m_buttons[i].keynumber = ToInt(m_layReader.ReadLine(), 0);

                // load label captions
                for (int i = 0; i < BUTTONS_COUNT; ++i)
                    m_buttons[i].label.caption = m_layReader.ReadVBString();

                m_backColor = m_layReader.ReadColor();

                // Reached only when every value was read without an exception.
                m_layReader.Dispose();
            }
            catch (Exception)
            {
                // Replaces the exception's detail with one fixed message, which makes HasError
                // true.
                m_strError = "Unable to load lay file - invalid format";
            }
        }

        /// <summary>
        /// Returns defaultValue for null, empty or non-numeric text; for example, with a default of
        /// 0, "12" gives 12 and "x" gives 0.
        /// </summary>
        private static int ToInt(string val, int defaultValue)
        {
            int res;
            if (!int.TryParse(val, out res))
                res = defaultValue;

            return res;
        }

        #endregion Public Methods 

        #region Properties 

        public bool HasError
        {
            get { return !string.IsNullOrEmpty(m_strError); }
        }

        public string ErrorMessage
        {
            get { return m_strError; }
        }

        public bool HasWarning
        {
            get { return !string.IsNullOrEmpty(m_strWarning); }
        }

        public string WarningMessage
        {
            get { return m_strWarning; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
        }

        #endregion Properties 

        /// <summary>generate the BLY residence file</summary>
        /// <returns>the BLY file content</returns>
        public byte[] GenerateBLY()
        {
            if (HasError)
                throw new Exception("cannot generate BLY since the lay file contains error");

            // 600 bytes: the first 200 are set to 0 and the other 400 to 255. Key numbers 1 to 99
            // take four bytes each from offset 200, up to offset 595, so bytes 596 to 599 keep
            // 255.
            byte[] blyContent = new byte[BUTTONS_COUNT * 3];

            for (int i = 0; i < blyContent.Length; i++)
                blyContent[i] = (byte)(i < BUTTONS_COUNT ? 0 : 255);

            // override values for existing buttons
            foreach (var button in m_buttons)
            {
                // Hidden buttons and key numbers outside 1 to 99 keep the default 255 bytes. If
                // two visible buttons share a key number, the later one in m_buttons overwrites
                // the earlier.
                if (!button.area.visible || button.keynumber < 1 || button.keynumber > 99)
                    continue;

                // For example, key number 3 gives 200 + 2 * 4 = 208, so bytes 208 to 211 hold top,
                // left, bottom and right.
                int curIndex = BUTTONS_COUNT + (button.keynumber - 1) * 4;
                blyContent[curIndex++] = CoordRangeY(button.area.rect.Top);
                blyContent[curIndex++] = CoordRangeX(button.area.rect.Left);
                blyContent[curIndex++] = CoordRangeY(button.area.rect.Bottom);
                blyContent[curIndex++] = CoordRangeX(button.area.rect.Right);
            }

            return blyContent;
        }

        /// <summary>
        /// Reads the flag before the rectangle, while LoadImage reads them the other way round;
        /// both orders must match the file.
        /// </summary>
        private void LoadPicture(ref Area area)
        {
            area.visible = m_layReader.ReadBool();
            area.rect = m_layReader.LoadRect();
        }

        private void LoadImage(ref Image image)
        {
            image.area.rect = m_layReader.LoadRect();
            image.area.visible = m_layReader.ReadBool();
        }

        /// <summary>
        /// Field order follows the file: rectangle, bold, italic, font name, size, strikeout,
        /// underline, color.
        /// </summary>
        private void LoadLabel(ref Label label)
        {
            label.rect = m_layReader.LoadRect();
            label.bold = m_layReader.ReadBool();
            label.italic = m_layReader.ReadBool();
            label.fontName = m_layReader.ReadVBString();
            label.fontSize = m_layReader.ReadFloat();
            label.strikeout = m_layReader.ReadBool();
            label.underline = m_layReader.ReadBool();
            label.color = m_layReader.ReadColor();
        }

        /// <summary>
        /// Divides by 3.125 and clamps the result to 0..160; for example, 250 gives 80, 600 gives
        /// 192 and is clamped to 160, and -2 gives 0.
        /// </summary>
        private static byte CoordRangeX(int x)
        {
            int val = (int)(x / 3.125);

            if (val < 0)
                val = 0;
            else if (val > 160)
                val = 160;

            return (byte)val;
        }

        /// <summary>
        /// Divides by 4.375 and clamps the result to 0..160; for example, 350 gives 80 and 700
        /// gives 160.
        /// </summary>
        private static byte CoordRangeY(int y)
        {
            int val = (int)(y / 4.375);

            if (val < 0)
                val = 0;
            else if (val > 160)
                val = 160;

            return (byte)val;

        }

        #region Bitmap rendering 

        /// <summary>
        /// For a button this rectangle is in card coordinates; for its image it is relative to the
        /// button's top-left corner.
        /// </summary>
        private class Area
        {
            public Rectangle rect;
            public bool visible;
        }

        private class Image
        {
            /// <summary>
            /// Holds the name exactly as read; pixmap stays null when the picture could not be
            /// loaded.
            /// </summary>
            public string bmpName;
            public Bitmap pixmap;
            public readonly Area area = new Area();
        }

        private class Label
        {
            /// <summary>
            /// Relative to the button area's top-left corner, like the image rectangle.
            /// </summary>
            public Rectangle rect;
            public bool bold;
            public bool italic;
            public bool strikeout;
            public bool underline;
            public Color color;
            public string fontName;
            public float fontSize;
            public string caption;
        }

        private class Button
        {
            public int centermode;
            public Color backColor;
            public int keynumber;

            public Menucard.Area area = new Menucard.Area();
            public Menucard.Image image = new Menucard.Image();
            public Menucard.Label label = new Menucard.Label();
        }

        /// <summary>
        /// Sizes m_buttons, bounds the parse loops, and sets the 200-byte header of the BLY table.
        /// </summary>
        private const int BUTTONS_COUNT = 200;
        private const int BITMAP_WIDTH = 500;
        private const int BITMAP_HEIGHT = 700;

        /// <summary>Returns the generated bitmap.</summary>
        /// <returns>the menu card's bitmap</returns>
        public System.Drawing.Image GetBitmap()
        {
            if (HasError)
                throw new InvalidOperationException("cannot generate bitmap since the lay file contains error");

            // The 24-bit format has no alpha channel; the card back color fills it entirely.
            System.Drawing.Image bitmap = new Bitmap(BITMAP_WIDTH, BITMAP_HEIGHT, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics gr = Graphics.FromImage(bitmap);
            // The same pen outlines both the card and each filled button box.
            System.Drawing.Pen borderPen = new Pen(Color.FromArgb(61, 59, 53));

            // cls
            gr.Clear(m_backColor);

            // border
            gr.DrawRectangle(borderPen, 0, 0, BITMAP_WIDTH - 1, BITMAP_HEIGHT - 1);

            // loop over all buttons
            foreach (Button button in m_buttons)
            {
                // draw
                if (button.area.visible)
                {
                    // draw image
                    if (button.image.area.visible)
                    {
                        if (button.image.pixmap != null)
                        {
                            Rectangle rect = button.image.area.rect;
                            // Moves the image rectangle into card coordinates; for example, a
                            // button at (10,20) with an image at (5,5) draws the image at (15,25).
                            rect.Offset(button.area.rect.Location);

                            gr.DrawImage(button.image.pixmap, rect);
                        }
                    }
                    else
                    {
                        // A button without a visible image is drawn as a box filled with its back
                        // color and outlined with the border pen.
                        var brush = new SolidBrush(button.backColor);
                        gr.FillRectangle(brush, button.area.rect);
                        brush.Dispose();

                        gr.DrawRectangle(borderPen, button.area.rect);
                    }

                    // The label is drawn for every visible button, whether or not it has an image.
                    System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;

                    if (button.label.bold)
                        fontStyle |= System.Drawing.FontStyle.Bold;
                    if (button.label.italic)
                        fontStyle |= System.Drawing.FontStyle.Italic;
                    if (button.label.underline)
                        fontStyle |= System.Drawing.FontStyle.Underline;
                    if (button.label.strikeout)
                        fontStyle |= System.Drawing.FontStyle.Strikeout;

                    // Font size from the file is multiplied by 2.4; for example, size 10 is drawn
                    // at 24. A font that is not installed is replaced by the default font.
                    Font font = new Font(button.label.fontName, button.label.fontSize * 2.4f,
                        fontStyle);

                    SolidBrush foreBrush = new SolidBrush(button.label.color);

                    System.Drawing.Point labelPoint = button.label.rect.Location;
                    labelPoint.Offset(button.area.rect.Location);

                    // The previous clip is saved and restored afterwards, so each label's clip
                    // does not cut off the next button.
                    var clip = gr.Clip;
                    var labelRect = button.label.rect;
                    labelRect.Offset(button.area.rect.Location);                    
                    gr.SetClip(labelRect);

                    // GenericTypographic adds no padding, so the text starts right at the label's
                    // corner.
                    var format = StringFormat.GenericTypographic;

                    gr.DrawString(button.label.caption, font, foreBrush, labelPoint, format);

                    gr.Clip = clip;                     

                    foreBrush.Dispose();
                    font.Dispose();

                }
            }

            // The caller owns the returned image and must dispose it.
            borderPen.Dispose();
            gr.Dispose();
            return bitmap;
        }

        #endregion Bitmap rendering 
    }
}
