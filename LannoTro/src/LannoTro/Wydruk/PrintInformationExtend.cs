using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Prints the beginning of a room's part of the measurement tables: its path in the object
    /// tree, its description and the attachments its standard requires.
    /// </summary>
    static class PrintInformationExtend
    {
        /// <summary>
        /// TREk_1_ID of the room whose path and description this pass has printed last; -1 before
        /// the first.
        /// </summary>
        private static int rozpoczetePomieszczenie = -1;
        /// <summary>
        /// TREk_1_ID of the room whose beginning is printed completely; -1 before the first.
        /// </summary>
        private static int gotowePomieszczenie = -1;

        internal static void ResetPrintInformationExtend()
        {
            rozpoczetePomieszczenie = -1;
            gotowePomieszczenie = -1;
        }

        /// <summary>
        /// Prints the room's path and description when they fit below the cursor (or the page is
        /// still empty) and records the page in the contents, then the standard's attachments, which
        /// go on on the next page when they don't fit. True once all of it is printed; later calls
        /// for the same room print nothing.
        /// </summary>
        internal static bool PrintWstepPomieszczenia(SP2ParametryDrukuClass.Pomieszczenie pomieszczenie, int strona, bool pustaStrona)
        {
            int id = pomieszczenie.pomieszczenieInfo.TREk_1_ID;
            if (id == gotowePomieszczenie) return true;

            if (id != rozpoczetePomieszczenie)
            {
                PrintInstruction.PrintTextParameter sciezka = Sciezka(pomieszczenie);
                PrintInstruction.PrintTextParameter opis = Opis(pomieszczenie);
                float wysokosc = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, sciezka, PrintInstruction.BorderTyp.Normal) + 10;
                if (opis.text.Length > 0)
                {
                    wysokosc += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, opis) + 10;
                }
                if (!pustaStrona && PrintInstruction.CursorY + wysokosc > PrintInstruction.obszarZadruku.Bottom) return false;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, sciezka,
                    PrintInstruction.BorderTyp.Normal, ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
                PrintInstruction.CursorY += 10;
                if (opis.text.Length > 0)
                {
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, opis);
                    PrintInstruction.CursorY += 10;
                }

                PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() + "." + id.ToString(), strona);
                printZalacznikiZNormy.Reset();
                rozpoczetePomieszczenie = id;
            }

            if (!printZalacznikiZNormy.Print(pomieszczenie.zalacznikiZNormy)) return false;
            gotowePomieszczenie = id;
            return true;
        }

        /// <summary>
        /// The room's path in the Header1 style.
        /// </summary>
        private static PrintInstruction.PrintTextParameter Sciezka(SP2ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            PrintInstruction.PrintTextParameter sciezka = new PrintInstruction.PrintTextParameter();
            sciezka.text = pomieszczenie.path;
            sciezka.font = parametry.style.Header1.font;
            sciezka.color = parametry.style.Header1.fontColor;
            sciezka.format.Alignment = parametry.style.Header1.wyrownanie;
            sciezka.format.LineAlignment = StringAlignment.Center;
            sciezka.width_pix = PrintInstruction.obszarZadruku.Width;
            return sciezka;
        }

        /// <summary>
        /// The room's description in the style of a table's introduction; its text is empty when
        /// the room has none.
        /// </summary>
        private static PrintInstruction.PrintTextParameter Opis(SP2ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();
            opis.text = pomieszczenie.pomieszczenieInfo.description.Trim();
            opis.font = parametry.style.WstepDoTabeli.font;
            opis.color = parametry.style.WstepDoTabeli.fontColor;
            opis.format.Alignment = StringAlignment.Near;
            opis.width_pix = PrintInstruction.obszarZadruku.Width;
            return opis;
        }
    }
}
