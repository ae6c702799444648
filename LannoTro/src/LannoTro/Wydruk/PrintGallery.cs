using System.Collections.Generic;
using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Prints the general attachments of the protocol (element zalacznikiOgolne): the resources of
    /// the whole protocol marked as attachments, one image per page under its label.
    /// </summary>
    static class PrintGallery
    {
        /// <summary>
        /// The images not printed yet; null before the first page of the element.
        /// </summary>
        private static List<KeyValuePair<string, Image>> obrazy = null;

        private static Font czcionkaOpisu = new Font("Arial", 12);

        /// <summary>
        /// The next page starts the element again, with its heading.
        /// </summary>
        internal static void Reset()
        {
            if (obrazy != null)
            {
                foreach (KeyValuePair<string, Image> obraz in obrazy)
                {
                    obraz.Value.Dispose();
                }
                obrazy = null;
            }
        }

        /// <summary>
        /// Prints the page header, the heading on the first page, then the next image under its
        /// label, scaled to the rest of the page. end is true when no image is left.
        /// </summary>
        internal static void PrintPageForMainAttachment(out bool end)
        {
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            SP2ParametryDrukuClass.PrintHeader();

            if (obrazy == null)
            {
                // The protocol's own resources are stored under tree id -1.
                obrazy = Program.protokol.Zasoby.ZalacznikiGet(-1);

                SP2ParametryDrukuClass.PrintTytul(PrintInstruction.printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne"), parametry.style.Header3);
                PrintInstruction.CursorY += 10;
            }

            if (obrazy.Count > 0)
            {
                PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();
                opis.text = obrazy[0].Key;
                opis.font = czcionkaOpisu;
                opis.format.LineAlignment = StringAlignment.Center;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, opis,
                    PrintInstruction.BorderTyp.Empty, 0, 0);
                PrintInstruction.CursorY += 10;

                RectangleF obszar = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    PrintInstruction.obszarZadruku.Width, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY);
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, obrazy[0].Value, obszar, true);
                obrazy[0].Value.Dispose();
                obrazy.RemoveAt(0);
            }

            end = obrazy.Count == 0;
        }
    }
}
