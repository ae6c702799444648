/*
 * Prints table R12 on top of the base layout, with a closing section of eight lines before the
 * base signature block. It holds seven localized lines, the first carrying a count read from the
 * stored form data, followed by the closing remark.
 */
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruk.WzorceTabel
{
    class WzorTableR12 : WzorTabelBase
    {
        internal WzorTableR12(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.TableR12)
        {
        }
        internal override void PrintWstep()
        {
            base.PrintWstep();
        }

        /// <summary>
        /// In the measuring pass, returns false as soon as the accumulated Y passes the bottom of
        /// the print area. All eight lines must fit, and then the base checks the signatures below
        /// them.
        /// </summary>
        protected override bool PrintSignatures(bool calculate, float StartYTocalculate)
        {
            
            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            label.format.Alignment = System.Drawing.StringAlignment.Near;
            label.format.LineAlignment = System.Drawing.StringAlignment.Near;
            label.color = stylWstepu.fontColor;
            float wymaganaWysokosc = PrintInstruction.CursorY + 10;
            for (int i = 1; i <= 8; i++)
            {
                label.text = Program.interfaceLang.ReadString("tableR12Form", "line" + i.ToString(), "line" + i.ToString());
                if (i == 1)
                {
                    decimal ilosc = 1;
                    // Appends the stored numericUpDownIloscKorkow value when it parses as a
                    // decimal; for example, "3" puts 3 after the line1 text. Anything else appends
                    // "---".
                    if (decimal.TryParse(Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "numericUpDownIloscKorkow"), out ilosc))
                        label.text += ilosc.ToString();
                    else
                        label.text += "---";
                }

                if (i == 1 || i == 5)
                    label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Bold);
                else
                    label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);

                // The eighth line prints labelZakonczenie, a space and the stored
                // textBoxZakonczenie value in place of the line8 text.
                if (i == 8)
                    label.text = Program.interfaceLang.ReadString("tableR12Form", "labelZakonczenie", "labelZakonczenie") + " " +
                        Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZakonczenie");

                // Each line costs a 10 unit gap plus its height. The drawing pass adds the same
                // gap before printing, so both passes agree.
                if (calculate)
                {
                    wymaganaWysokosc += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, label) + 10;
                    if ((PrintInstruction.obszarZadruku.Bottom) < wymaganaWysokosc)
                        return false;
                }
                else
                {
                    PrintInstruction.CursorY += 10;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
                }

            }

            
            // A final 10 unit gap. In the measuring pass, the resulting Y is handed to the base
            // for the signature check.
            if (calculate)
                wymaganaWysokosc += 10;
            else
                PrintInstruction.CursorY += 10;           

            return base.PrintSignatures(calculate, wymaganaWysokosc);
        }
    }
}
