/*
 * Prints the BasicData attachment as a fixed sequence of eighteen label/value items that can be
 * split across pages. Print loads the attachment dictionary once per TRE_ID and prints the section
 * title, then walks the items starting at startItem. When an item does not fit above the bottom of
 * the print area, nothing of it is drawn and Print returns false. startItem then still holds that
 * item's index, so the next call, on a fresh page, resumes there without repeating the title.
 * Reset clears this carried state so the next call starts again from the title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using KRookoo.Wydruki;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
    /// <summary>
    /// All members are static, so only one BasicData printout can be in progress at a time; its
    /// progress lives in dane, currentTRE_ID and startItem.
    /// </summary>
    class printAdditionBasicData
    {
        /// <summary>
        /// Shared fonts: small italic for the info line under a label, medium for values, big for
        /// labels and headings.
        /// </summary>
        static Font czcionkaSmall = new Font("Arial", 8, FontStyle.Italic);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Attachment data keyed by control name; it is null until the first Print call after
        /// Reset, and being null is what makes Print draw the title and load the data.
        /// </summary>
        static Dictionary<string, string> dane = null;
        /// <summary>
        /// long.MinValue after Reset, so any real TRE_ID differs from it and forces a reload.
        /// </summary>
        static long currentTRE_ID = long.MinValue;

        /// <summary>
        /// Index (0 to 17) of the first item not yet printed; Print advances it after each drawn
        /// item, so a page break resumes at the item that did not fit.
        /// </summary>
        static int startItem = 0;

        /// <summary>
        /// After this the next Print call prints the title and reloads the data, even for the same
        /// TRE_ID.
        /// </summary>
        internal static void Reset()
        {
            currentTRE_ID = long.MinValue;
            if (dane != null)
                dane.Clear();
            dane = null;
            startItem = 0;
        }

        /// <summary>
        /// Missing keys yield an empty string instead of throwing, and PrintLabelAndValue shows
        /// that as "---"; dane must already be loaded, which Print guarantees before calling it.
        /// </summary>
        static string GetData(string key)
        {
            if (dane.ContainsKey(key))
                return dane[key];
            else
                return "";
        }

        /// <summary>
        /// Shortcut for an item without the small italic info line.
        /// </summary>
        static bool PrintLabelAndValue(int poziom, string labelText, string valueText)
        {
            return PrintLabelAndValue(poziom, labelText, null, valueText);
        }

        /// <summary>
        /// Prints a label, an optional info line and a value as one block, or prints nothing and
        /// returns false, leaving CursorY unchanged. poziom sets the indent: label and info start
        /// poziom times ConvertToPixelX(10) from the left edge, and the value starts one step
        /// further in. With poziom 1 the label is one step in and the value two steps in.
        /// </summary>
        static bool PrintLabelAndValue(int poziom, string labelText, string infoText, string valueText)
        {
            int margin = (poziom * KRookooTools.ConvertToPixelX(10));

            // Empty or missing values are printed as a dash placeholder so the field is still
            // visible on paper.
            if (String.IsNullOrEmpty(valueText))
                valueText = "---";

            PrintInstruction.PrintTextParameter ptpL = new PrintInstruction.PrintTextParameter();
            ptpL.font = czcionkaBig;
            ptpL.text = labelText;
            ptpL.width_pix = PrintInstruction.obszarZadruku.Width - margin;
            PrintInstruction.PrintTextParameter ptpI = new PrintInstruction.PrintTextParameter();
            ptpI.font = czcionkaSmall;
            ptpI.text = infoText;
            ptpI.width_pix = PrintInstruction.obszarZadruku.Width - margin;
            PrintInstruction.PrintTextParameter ptpV = new PrintInstruction.PrintTextParameter();
            ptpV.font = czcionkaMidle;
            ptpV.text = valueText;
            // The value column is one indent step narrower because it starts one step further
            // right.
            ptpV.width_pix = PrintInstruction.obszarZadruku.Width - margin - KRookooTools.ConvertToPixelX(10);
            // The heights of all parts are summed first, without drawing, so a block is never
            // split across a page break.
            float lwys = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left + margin, ptpL, PrintInstruction.BorderTyp.Empty);
            if (!String.IsNullOrEmpty(infoText))
            {
                lwys = lwys +
                PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left + margin, ptpI, PrintInstruction.BorderTyp.Empty);
            }
            lwys = lwys +
                PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left + margin + KRookooTools.ConvertToPixelX(10), ptpV
                 , PrintInstruction.BorderTyp.Empty);

            // The comparison is strict, so a block that would end exactly on the bottom edge
            // counts as not fitting.
            if (PrintInstruction.CursorY + lwys < PrintInstruction.obszarZadruku.Bottom)
            {
                // Each PrintText returns the Y below what it drew, which becomes the top of the
                // next part.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left + margin, PrintInstruction.CursorY, ptpL, PrintInstruction.BorderTyp.Empty);
                if (!String.IsNullOrEmpty(infoText))
                {
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left + margin, PrintInstruction.CursorY, ptpI, PrintInstruction.BorderTyp.Empty);
                }

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left + margin + KRookooTools.ConvertToPixelX(10), PrintInstruction.CursorY
                    , ptpV, PrintInstruction.BorderTyp.Empty);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true once all eighteen items are printed and false when the page is full. The
        /// caller is expected to call again on a new page with the same TRE_ID to continue.
        /// </summary>
        internal static bool Print(long TRE_ID)
        {
            // The page header is printed on every call, including continuation pages.
            LannoTro.Wydruki.SP2ParametryDrukuClass.PrintHeader();

            //nagłówek
            if (dane == null || TRE_ID != currentTRE_ID)
            {
                // Runs only on the first call for a TRE_ID: it draws the title bar in the Header3
                // style, loads the data and restarts at item 0. Continuation calls skip all of
                // this.
                LannoTro.Wydruki.SP2ParametryDrukuClass parametry = (LannoTro.Wydruki.SP2ParametryDrukuClass)PrintInstruction.parametry;
                PrintInstruction.PrintTextParameter ptp = new PrintInstruction.PrintTextParameter();
                ptp.font = parametry.style.Header3.font;
                ptp.format.Alignment = parametry.style.Header3.wyrownanie;
                ptp.format.LineAlignment = StringAlignment.Center;
                ptp.color = parametry.style.Header3.fontColor;
                ptp.text = Program.Lang.ReadString("BasicData", "BasicData", "BasicData");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    ptp, PrintInstruction.BorderTyp.Normal, parametry.style.Header3.backgroundColor);
                PrintInstruction.CursorY += 10;

                dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(LannoTro.DastawcyDanych.Protocol.ZalcznikiType.BasicData, -1);
                currentTRE_ID = TRE_ID;
                startItem = 0;
            }

            // Items 0-13 are label/value blocks at indent level 0 or 1, 14 and 15 are plain
            // headings, 16 is a checkbox, and 17 is a checkbox followed by a text value. Any item
            // that does not fit returns false before startItem moves past it.
            for (int loop = startItem; loop <= 17; loop++)
            {
                switch (loop)
                {
                    case 0:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label1", "label1"), GetData("textBox1")))
                            return false;
                        break;
                    case 1:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label2", "label2"), GetData("textBox2")))
                            return false;
                        break;
                    case 2:
                        // Level 1 indents these items one step under item 1.
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_1", "label2_1"), GetData("textBox2_1")))
                            return false;
                        break;
                    case 3:
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_2", "label2_2"), GetData("textBox2_2")))
                            return false;
                        break;
                    case 4:
                        // Items with a second ReadString call also print the small italic info
                        // line between label and value.
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_3", "label2_3"), Program.Lang.ReadString("BasicData", "label2_3a", "label2_3a"), GetData("textBox2_3")))
                            return false;
                        break;
                    case 5:
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_4", "label2_4"), GetData("textBox2_4")))
                            return false;
                        break;
                    case 6:
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_5", "label2_5"), GetData("textBox2_5")))
                            return false;
                        break;
                    case 7:
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_6", "label2_6"), Program.Lang.ReadString("BasicData", "label2_6a", "label2_6a"), GetData("textBox2_6")))
                            return false;
                        break;
                    case 8:
                        if (!PrintLabelAndValue(1, Program.Lang.ReadString("BasicData", "label2_7", "label2_7"), GetData("textBox2_7")))
                            return false;
                        break;
                    case 9:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label3", "label3"), GetData("textBox3")))
                            return false;
                        break;
                    case 10:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label4", "label4"), Program.Lang.ReadString("BasicData", "label4a", "label4a"), GetData("textBox4")))
                            return false;
                        break;
                    case 11:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label5", "label5"), Program.Lang.ReadString("BasicData", "label5a", "label5a"), GetData("textBox5")))
                            return false;
                        break;
                    case 12:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label6", "label6"), Program.Lang.ReadString("BasicData", "label6a", "label6a"), GetData("textBox6")))
                            return false;
                        break;
                    case 13:
                        if (!PrintLabelAndValue(0, Program.Lang.ReadString("BasicData", "label7", "label7"), GetData("textBox7")))
                            return false;
                        break;
                    case 14:
                        {
                            // Headings are measured and printed at the left edge with no value;
                            // they still stop the loop if they would cross the bottom.
                            PrintInstruction.PrintTextParameter ptpX = new PrintInstruction.PrintTextParameter();
                            ptpX.font = czcionkaBig;

                            ptpX.text = Program.Lang.ReadString("BasicData", "label8", "label8");
                            if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left, ptpX, PrintInstruction.BorderTyp.Empty) < PrintInstruction.obszarZadruku.Bottom)
                                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, ptpX, PrintInstruction.BorderTyp.Empty);
                            else
                                return false;
                        }
                        break;
                    case 15:
                        {
                            PrintInstruction.PrintTextParameter ptpX = new PrintInstruction.PrintTextParameter();
                            ptpX.font = czcionkaBig;

                            ptpX.text = Program.Lang.ReadString("BasicData", "label9", "label9");
                            if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left, ptpX, PrintInstruction.BorderTyp.Empty) < PrintInstruction.obszarZadruku.Bottom)
                                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, ptpX, PrintInstruction.BorderTyp.Empty);
                            else
                                return false;
                        }
                        break;
                    case 16:
                        {
                            PrintInstruction.PrintTextParameter ptpX = new PrintInstruction.PrintTextParameter();
                            ptpX.font = czcionkaBig;

                            ptpX.text = Program.Lang.ReadString("BasicData", "label10", "label10");
                            // The box is ticked only when the stored string equals
                            // bool.TrueString; a missing key gives an empty string and an unticked
                            // box.
                            if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left, ptpX, PrintInstruction.BorderTyp.Empty) < PrintInstruction.obszarZadruku.Bottom)
                                PrintInstruction.CursorY = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, ptpX, GetData("label10") == bool.TrueString);
                            else
                                return false;
                        }
                        break;
                    case 17:
                        {
                            PrintInstruction.PrintTextParameter ptpX1 = new PrintInstruction.PrintTextParameter();
                            ptpX1.font = czcionkaBig;
                            ptpX1.text = Program.Lang.ReadString("BasicData", "label11", "label11");

                            PrintInstruction.PrintTextParameter ptpX2 = new PrintInstruction.PrintTextParameter();
                            ptpX2.font = czcionkaMidle;
                            ptpX2.text = GetData("textBox11");
                            if (String.IsNullOrEmpty(ptpX2.text))
                                ptpX2.text = "---";

                            // The checkbox line and the text below it are measured together so
                            // they stay on the same page; the text is indented one step under the
                            // checkbox.
                            float lwys = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left, ptpX1, PrintInstruction.BorderTyp.Empty);
                            lwys = lwys + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.Left, ptpX2, PrintInstruction.BorderTyp.Empty);

                            if (PrintInstruction.CursorY + lwys < PrintInstruction.obszarZadruku.Bottom)
                            {
                                PrintInstruction.CursorY = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, ptpX1, GetData("label10") == bool.TrueString);
                                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left + KRookooTools.ConvertToPixelX(10), PrintInstruction.CursorY, ptpX2, PrintInstruction.BorderTyp.Empty);
                            }
                            else
                                return false;
                        }
                        break;
                }

                // A 5-unit gap follows every printed item; it is not part of an item's own fit
                // check, but the next item's check starts below it.
                PrintInstruction.CursorY += 5;

                // Advancing only after the item is drawn is what makes a false return resume at
                // the unprinted item.
                startItem = loop + 1;
            }

            // After this startItem stays at 18, so calling Print again for the same TRE_ID prints
            // only the page header and returns true.
            return true;
        }


    }
}
