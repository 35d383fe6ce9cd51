namespace Torleren.EnvironmentManager
{
    using System;
    using System.IO;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// A rich text box that text and images are added to one after another, used to build a
    /// document to save.
    /// </summary>
    public class RichTextBoxWithImages : RichTextBox
    {
        /// <summary>
        /// The body of the document, everything between its header and its closing brace. The
        /// whole document is set again after each addition, so each part ends up in order at the
        /// end with its line breaks, also where inserting at the selection would not.
        /// </summary>
        private StringBuilder rtfBody = new StringBuilder();

        /// <summary>
        /// Adds text that is read as RTF, so a backslash or a brace in it must already be escaped.
        /// Line breaks become paragraph ends; characters outside ASCII are written as \u codes.
        /// </summary>
        /// <param name="text">The text to add.</param>
        public void InsertTextAsRtf(string text)
        {
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\n')
                {
                    rtfBody.Append(@"\par ");
                }
                else if (c > 127)
                {
                    rtfBody.AppendFormat(@"\u{0}?", (short)c);
                }
                else
                {
                    rtfBody.Append(c);
                }
            }
            this.Rtf = @"{\rtf1\ansi " + rtfBody + "}";
        }

        /// <summary>
        /// Adds the image as an RTF picture holding the device-independent bitmap in hex, shown at
        /// its size in pixels on a 96 dpi screen.
        /// </summary>
        /// <param name="image">The image to add.</param>
        public void InsertImage(Image image)
        {
            byte[] bitmapFile;
            using (Bitmap bitmap = new Bitmap(image))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Bmp);
                bitmapFile = stream.ToArray();
            }

            // 1 pixel at 96 dpi is 15 twips. The picture data is the bitmap file without its
            // 14-byte file header.
            rtfBody.AppendFormat(@"{{\pict\dibitmap0\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ",
                image.Width, image.Height, image.Width * 15, image.Height * 15);
            for (int i = 14; i < bitmapFile.Length; i++)
            {
                rtfBody.Append(bitmapFile[i].ToString("x2"));
            }
            rtfBody.Append("}");
            this.Rtf = @"{\rtf1\ansi " + rtfBody + "}";
        }
    }
}
