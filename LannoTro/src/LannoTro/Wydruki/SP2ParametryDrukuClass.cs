using System;
using System.Collections.Generic;
using System.Drawing;
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruki
{
    /// <summary>
    /// The program's print parameters: the ordered list of elements, the rooms with their tables,
    /// the options chosen in the print dialog and the styles. It also prints the running page
    /// header.
    /// </summary>
    class SP2ParametryDrukuClass : KRookoo.Wydruki.ParametryDrukuClass
    {
        internal enum pageDividerType { prywatny, pelnyProtokol, wszystkieRaporty }

        /// <summary>
        /// The element ids; their ToString() is what elementydoDruku holds.
        /// </summary>
        internal enum staleElementy
        {
            stronaTytulowa, spisTresci, additionInspection, tableMierniki, tablePlan, basicData, tabelePomiarowe,
            uprawnieniaPomiarowcow, ending, statystyki, legendaPomiarowa, wszystkieUwagi, listSpecificDateNextTest,
            zalacznikiOgolne, teoriaPomiarowa
        }

        /// <summary>One room to print.</summary>
        internal class Pomieszczenie
        {
            internal LannoTro.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject pomieszczenieInfo;
            /// <summary>The room's path in the object tree, e.g. "Hall\Room 2".</summary>
            internal string path;
            internal bool hasZalacznikiFromZasoby;
            /// <summary>The tables of the room that hold data and were chosen for print.</summary>
            internal List<TableAndElements> badania;
            /// <summary>The attachments a standard requires for the room.</summary>
            internal List<object> zalacznikiZNormy;

            internal Pomieszczenie()
            {
                badania = new List<TableAndElements>();
                zalacznikiZNormy = new List<object>();
            }
        }

        /// <summary>Holder of the rooms to print (field protokoly).</summary>
        internal class protokolyClass
        {
            /// <summary>The rooms in depth-first tree order.</summary>
            internal List<Pomieszczenie> listaPomieszczen = new List<Pomieszczenie>();
        }

        /// <summary>Holder of the additional information (field informacjeDodatkowe).</summary>
        internal class informacjeDodatkoweClass
        {
            /// <summary>Print the calibration certificates after the meters table.</summary>
            internal bool swiadectwaWzorcowania;
        }

        /// <summary>The pagination mode chosen in the dialog (a pageDividerType).</summary>
        internal int pageDivider;
        /// <summary>The elements in print order (staleElementy names).</summary>
        internal List<string> elementydoDruku;
        internal protokolyClass protokoly;
        internal informacjeDodatkoweClass informacjeDodatkowe;
        /// <summary>The original/copy mark of the footer; empty for none.</summary>
        internal string CopyOryginalText;
        internal ColorSchematClass schematKolorow;

        private ColorSchematClass _style;
        /// <summary>
        /// The styles the printers use: the colour scheme, unless other styles were set.
        /// </summary>
        internal ColorSchematClass style
        {
            get { return _style ?? schematKolorow; }
            set { _style = value; }
        }

        /// <summary>
        /// Empty lists, no extra information, the colour scheme in colour without the user style.
        /// </summary>
        internal SP2ParametryDrukuClass()
        {
            elementydoDruku = new List<string>();
            protokoly = new protokolyClass();
            informacjeDodatkowe = new informacjeDodatkoweClass();
            schematKolorow = new ColorSchematClass(false, false);
        }

        public override int iloscElementowDoDruku
        {
            get { return elementydoDruku.Count; }
        }

        private static readonly Font czcionkaNaglowka = new Font("Arial", 8f, FontStyle.Italic);
        /// <summary>The header's texts, read once a pass: left and right part.</summary>
        private static string naglowekLewy = null;
        private static string naglowekPrawy = null;

        /// <summary>
        /// The running header at the top of a page: the protocol number on the left, the name of
        /// the installation on the right, a thin line under them; CursorY goes below it. It is
        /// drawn only while the cursor is still at the top of the page, so a page gets it once.
        /// The title page does not call it.
        /// </summary>
        internal static void PrintHeader()
        {
            if (PrintInstruction.CursorY != PrintInstruction.obszarZadruku.Top) return;

            if (naglowekLewy == null)
            {
                naglowekLewy = Program.Lang.ReadString("controlDefinicje", "labelProtocolNo", "labelProtocolNo") + " " +
                    Program.protokol.mainInformationData.NumerProtokoluValue;
                naglowekPrawy = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxNameOfElectrical, "");
            }

            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            float polowa = PrintInstruction.PercentObszarZadrukuWidth(50);

            PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
            p.font = czcionkaNaglowka;
            p.color = parametry.style.WstepDoTabeli.fontColor;
            p.width_pix = polowa;
            p.text = naglowekLewy;
            float dol = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p);

            p.text = naglowekPrawy;
            p.format.Alignment = StringAlignment.Far;
            dol = Math.Max(dol, PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + polowa, PrintInstruction.CursorY, p));

            dol += 2;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, dol, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY = dol + 10;
        }

        /// <summary>
        /// Prints a section title across the printable area in the style (font, colour, alignment,
        /// framed on its background) and moves CursorY to its bottom edge.
        /// </summary>
        internal static void PrintTytul(string tekst, KRookoo.Wydruki.Styl styl)
        {
            PrintInstruction.PrintTextParameter tytul = new PrintInstruction.PrintTextParameter();
            tytul.text = tekst;
            tytul.font = styl.font;
            tytul.color = styl.fontColor;
            tytul.format.Alignment = styl.wyrownanie;
            tytul.format.LineAlignment = StringAlignment.Center;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tytul,
                PrintInstruction.BorderTyp.Normal, styl.backgroundColor);
        }

        /// <summary>
        /// Forgets the header's texts, so a new pass reads them again.
        /// </summary>
        internal static void Reset()
        {
            naglowekLewy = null;
            naglowekPrawy = null;
        }
    }
}
