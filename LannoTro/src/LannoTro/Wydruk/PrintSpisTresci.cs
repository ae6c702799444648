using System.Collections.Generic;
using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// The table of contents: frmPrintOptions builds the tree before the pass, the document records
    /// the first page of every entry while it prints, and the contents are printed last with those
    /// page numbers.
    /// </summary>
    static class PrintSpisTresci
    {
        /// <summary>
        /// One entry of the contents. The root (level 0) holds the level 1 entries, and a level 2
        /// entry hangs under the level 1 entry added before it.
        /// </summary>
        internal class classSpisTresciElement
        {
            internal string identifer;
            internal string text;
            internal int level;
            /// <summary>
            /// First page of the entry in the current pass; 0 while it has not been printed.
            /// </summary>
            internal int strona;
            internal List<classSpisTresciElement> elementy = new List<classSpisTresciElement>();

            internal classSpisTresciElement()
            {
                identifer = "";
                text = "";
                level = 0;
            }

            /// <summary>
            /// Adds the entry under this one, or under the last child when the entry lies deeper
            /// than one level below.
            /// </summary>
            internal void AddNode(classSpisTresciElement node)
            {
                if (node.level > level + 1 && elementy.Count > 0)
                {
                    elementy[elementy.Count - 1].AddNode(node);
                }
                else
                {
                    elementy.Add(node);
                }
            }

            /// <summary>
            /// Stores the page in the entry with the given identifier, searching the whole subtree.
            /// </summary>
            internal void FindAndSetPageNumber(string identifer, int page)
            {
                classSpisTresciElement element = Find(identifer);
                if (element != null)
                {
                    element.strona = page;
                }
            }

            internal classSpisTresciElement Find(string identifer)
            {
                if (this.identifer == identifer) return this;
                foreach (classSpisTresciElement element in elementy)
                {
                    classSpisTresciElement znaleziony = element.Find(identifer);
                    if (znaleziony != null) return znaleziony;
                }
                return null;
            }

            /// <summary>
            /// Forgets the page numbers of this entry and of everything under it.
            /// </summary>
            internal void ClearPageNumbers()
            {
                strona = 0;
                foreach (classSpisTresciElement element in elementy)
                {
                    element.ClearPageNumbers();
                }
            }

            /// <summary>
            /// Appends the entries under this one to the list, in print order (depth first).
            /// </summary>
            internal void Splaszcz(List<classSpisTresciElement> lista)
            {
                foreach (classSpisTresciElement element in elementy)
                {
                    lista.Add(element);
                    element.Splaszcz(lista);
                }
            }
        }

        internal static classSpisTresciElement DrzewoSpisuTresci = new classSpisTresciElement();

        /// <summary>
        /// The entries in print order, made on the first page of the contents.
        /// </summary>
        private static List<classSpisTresciElement> pozycje = null;
        /// <summary>
        /// The entry the next page starts with.
        /// </summary>
        private static int nastepnaPozycja = 0;

        /// <summary>
        /// Start of a pass: the page numbers are found again, the tree stays.
        /// </summary>
        internal static void Reset()
        {
            if (DrzewoSpisuTresci != null)
            {
                DrzewoSpisuTresci.ClearPageNumbers();
            }
            pozycje = null;
            nastepnaPozycja = 0;
        }

        /// <summary>
        /// Drops the tree with the document.
        /// </summary>
        internal static void Clear()
        {
            DrzewoSpisuTresci = new classSpisTresciElement();
            Reset();
        }

        /// <summary>
        /// Prints one page of the contents: the title on the first page, then "text ..... page"
        /// per entry, indented by its level. end is true once every entry is printed.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            SP2ParametryDrukuClass.PrintHeader();

            if (pozycje == null)
            {
                pozycje = new List<classSpisTresciElement>();
                DrzewoSpisuTresci.Splaszcz(pozycje);
                nastepnaPozycja = 0;

                SP2ParametryDrukuClass.PrintTytul(PrintInstruction.printLang.ReadString("Print", "spisTresci", "spisTresci"), parametry.style.Header1);
                PrintInstruction.CursorY += 20;
            }

            TableStylSetting styl = parametry.style.getStylTabel(TableAndElements.NoTableTyp);
            for (; nastepnaPozycja < pozycje.Count; nastepnaPozycja++)
            {
                if (!PrintPozycja(pozycje[nastepnaPozycja], styl))
                {
                    end = false;
                    return;
                }
            }
            end = true;
        }

        /// <summary>
        /// Prints one entry if it fits below the cursor; false leaves it for the next page.
        /// </summary>
        private static bool PrintPozycja(classSpisTresciElement pozycja, TableStylSetting styl)
        {
            Font czcionka = pozycja.level <= 1 ? new Font(styl.CzcionkaPomiarow, FontStyle.Bold) : styl.CzcionkaPomiarow;
            float wciecie = (pozycja.level - 1) * KRookooTools.ConvertToPixelXf(8);
            float x = PrintInstruction.obszarZadruku.X + wciecie;
            string numer = pozycja.strona > 0 ? pozycja.strona.ToString() : "";

            StringFormat formatNumeru = new StringFormat();
            formatNumeru.Alignment = StringAlignment.Far;
            formatNumeru.LineAlignment = StringAlignment.Far;
            float szerokoscNumeru = PrintInstruction.TextSize("0000", czcionka, new SizeF(PrintInstruction.obszarZadruku.Width, 0), formatNumeru).Width;
            float szerokoscTekstu = PrintInstruction.obszarZadruku.Right - szerokoscNumeru - x;

            StringFormat formatTekstu = new StringFormat();
            formatTekstu.Alignment = StringAlignment.Near;
            formatTekstu.LineAlignment = StringAlignment.Far;
            SizeF rozmiarTekstu = PrintInstruction.TextSize(pozycja.text, czcionka, new SizeF(szerokoscTekstu, 0), formatTekstu);
            float odstep = pozycja.level <= 1 ? 10 : 2;

            if (PrintInstruction.CursorY + odstep + rozmiarTekstu.Height > PrintInstruction.obszarZadruku.Bottom)
            {
                return false;
            }
            PrintInstruction.CursorY += odstep;

            PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();
            tekst.font = czcionka;
            tekst.color = styl.KolorPomiarowTextOK;
            tekst.format = formatTekstu;
            tekst.text = pozycja.text;
            tekst.width_pix = szerokoscTekstu;
            // A text of one line is followed by dots up to the page number: they are drawn
            // unwrapped and cut off at the end of the text's cell.
            float wysokoscLinii = PrintInstruction.TextSize("X", czcionka, new SizeF(szerokoscTekstu, 0), formatTekstu).Height;
            if (rozmiarTekstu.Height < wysokoscLinii * 1.5f)
            {
                tekst.format = new StringFormat(formatTekstu);
                tekst.format.FormatFlags |= StringFormatFlags.NoWrap;
                tekst.format.Trimming = StringTrimming.None;
                tekst.text = pozycja.text + " " + new string('.', 400);
            }
            PrintInstruction.PrintText(x, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty, rozmiarTekstu.Height, 0);

            PrintInstruction.PrintTextParameter strona = new PrintInstruction.PrintTextParameter();
            strona.font = czcionka;
            strona.color = styl.KolorPomiarowTextOK;
            strona.format = formatNumeru;
            strona.text = numer;
            strona.width_pix = szerokoscNumeru;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Right - szerokoscNumeru, PrintInstruction.CursorY, strona, PrintInstruction.BorderTyp.Empty, rozmiarTekstu.Height, 0);

            PrintInstruction.CursorY += rozmiarTekstu.Height;
            return true;
        }
    }
}
