/*
 * Prints table R08 on top of the base layout with two additions. One is a closing remark before
 * the base signature block: the localized labelZakonczenie, a space and the stored
 * textBoxZakonczenie value. The other is a header row that numbers the printed columns. Both
 * overridden methods have a measuring pass and a drawing pass, chosen by their flag.
 */
using System;
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruk.WzorceTabel
{
    class WzorTableR08 : WzorTabelBase
    {
        internal WzorTableR08(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.TableR08)
        {
        }

        internal override void PrintWstep()
        {
            base.PrintWstep();
        }

        /// <summary>
        /// In the measuring pass, returns false when the remark would pass the bottom of the print
        /// area. Otherwise the base decides whether the signatures fit.
        /// </summary>
        protected override bool PrintSignatures(bool calculate, float StartYTocalculate)
        {

            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            label.format.Alignment = System.Drawing.StringAlignment.Near;
            label.format.LineAlignment = System.Drawing.StringAlignment.Near;
            label.color = stylWstepu.fontColor;
            label.text = Program.interfaceLang.ReadString("tableR08Form", "labelZakonczenie", "labelZakonczenie") + " " +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZakonczenie");
            // Starts from the cursor plus the 10 unit gap before the remark.
            float wymaganaWysokosc = PrintInstruction.CursorY + 10;

            if (calculate)
            {
                // The fit check uses CursorY + 10 + remark height + 10. For example, 800 + 10 + 30
                // + 10 = 850 fits only if Bottom is at least 850.
                wymaganaWysokosc += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, label) + 10;
                if ((PrintInstruction.obszarZadruku.Bottom) < wymaganaWysokosc)
                    return false;
            }
            else
            {
                PrintInstruction.CursorY += 10;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
            }

            // Adds another 10, so in the measuring pass the Y handed to the base is CursorY +
            // remark height + 30.
            if (calculate)
                wymaganaWysokosc += 10;
            else
                PrintInstruction.CursorY += 10;


            // In the drawing pass, wymaganaWysokosc still holds CursorY + 10 as it was before the
            // remark was printed.
            return base.PrintSignatures(calculate, wymaganaWysokosc);
        }

        /// <summary>
        /// Draws a header row numbering only the columns whose print flag is set. Flags true,
        /// false, true give "1" and "2" over the first and third columns.
        /// </summary>
        protected override void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            System.Drawing.StringFormat headerFormat = new System.Drawing.StringFormat();
            headerFormat.Alignment = System.Drawing.StringAlignment.Center;
            headerFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            headerFormat.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
            headerFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
            float X_tableStart = PrintInstruction.obszarZadruku.X;

            // In the measuring pass, the height starts at 0 and grows to the tallest number
            // measured in its column width. The drawing pass then uses whatever height it is
            // given.
            if (!print)
                wymaganaWysokosc = 0;
            Int32 iloscKolumnDoPominiecia = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    iloscKolumnDoPominiecia++;
                    if (print)
                    {
                        PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
                        label.font = styleTabeli.CzcionkaNaglowka;
                        label.format = headerFormat;
                        label.text = iloscKolumnDoPominiecia.ToString();
                        label.width_pix = listaKolumn[i].width;
                        label.color = styleTabeli.KolorNaglowkaText;
                        // Each cell gets a border and the header background, and X advances by the
                        // column width so the numbers stay aligned with the table columns.
                        PrintInstruction.PrintLabel(X_tableStart, PrintInstruction.CursorY,
                            label, PrintInstruction.BorderTyp.Normal, wymaganaWysokosc, styleTabeli.KolorNagowkaTlo);
                        X_tableStart += listaKolumn[i].width;
                    }
                    else
                    {
                        System.Drawing.SizeF sizeText = PrintInstruction.kartka.Graphics.MeasureString(iloscKolumnDoPominiecia.ToString(), styleTabeli.CzcionkaNaglowka,
                            listaKolumn[i].width, headerFormat);

                        if (wymaganaWysokosc < (sizeText.Height))
                            wymaganaWysokosc = sizeText.Height;
                    }
                }
            }

            // Moves the cursor below the header row, plus half a unit.
            if (print)
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;

        }
    }
}
