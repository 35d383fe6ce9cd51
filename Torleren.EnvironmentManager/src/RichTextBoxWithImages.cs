namespace Torleren.EnvironmentManager
{
    using System.IO;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// A rich text box that text and images are added to one after another, at the end, to build
    /// a document to save.
    /// </summary>
    public class RichTextBoxWithImages : RichTextBox
    {
        /// <summary>
        /// The RTF of the pictures added since the last text. They go into the document together
        /// with the next text: Mono's rich text box fails on inserted RTF that adds no character
        /// to an empty line, which a picture it skips does.
        /// </summary>
        private StringBuilder pendingPictures = new StringBuilder();

        /// <summary>
        /// Adds text at the end that is read as RTF, so a backslash or a brace in it must already
        /// be escaped. Characters outside ASCII are written as \u codes. Each line break is added
        /// as plain text: Mono drops the paragraph ends that come inside inserted RTF when it
        /// saves the document.
        /// </summary>
        /// <param name="text">The text to add.</param>
        public void InsertTextAsRtf(string text)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                this.Select(this.TextLength, 0);
                if (i > 0)
                {
                    this.SelectedText = "\n";
                }
                if (lines[i].Length > 0)
                {
                    StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi ");
                    rtf.Append(pendingPictures);
                    pendingPictures.Length = 0;
                    foreach (char c in lines[i])
                    {
                        if (c > 127)
                            rtf.AppendFormat(@"\u{0}?", (short)c);
                        else
                            rtf.Append(c);
                    }
                    this.SelectedRtf = rtf.Append("}").ToString();
                }
            }
        }

        /// <summary>
        /// Adds the image as an RTF picture holding the device-independent bitmap in hex, shown at
        /// its size in pixels on a 96 dpi screen, in front of the text added next. Mono's rich text
        /// box skips such pictures, so there the saved document has none.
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
            pendingPictures.AppendFormat(@"{{\pict\dibitmap0\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ",
                image.Width, image.Height, image.Width * 15, image.Height * 15);
            for (int i = 14; i < bitmapFile.Length; i++)
            {
                pendingPictures.Append(bitmapFile[i].ToString("x2"));
            }
            pendingPictures.Append("}");
        }
    }
}
