using System.Drawing;

namespace KRookoo.Wydruki
{
    /// <summary>
    /// A text style: font, colours, alignment.
    /// </summary>
    public class Styl
    {
        public Font font;
        public Color fontColor;
        public Color backgroundColor;
        public StringAlignment wyrownanie;
    }
}
