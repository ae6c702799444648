using System.Collections.Generic;
using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Prints the attachments a standard requires for a room (Pomieszczenie.zalacznikiZNormy), one
    /// line each, under a small heading; a list longer than the page goes on on the next page.
    /// </summary>
    static class printZalacznikiZNormy
    {
        /// <summary>
        /// The attachment the next call starts with.
        /// </summary>
        private static int nastepny = 0;

        /// <summary>
        /// The next list is printed from its start, with its heading.
        /// </summary>
        internal static void Reset()
        {
            nastepny = 0;
        }

        /// <summary>
        /// Prints the attachments from where the last call stopped; false when the page is full
        /// before the last one. An empty list prints nothing.
        /// </summary>
        internal static bool Print(List<object> zalaczniki)
        {
            if (zalaczniki == null || nastepny >= zalaczniki.Count) return true;

            TableStylSetting styl = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.NoTableTyp);
            PrintInstruction.PrintTextParameter linia = new PrintInstruction.PrintTextParameter();
            linia.color = styl.KolorPomiarowTextOK;
            linia.format.Alignment = StringAlignment.Near;
            linia.format.LineAlignment = StringAlignment.Center;
            linia.width_pix = PrintInstruction.obszarZadruku.Width;

            if (nastepny == 0)
            {
                linia.font = new Font(styl.CzcionkaPomiarow, FontStyle.Bold);
                linia.text = PrintInstruction.printLang.ReadString("Print", "zalacznikiZNormy", "zalacznikiZNormy");
                if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, linia) > PrintInstruction.obszarZadruku.Bottom) return false;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, linia);
            }

            linia.font = styl.CzcionkaPomiarow;
            for (; nastepny < zalaczniki.Count; nastepny++)
            {
                linia.text = (nastepny + 1).ToString() + ". " + zalaczniki[nastepny].ToString();
                if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, linia) > PrintInstruction.obszarZadruku.Bottom) return false;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, linia);
            }
            PrintInstruction.CursorY += 10;
            return true;
        }
    }
}
