/*
 * Prints one measurement table of a protocol for a given room identifier and table type. The
 * constructor builds a table pattern with WzorceTabel.WzorTabelBase.CreateWzor and adds the table
 * type to printTeoriaPomiarowa. PrintHeader draws the table title in the Header3 style at CursorY.
 * Its first call also resets printZalacznikiZNormy and prints the pattern's introduction, while
 * later calls repeat only the title. Print hands the table body to the pattern, and Landscape
 * tells the page setup whether the pattern fits between the margins.
 */
using System.Drawing;
using System.Windows.Forms;

using KRookoo.Wydruki;
using static KRookoo.Wydruki.PrintInstruction;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;


namespace LannoTro.Wydruk
{
    class PrintBadanie
    {
        private static Font czcionkaSmall = new Font("Arial", 8f), czcionkaMidle = new Font("Arial", 10f), czcionkaBig = new Font("Arial", 12f);
        private static Color HeaderTextColor = Color.Black;

        private TableAndElements _typ;

     
        private int TREk_1_ID;

        private WzorceTabel.WzorTabelBase WzorTabeli = null;


        /// <summary>
        /// Stays true until the first PrintHeader call, so PrintWstep's introduction is printed
        /// once per object while the title is repeated on every later call.
        /// </summary>
        private bool printHeader = true;

        public PrintBadanie(int idPomieszczenia, TableAndElements typ)
        {
            TREk_1_ID = idPomieszczenia;
            _typ = typ;
            WzorTabeli = WzorceTabel.WzorTabelBase.CreateWzor(idPomieszczenia, typ);

            // Adds this table type to printTeoriaPomiarowa as soon as the object is built,
            // independent of any printing.
            printTeoriaPomiarowa.AddTeorieDlaTabelu(_typ);
        }

        #region PRIVATE

        #region Header

        internal void PrintHeader()
        {
           
            if (printHeader)
            {
                PrintTextParameter nazwaIdPomieszczenia = new PrintTextParameter();
                nazwaIdPomieszczenia.font = (parametry as SP2ParametryDrukuClass).style.Header3.font;
                nazwaIdPomieszczenia.format.Alignment = (parametry as SP2ParametryDrukuClass).style.Header3.wyrownanie;
                nazwaIdPomieszczenia.format.LineAlignment = StringAlignment.Center;
                nazwaIdPomieszczenia.color = (parametry as SP2ParametryDrukuClass).style.Header3.fontColor;

                nazwaIdPomieszczenia.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ);

                // PrintText returns the Y position below the drawn text, and 10 is then added to
                // CursorY to leave a gap before the next content.
                CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    CursorY,
                    nazwaIdPomieszczenia,
                    PrintInstruction.BorderTyp.Normal,
                    (parametry as SP2ParametryDrukuClass).style.Header3.backgroundColor,
                    0, 0);

                CursorY += 10;

                printZalacznikiZNormy.Reset();

                WzorTabeli.PrintWstep();

                printHeader = false;
            }
            else
            {
                PrintTextParameter PomiarText = new PrintTextParameter();
                PomiarText.font = (parametry as SP2ParametryDrukuClass).style.Header3.font;
                PomiarText.format.Alignment = (parametry as SP2ParametryDrukuClass).style.Header3.wyrownanie;
                PomiarText.format.LineAlignment = StringAlignment.Center;
                PomiarText.color = (parametry as SP2ParametryDrukuClass).style.Header3.fontColor;

                PomiarText.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ);

                CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    CursorY,
                    PomiarText,
                    PrintInstruction.BorderTyp.Normal,
                    (parametry as SP2ParametryDrukuClass).style.Header3.backgroundColor,
                    0, 0);

                CursorY += 10;
            }


        }

        #endregion

        #endregion

        #region PUBLIC
        internal bool Print()
        {
            // Returns whatever the pattern's PrintTable returns, because the rows are drawn
            // entirely by the pattern.
            return WzorTabeli.PrintTable();
        }

        internal bool Landscape
        {
            get
            {
                // Without a pattern there is no width to compare, so the page stays portrait.
                if (WzorTabeli == null)
                    return false;

                // Printable width is the paper width minus the left and right margins. For
                // example, 827 - 50 - 50 = 727, so a pattern with TableWidth 900 needs landscape,
                // while one of 700 fits in portrait.
                if ((float)KRookoo.Wydruki.PrintInstruction.parametry.ustawieniaStrony.PaperSize.Width - KRookoo.Wydruki.PrintInstruction.parametry.ustawieniaStrony.Margins.Left -
                    KRookoo.Wydruki.PrintInstruction.parametry.ustawieniaStrony.Margins.Right < WzorTabeli.TableWidth)
                {
                    return true;
                }

                return false;
            }
        }


        #endregion
    }
}
