using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintableRichTextBox
{
    /// <summary>
    /// A RichTextBox that prints its text page by page. The text is drawn with managed GDI+ in the
    /// box's font and colour, so it also prints where EM_FORMATRANGE is not available.
    /// </summary>
    public class PrintableRichTextBox : RichTextBox
    {
        /// <summary>
        /// Draws the characters from charFrom on into e.MarginBounds, as many whole lines as fit,
        /// and returns the index of the first character not printed (charTo once all are).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            if (charFrom >= charTo)
                return charTo;

            string text = this.Text.Substring(charFrom, charTo - charFrom);
            RectangleF area = e.MarginBounds;
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                // LineLimit keeps a line that would be cut at the bottom for the next page.
                format.FormatFlags |= StringFormatFlags.LineLimit;
                format.Trimming = StringTrimming.Word;
                int fitted, lines;
                e.Graphics.MeasureString(text, this.Font, area.Size, format, out fitted, out lines);
                e.Graphics.DrawString(text.Substring(0, fitted), this.Font, brush, area, format);
                return charFrom + fitted;
            }
        }
    }
}
