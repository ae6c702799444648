using System;
using System.Drawing;
using System.Windows.Forms;

namespace KRookoo.Wydruki
{
    /// <summary>
    /// A RichTextBox that lays its content out on print pages. The text is drawn as plain text in
    /// the control's font and colour with Graphics.DrawString, which works under Mono, where the
    /// native rich-edit page formatting is not available.
    /// </summary>
    public class RichTextImager : RichTextBox
    {
        public RichTextImager()
        {
        }

        /// <summary>
        /// Lays out the characters from charFrom to charTo in whole lines inside area and, unless
        /// measureOnly, draws them. Returns the index of the first character that did not fit
        /// (charTo when all did).
        /// </summary>
        public int Print(bool measureOnly, Graphics g, Rectangle area, int charFrom, int charTo)
        {
            string tekst = Text;
            int koniec = Math.Min(charTo, tekst.Length);
            if (charFrom >= koniec) return charTo;

            string fragment = tekst.Substring(charFrom, koniec - charFrom);
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            {
                int zmieszczone, linie;
                g.MeasureString(fragment, Font, area.Size, format, out zmieszczone, out linie);
                if (!measureOnly)
                {
                    using (SolidBrush pedzel = new SolidBrush(ForeColor))
                    {
                        g.DrawString(fragment.Substring(0, zmieszczone), Font, pedzel, area, format);
                    }
                }

                if (charFrom + zmieszczone >= koniec) return charTo;
                return charFrom + zmieszczone;
            }
        }
    }
}
