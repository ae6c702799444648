using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;

namespace KRookoo.Wydruki
{
    /// <summary>
    /// The print engine: the state of the page being drawn (parameters, cursor, printable area,
    /// page event args, language) and the drawing primitives shared by all page printers. Every
    /// coordinate is in 1/100 inch, the default page unit of a PrintPageEventArgs Graphics.
    /// </summary>
    public class PrintInstruction
    {
        /// <summary>
        /// Frame of a text block or a line: none, thin, thick.
        /// </summary>
        public enum BorderTyp { Empty, Soft, Normal }

        /// <summary>Description of a text block.</summary>
        public class PrintTextParameter
        {
            public Font font;
            public StringFormat format;
            public Color color;
            public string text;
            /// <summary>Width of the block; 0 means up to the right edge of the printable area.</summary>
            public float width_pix;
            /// <summary>Rotation of the text in degrees (-90: read from bottom to top).</summary>
            public float angle;

            /// <summary>
            /// Black Arial 10, aligned top left, as wide as the printable area allows.
            /// </summary>
            public PrintTextParameter()
            {
                font = czcionkaDomyslna;
                format = new StringFormat();
                color = Color.Black;
                text = "";
            }

            /// <summary>
            /// A copy of this block with another width, so the caller's object stays unchanged.
            /// </summary>
            internal PrintTextParameter Kopia(float szerokosc)
            {
                PrintTextParameter kopia = (PrintTextParameter)MemberwiseClone();
                kopia.width_pix = szerokosc;
                return kopia;
            }
        }

        private static readonly Font czcionkaDomyslna = new Font("Arial", 10f);
        private static readonly Font czcionkaStopki = new Font("Arial", 7f);

        /// <summary>Pen widths of the two visible frame types.</summary>
        private const float gruboscSoft = 0.5f;
        private const float gruboscNormal = 1.5f;

        /// <summary>A layout height that never limits the text when it is measured.</summary>
        private const float wysokoscBezLimitu = 100000f;

        public static ParametryDrukuClass parametry;
        /// <summary>The current Y on the page (absolute, compared with obszarZadruku.Bottom).</summary>
        public static float CursorY;
        /// <summary>The printable area of the current page.</summary>
        public static RectangleF obszarZadruku;
        /// <summary>The event args of the page being drawn.</summary>
        public static PrintPageEventArgs kartka;
        public static Lang printLang;

        #region tekst

        public static float PrintText(float x, float y, PrintTextParameter p)
        {
            return PrintText(x, y, p, BorderTyp.Empty, Color.Empty, 0, 0);
        }

        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border)
        {
            return PrintText(x, y, p, border, Color.Empty, 0, 0);
        }

        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color backgroundColor)
        {
            return PrintText(x, y, p, border, backgroundColor, 0, 0);
        }

        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, float height, float margin)
        {
            return PrintText(x, y, p, border, Color.Empty, height, margin);
        }

        /// <summary>
        /// Draws the wrapped text at (x, y) with a background and a frame and returns the Y of the
        /// block's bottom edge. height is a minimum height (0 or -1: as high as the text), margin
        /// the space between the frame and the text on every side.
        /// </summary>
        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color backgroundColor, float height, float margin)
        {
            float szerokosc = Szerokosc(x, p);
            float wysokosc = PrintTextHeight(x, p, border, height, margin);
            RectangleF ramka = new RectangleF(x, y, szerokosc, wysokosc);

            Wypelnij(ramka, backgroundColor);
            RysujTekst(p, new RectangleF(x + margin, y + margin, szerokosc - 2 * margin, wysokosc - 2 * margin));
            RysujRamke(ramka, border);
            return y + wysokosc;
        }

        public static float PrintTextHeight(float x, PrintTextParameter p)
        {
            return PrintTextHeight(x, p, BorderTyp.Empty, 0, 0);
        }

        public static float PrintTextHeight(float x, PrintTextParameter p, BorderTyp border)
        {
            return PrintTextHeight(x, p, border, 0, 0);
        }

        /// <summary>
        /// The height the same PrintText call would take, without drawing.
        /// </summary>
        public static float PrintTextHeight(float x, PrintTextParameter p, BorderTyp border, float height, float margin)
        {
            float wysokosc = WysokoscTekstu(p, Szerokosc(x, p) - 2 * margin) + 2 * margin;
            return Math.Max(wysokosc, height);
        }

        /// <summary>
        /// Draws the text as PrintText does and returns the height it took.
        /// </summary>
        public static float PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border)
        {
            return PrintText(x, y, p, border) - y;
        }

        /// <summary>
        /// Draws a cell of the given height: background, the text laid out by the format inside
        /// the cell (rotated when angle is set), and the frame.
        /// </summary>
        public static void PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border, float height, Color backgroundColor)
        {
            RectangleF ramka = new RectangleF(x, y, Szerokosc(x, p), height);
            Wypelnij(ramka, backgroundColor);
            RysujTekst(p, ramka);
            RysujRamke(ramka, border);
        }

        /// <summary>
        /// Draws "label value" on one line: the value starts right after the label and wraps in the
        /// rest of the width. Returns the Y under the taller of the two.
        /// </summary>
        public static float PrintLabelAndText(float x, float y, PrintTextParameter label, PrintTextParameter text, float width, BorderTyp border, float height)
        {
            float odstep = KRookooTools.ConvertToPixelXf(2);
            float szerokoscEtykiety = 0;
            if (!string.IsNullOrEmpty(label.text))
            {
                szerokoscEtykiety = kartka.Graphics.MeasureString(label.text, label.font, new SizeF(width, wysokoscBezLimitu), label.format).Width + 1;
            }
            szerokoscEtykiety = Math.Min(szerokoscEtykiety, width / 2);

            float dolEtykiety = PrintText(x, y, label.Kopia(szerokoscEtykiety), BorderTyp.Empty, height, 0);
            float dolTekstu = PrintText(x + szerokoscEtykiety + odstep, y, text.Kopia(width - szerokoscEtykiety - odstep), BorderTyp.Empty, height, 0);
            float dol = Math.Max(dolEtykiety, dolTekstu);

            RysujRamke(new RectangleF(x, y, width, dol - y), border);
            return dol;
        }

        /// <summary>
        /// A framed cell of the given height with the text laid out inside it.
        /// </summary>
        public static void PrintTextInBox(float x, float y, PrintTextParameter p, BorderTyp border, float height)
        {
            PrintLabel(x, y, p, border, height, Color.Empty);
        }

        /// <summary>
        /// Measures the text with the page's Graphics.
        /// </summary>
        public static SizeF TextSize(string text, Font font, SizeF layoutArea, StringFormat format)
        {
            return kartka.Graphics.MeasureString(text, font, layoutArea, format);
        }

        #endregion

        #region linie i ramki

        /// <summary>A horizontal line from (x, y) to the right.</summary>
        public static void PrintLineW(float x, float y, float width, BorderTyp border)
        {
            if (border == BorderTyp.Empty) return;
            using (Pen pioro = Pioro(border))
            {
                kartka.Graphics.DrawLine(pioro, x, y, x + width, y);
            }
        }

        /// <summary>A vertical line from (x, y) down.</summary>
        public static void PrintLineH(float x, float y, float height, BorderTyp border)
        {
            if (border == BorderTyp.Empty) return;
            using (Pen pioro = Pioro(border))
            {
                kartka.Graphics.DrawLine(pioro, x, y, x, y + height);
            }
        }

        /// <summary>A rectangular frame.</summary>
        public static void PrintBorder(RectangleF area, BorderTyp border)
        {
            RysujRamke(area, border);
        }

        #endregion

        #region siatka

        /// <summary>
        /// Draws rows of cells side by side; a cell's width is its percentage of width and a row is
        /// as high as its tallest cell. Returns the Y under the last row.
        /// </summary>
        public static float PrintGridText(List<int> percentWidths, PrintTextParameter[][] cells, BorderTyp border, float x, float y, float width)
        {
            return Siatka(true, percentWidths, cells, border, x, y, width);
        }

        /// <summary>
        /// The height PrintGridText would take, without drawing.
        /// </summary>
        public static float PrintGridText_CalculateHeight(List<int> percentWidths, PrintTextParameter[][] cells, BorderTyp border, float x, float y, float width)
        {
            return Siatka(false, percentWidths, cells, border, x, y, width) - y;
        }

        private static float Siatka(bool rysuj, List<int> percentWidths, PrintTextParameter[][] cells, BorderTyp border, float x, float y, float width)
        {
            float Y = y;
            foreach (PrintTextParameter[] wiersz in cells)
            {
                float wysokoscWiersza = 0;
                for (int i = 0; i < wiersz.Length; i++)
                {
                    wysokoscWiersza = Math.Max(wysokoscWiersza, WysokoscTekstu(wiersz[i], width * percentWidths[i] / 100f));
                }

                if (rysuj)
                {
                    float X = x;
                    for (int i = 0; i < wiersz.Length; i++)
                    {
                        RectangleF komorka = new RectangleF(X, Y, width * percentWidths[i] / 100f, wysokoscWiersza);
                        RysujTekst(wiersz[i], komorka);
                        RysujRamke(komorka, border);
                        X += komorka.Width;
                    }
                }
                Y += wysokoscWiersza;
            }
            return Y;
        }

        #endregion

        #region inne elementy

        /// <summary>
        /// A square box, ticked when isChecked, followed by the text. Returns the Y under both.
        /// </summary>
        public static float PrintCheckBox(float x, float y, PrintTextParameter p, bool isChecked)
        {
            float wysokoscLinii = kartka.Graphics.MeasureString("X", p.font).Height;
            float bok = wysokoscLinii * 0.6f;
            RectangleF pole = new RectangleF(x + bok * 0.3f, y + (wysokoscLinii - bok) / 2, bok, bok);

            using (Pen pioro = new Pen(p.color, 1f))
            {
                kartka.Graphics.DrawRectangle(pioro, pole.X, pole.Y, pole.Width, pole.Height);
                if (isChecked)
                {
                    kartka.Graphics.DrawLines(pioro, new PointF[] {
                        new PointF(pole.Left + bok * 0.2f, pole.Top + bok * 0.5f),
                        new PointF(pole.Left + bok * 0.45f, pole.Bottom - bok * 0.2f),
                        new PointF(pole.Right - bok * 0.15f, pole.Top + bok * 0.15f) });
                }
            }

            float xTekstu = x + wysokoscLinii;
            float dol = PrintText(xTekstu, y, p.Kopia(Szerokosc(x, p) - wysokoscLinii), BorderTyp.Empty);
            return Math.Max(dol, y + wysokoscLinii);
        }

        /// <summary>
        /// Scales the image to the largest size that fits the area with its proportions kept; with
        /// center it is centred across the area, otherwise it starts at the area's left edge.
        /// </summary>
        public static void PrintProporionalImage(Graphics g, Image image, RectangleF area, bool center)
        {
            float skala = Math.Min(area.Width / image.Width, area.Height / image.Height);
            float szerokosc = image.Width * skala;
            float wysokosc = image.Height * skala;
            float X = area.X;
            if (center)
            {
                X += (area.Width - szerokosc) / 2;
            }
            g.DrawImage(image, X, area.Y, szerokosc, wysokosc);
        }

        /// <summary>
        /// The page footer under the bottom margin: a thin line, then the program name on the
        /// left, centerText in the middle and the print date on the right.
        /// </summary>
        public static void PrintFoot(bool isPreview, string centerText)
        {
            Rectangle margines = kartka.MarginBounds;
            float y = margines.Bottom + KRookooTools.ConvertToPixelXf(3);
            PrintLineW(margines.X, y, margines.Width, BorderTyp.Soft);
            y += 2;

            PrintTextParameter p = new PrintTextParameter();
            p.font = czcionkaStopki;
            p.format.FormatFlags = StringFormatFlags.NoClip;
            p.width_pix = margines.Width;

            Assembly program = typeof(PrintInstruction).Assembly;
            AssemblyProductAttribute produkt = (AssemblyProductAttribute)Attribute.GetCustomAttribute(program, typeof(AssemblyProductAttribute));
            p.text = produkt.Product + " " + program.GetName().Version.ToString();
            p.format.Alignment = StringAlignment.Near;
            PrintText(margines.X, y, p);

            p.text = centerText;
            p.format.Alignment = StringAlignment.Center;
            PrintText(margines.X, y, p);

            p.text = DateTime.Now.ToShortDateString();
            p.format.Alignment = StringAlignment.Far;
            PrintText(margines.X, y, p);
        }

        /// <summary>
        /// The given percentage of the printable area's width.
        /// </summary>
        public static float PercentObszarZadrukuWidth(float percent)
        {
            return obszarZadruku.Width * percent / 100f;
        }

        #endregion

        #region pomocnicze

        /// <summary>
        /// The block's own width, or the space up to the right edge of the printable area.
        /// </summary>
        private static float Szerokosc(float x, PrintTextParameter p)
        {
            if (p.width_pix > 0) return p.width_pix;
            return obszarZadruku.Right - x;
        }

        private static float WysokoscTekstu(PrintTextParameter p, float szerokosc)
        {
            if (string.IsNullOrEmpty(p.text)) return 0;
            return kartka.Graphics.MeasureString(p.text, p.font, new SizeF(szerokosc, wysokoscBezLimitu), p.format).Height;
        }

        /// <summary>
        /// Draws the text inside the area; a rotated text is laid out in the area turned by the
        /// angle, so at -90 its lines run up the height of the area.
        /// </summary>
        private static void RysujTekst(PrintTextParameter p, RectangleF obszar)
        {
            if (string.IsNullOrEmpty(p.text)) return;
            Graphics g = kartka.Graphics;
            using (SolidBrush pedzel = new SolidBrush(p.color))
            {
                if (p.angle == 0)
                {
                    g.DrawString(p.text, p.font, pedzel, obszar, p.format);
                }
                else
                {
                    GraphicsState stan = g.Save();
                    g.TranslateTransform(obszar.X + obszar.Width / 2, obszar.Y + obszar.Height / 2);
                    g.RotateTransform(p.angle);
                    g.DrawString(p.text, p.font, pedzel, new RectangleF(-obszar.Height / 2, -obszar.Width / 2, obszar.Height, obszar.Width), p.format);
                    g.Restore(stan);
                }
            }
        }

        private static void Wypelnij(RectangleF obszar, Color kolor)
        {
            if (kolor.IsEmpty) return;
            using (SolidBrush pedzel = new SolidBrush(kolor))
            {
                kartka.Graphics.FillRectangle(pedzel, obszar);
            }
        }

        private static void RysujRamke(RectangleF obszar, BorderTyp border)
        {
            if (border == BorderTyp.Empty) return;
            using (Pen pioro = Pioro(border))
            {
                kartka.Graphics.DrawRectangle(pioro, obszar.X, obszar.Y, obszar.Width, obszar.Height);
            }
        }

        private static Pen Pioro(BorderTyp border)
        {
            return new Pen(Color.Black, border == BorderTyp.Normal ? gruboscNormal : gruboscSoft);
        }

        #endregion
    }
}
