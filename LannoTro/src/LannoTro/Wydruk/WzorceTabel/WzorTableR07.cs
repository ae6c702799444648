/*
 * Prints table R07 on top of the base table layout, with a closing section of ten localized lines
 * and a remark printed before the base signature block. A static stage, reset by PrintWstep,
 * records whether that section has been drawn. This lets the section and the signatures land on
 * separate pages when PrintSignatures is called again.
 */
using LannoTro.DastawcyDanych.Protocol;
using KRookoo.Wydruki;

namespace LannoTro.Wydruk.WzorceTabel
{
    class WzorTableR07 : WzorTabelBase
    {
        /// <summary>
        /// 0 while the notes section is still to be printed, and 1 once it has been drawn and only
        /// the base signatures remain. Because it is static, every R07 instance shares it.
        /// </summary>
        private static int signatureEtap = 0;

        internal WzorTableR07(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.TableR07)
        {
        }
        
        internal override void PrintWstep()
        {
            base.PrintWstep();
            signatureEtap = 0;
        }

        /// <summary>
        /// At stage 0 the measuring pass only checks that the notes and remark fit. The signature
        /// block is checked on its own once stage 1 is reached.
        /// </summary>
        protected override bool PrintSignatures(bool calculate, float StartYTocalculate)
        {
            float wymaganaWysokosc = PrintInstruction.CursorY + 10;
            //czesc uwag i pozostale informacje
            if (signatureEtap == 0)
            {
                PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
                label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
                label.format.Alignment = System.Drawing.StringAlignment.Near;
                label.format.LineAlignment = System.Drawing.StringAlignment.Near;
                label.color = stylWstepu.fontColor;
                for (int i = 1; i <= 10; i++)
                {
                    label.text = Program.interfaceLang.ReadString("tableR07Form", "line" + i.ToString(), "line" + i.ToString());
                    if (i == 1 || i == 5)
                        label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Bold);
                    else
                        label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);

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

                if (calculate)
                    wymaganaWysokosc += 10;
                else
                    PrintInstruction.CursorY += 10;
                label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
                // The closing remark is labelTheEnd, then the stored textBoxTheEnd value on the
                // next line.
                label.text = Program.interfaceLang.ReadString("tableR07Form", "labelTheEnd", "labelTheEnd") + "\n" + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTheEnd");
                if (calculate)
                {
                    wymaganaWysokosc += 10;
                    wymaganaWysokosc += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, label);
                    wymaganaWysokosc += 10;
                    if ((PrintInstruction.obszarZadruku.Bottom) < wymaganaWysokosc)
                        return false;
                    else
                        return true;
                }
                else
                {
                    PrintInstruction.CursorY += 10;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
                    PrintInstruction.CursorY += 10;
                }
                // The stage is set only after drawing, so a failed measure leaves the notes to be
                // tried again on the next page.
                signatureEtap = 1;
            }
            //sama sekcja podpisywania
            if (signatureEtap == 1)
            {
                // Checks that the base signatures fit at the current cursor. When drawing, they
                // are printed only if they fit; otherwise false is returned, and a later call at
                // stage 1 prints just the signatures.
                bool retval = base.PrintSignatures(true, PrintInstruction.CursorY);
                if (calculate)
                    return retval;
                else
                    return (retval && base.PrintSignatures(false, PrintInstruction.CursorY));
            }

            return true;
        }
    }
}
