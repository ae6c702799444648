using System.Collections.Generic;

using KRookoo.Wydruki;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Prints the measurement tables (element tabelePomiarowe): for every room of
    /// protokoly.listaPomieszczen its beginning (PrintInformationExtend: path, description, the
    /// attachments its standard requires), then each of its tables through PrintBadanie. A page
    /// ends with the end of a table, so the next table starts on a new page.
    /// </summary>
    static class PrintProtocolTable
    {
        /// <summary>
        /// The room being printed.
        /// </summary>
        private static int indeksPomieszczenia = 0;
        /// <summary>
        /// The table of the room being printed.
        /// </summary>
        private static int indeksBadania = 0;
        /// <summary>
        /// The printer of the current table; made when the table's first page is prepared.
        /// </summary>
        private static PrintBadanie badanie = null;
        /// <summary>
        /// True once the current table has printed its first page.
        /// </summary>
        private static bool badanieRozpoczete = false;
        /// <summary>
        /// Pages this element has printed so far in the pass.
        /// </summary>
        private static int wydrukowaneStrony = 0;

        internal static void Reset()
        {
            indeksPomieszczenia = 0;
            indeksBadania = 0;
            badanie = null;
            badanieRozpoczete = false;
            wydrukowaneStrony = 0;
        }

        /// <summary>
        /// Prints one page. end is true after the last table of the last room.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            List<SP2ParametryDrukuClass.Pomieszczenie> pomieszczenia = ((SP2ParametryDrukuClass)PrintInstruction.parametry).protokoly.listaPomieszczen;
            SP2ParametryDrukuClass.PrintHeader();
            wydrukowaneStrony++;
            float poczatekStrony = PrintInstruction.CursorY;

            while (indeksPomieszczenia < pomieszczenia.Count)
            {
                SP2ParametryDrukuClass.Pomieszczenie pomieszczenie = pomieszczenia[indeksPomieszczenia];
                if (!PrintInformationExtend.PrintWstepPomieszczenia(pomieszczenie, BiezacaStrona(), PrintInstruction.CursorY == poczatekStrony))
                {
                    end = false;
                    return;
                }

                if (indeksBadania < pomieszczenie.badania.Count)
                {
                    if (badanie == null)
                    {
                        badanie = new PrintBadanie(pomieszczenie.pomieszczenieInfo.TREk_1_ID, pomieszczenie.badania[indeksBadania]);
                    }
                    if (!badanieRozpoczete)
                    {
                        // A table starts on a page whose lower quarter is still free, so its title
                        // and introduction stay above the footer.
                        if (PrintInstruction.CursorY != poczatekStrony && PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Height / 4)
                        {
                            end = false;
                            return;
                        }
                        badanieRozpoczete = true;
                    }
                    badanie.PrintHeader();
                    if (badanie.Print())
                    {
                        badanie = null;
                        badanieRozpoczete = false;
                        indeksBadania++;
                        if (indeksBadania >= pomieszczenie.badania.Count)
                        {
                            NastepnePomieszczenie();
                        }
                    }
                    end = indeksPomieszczenia >= pomieszczenia.Count;
                    return;
                }

                // A room without tables leaves the rest of the page to the next room.
                NastepnePomieszczenie();
            }
            end = true;
        }

        /// <summary>
        /// Orientation of the next page: that of the table printed on it, portrait when no table
        /// is left.
        /// </summary>
        internal static bool Landscape
        {
            get
            {
                List<SP2ParametryDrukuClass.Pomieszczenie> pomieszczenia = ((SP2ParametryDrukuClass)PrintInstruction.parametry).protokoly.listaPomieszczen;
                if (badanie == null)
                {
                    // The first room from the current one that still has a table to print gives
                    // the table (rooms without tables before it share its page); its printer is
                    // kept for the page.
                    int indeks = indeksPomieszczenia;
                    int indeksTabeli = indeksBadania;
                    while (indeks < pomieszczenia.Count && indeksTabeli >= pomieszczenia[indeks].badania.Count)
                    {
                        indeks++;
                        indeksTabeli = 0;
                    }
                    if (indeks >= pomieszczenia.Count) return false;
                    badanie = new PrintBadanie(pomieszczenia[indeks].pomieszczenieInfo.TREk_1_ID, pomieszczenia[indeks].badania[indeksTabeli]);
                }
                return badanie.Landscape;
            }
        }

        private static void NastepnePomieszczenie()
        {
            indeksPomieszczenia++;
            indeksBadania = 0;
        }

        /// <summary>
        /// Number of the page being printed: the document records the element's first page in the
        /// contents tree before this printer runs, and this printer counts its own pages from it.
        /// </summary>
        private static int BiezacaStrona()
        {
            PrintSpisTresci.classSpisTresciElement element = PrintSpisTresci.DrzewoSpisuTresci.Find(SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString());
            return element.strona + wydrukowaneStrony - 1;
        }
    }
}
