/*
 * Prints table R05 on top of the base table layout and adds a closing remark ahead of the base
 * signature block. The remark is the localized labelTheEnd text from the tableR05Form section,
 * with the stored textBoxTheEnd value on the next line.
 */
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using System.Drawing;

namespace LannoTro.Wydruk.WzorceTabel
{
    class WzorTableR05 : WzorTabelBase
    {
        internal WzorTableR05(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.TableR05)
        {
        }
        internal override void PrintWstep()
        {
            base.PrintWstep();
        }

        /// <summary>
        /// Measuring pass: CursorY + 10 + remark height + 10 must stay within the bottom of the
        /// print area, or false is returned; that Y then goes to the base signature check. Drawing
        /// pass: prints the remark between two 10 unit gaps and lets the base print.
        /// </summary>
        protected override bool PrintSignatures(bool calculate, float StartYTocalculate)
        {
            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            label.format.Alignment = System.Drawing.StringAlignment.Near;
            label.format.LineAlignment = System.Drawing.StringAlignment.Near;
            label.color = stylWstepu.fontColor;
            label.text = Program.interfaceLang.ReadString("tableR05Form", "labelTheEnd", "labelTheEnd") + "\n" + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTheEnd");
            float newblocWzadnaczaSize = 0;
            if (calculate)
            {
                newblocWzadnaczaSize = PrintInstruction.CursorY + 10;
                newblocWzadnaczaSize += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, label);
                newblocWzadnaczaSize += 10;
                if ((PrintInstruction.obszarZadruku.Bottom) < newblocWzadnaczaSize)
                {
                    return false;
                }
            }
            else
            {
                PrintInstruction.CursorY += 10;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
                PrintInstruction.CursorY += 10;
            }         

            return base.PrintSignatures(calculate, newblocWzadnaczaSize);
        }
        
    }
}
