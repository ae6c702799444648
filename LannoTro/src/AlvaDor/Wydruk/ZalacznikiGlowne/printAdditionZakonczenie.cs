/*
 * Prints the Zakonczenie attachment in a single pass: the page header, a title bar in the Header3
 * style, and then the one stored text value with an equal margin on both sides.
 */
using System.Collections.Generic;
using System.Drawing;
using KRookoo.Wydruki;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
    class printAdditionZakonczenie
    {

        static Font czcionkaSmall = new Font("Arial", 8, FontStyle.Italic);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Always returns true: the text is printed in one piece with no check against the bottom
        /// of the print area, so it never asks for a continuation page.
        /// </summary>
        internal static bool Print(long TRE_ID)
        {
            LannoTro.Wydruki.SP2ParametryDrukuClass.PrintHeader();

            //nagłówek
            LannoTro.Wydruki.SP2ParametryDrukuClass parametry = (LannoTro.Wydruki.SP2ParametryDrukuClass)PrintInstruction.parametry;
            PrintInstruction.PrintTextParameter ptp = new PrintInstruction.PrintTextParameter();
            ptp.font = parametry.style.Header3.font;
            ptp.format.Alignment = parametry.style.Header3.wyrownanie;
            ptp.format.LineAlignment = StringAlignment.Center;
            ptp.color = parametry.style.Header3.fontColor;
            ptp.text = Program.Lang.ReadString("ControlZakonczenie", "ControlZakonczenie", "ControlZakonczenie");
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                ptp, PrintInstruction.BorderTyp.Normal, parametry.style.Header3.backgroundColor);
            PrintInstruction.CursorY += 10;

            // Loaded fresh on every call, since this printer keeps no state between calls.
            Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(
                LannoTro.DastawcyDanych.Protocol.ZalcznikiType.Zakonczenie, -1);

            PrintInstruction.PrintTextParameter ptp1 = new PrintInstruction.PrintTextParameter();
            ptp1.font = czcionkaMidle;
            // The indexer throws KeyNotFoundException if the attachment has no "textBoxValue"
            // entry.
            ptp1.text = dane["textBoxValue"];
            // The width shrinks by 20 units and X shifts by 10, which leaves a 10-unit margin on
            // each side.
            ptp1.width_pix = PrintInstruction.obszarZadruku.Width - KRookooTools.ConvertToPixelXf(20);

            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + KRookooTools.ConvertToPixelXf(10),
                PrintInstruction.CursorY, ptp1, PrintInstruction.BorderTyp.Empty);

            return true;
        }

    }
}
