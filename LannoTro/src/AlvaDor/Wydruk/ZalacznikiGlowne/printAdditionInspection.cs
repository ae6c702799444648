/*
 * Prints an inspection attachment as a six-column table across pages: each Print call lays out one
 * page, returning false while rows remain and true once the last section is done. The first page
 * loads the data dictionary, and each printed row's key is then removed, so the next call resumes
 * at the first unprinted row. Columns 0 to 2 are merged cells kept in splitCellArray and drawn
 * only when their text changes or the page ends. FillRow measures each row with CalculateFillRow
 * before drawing it. Reset returns to section 1; StartNewAdditionInspection drops the data only on
 * a new tree id.
 */
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
    /// <summary>
    /// All fields and all but one method are static, so one shared table state is carried from one
    /// Print call to the next, and Reset restores the starting state between attachments.
    /// </summary>
    class printAdditionInspection
    {
        static Font czcionkaSmall = new Font("Arial", 8f);
        /// <summary>
        /// The 10-point font is set on the two intro lines and on the boxes of both header rows;
        /// body rows set no font and use whatever a new PrintTextParameter carries.
        /// </summary>
        static Font czcionkaMidle = new Font("Arial", 10f);
        static Font czcionkaBig = new Font("Arial", 12f);

        /// <summary>
        /// Field values for _treeID, keyed by names such as textBox_1_C6_1. Null means nothing is
        /// loaded, and Print then treats the call as the attachment's first page: it prints the
        /// title and the labelled header and loads the dictionary. Each row removes its C6 key once
        /// printed, so the dictionary shrinks as the table advances, and that shrinking is what
        /// lets a later page resume where the last one stopped.
        /// </summary>
        private static Dictionary<string, string> dane = null;
        /// <summary>
        /// Tree whose data Print loads. Int64.MinValue as the start value lets the first
        /// StartNewAdditionInspection with any other id take effect; Reset does not change it.
        /// </summary>
        private static long _treeID = System.Int64.MinValue;

        /// <summary>
        /// Number in column 0 for the current column-1 group. The first page sets it to 1, and
        /// PrintCol1 adds one whenever the column-1 text changes, within a page or across a page
        /// break. Reset puts it at 0, but Print sets 1 before any row is placed.
        /// </summary>
        private static int columnLpValue = 0;

        /// <summary>
        /// Column-1 text of the last group on the previous page, so a page that opens with a
        /// different group still moves the number on. Empty on the first page.
        /// </summary>
        private static string poprzedniTekstKolumny1 = "";

        /// <summary>
        /// Section, 1 to 10, at which the next Print call begins. A section method moves it on only
        /// after every present row of that section has printed, so a page break inside a section
        /// restarts the same section, and its printed rows are skipped because their keys are gone.
        /// After section 10 it holds 11, which no test in Print matches.
        /// </summary>
        private static int startZakladka = 1;

        /// <summary>
        /// One merged cell of columns 0 to 2: the y where it began on this page and its text. The
        /// text is drawn at startY only when the cell closes or the page ends, because until then
        /// its rows, and so its lower edge, are not known.
        /// </summary>
        private struct splitCell
        {
            internal float startY;
            internal string value;
        }
        /// <summary>
        /// Three cells indexed by column 0, 1 and 2. Null before the first page; Print replaces it
        /// with a new array at the top of each page after reading the previous page's column-1 text
        /// from it. Being structs, elements are changed through the array index, as the code does;
        /// a splitCell copied to a local would change only the copy.
        /// </summary>
        private static splitCell[] splitCellArray = null;

        /// <summary>
        /// Six widths in pixels, indexed by column, computed on the first page and kept for later
        /// pages.
        /// </summary>
        private static List<float> szerokosciKolumn;
        /// <summary>
        /// Left x of each column: the print area's left edge plus the widths of all columns before
        /// it.
        /// </summary>
        private static List<float> kolumnLeft;

        /// <summary>
        /// Shared by PrintCol1 and PrintCol2 during one FillRow to report whether a merged cell
        /// closed and where the separator line below it goes.
        /// </summary>
        private class underLineClass
        {
            /// <summary>
            /// Left end of the separator: column 3 by default, column 2 when only the column-2 cell
            /// closed, column 0 when column 1 closed.
            /// </summary>
            internal float X;
            /// <summary>
            /// Lowest bottom seen so far for the row; it starts at the cursor and is only ever
            /// raised, so the cursor never moves up.
            /// </summary>
            internal float Y;
            /// <summary>
            /// Leftmost column whose cell closed in this row, 0 or 2, or -1 when none did; FillRow
            /// uses it to decide which cells restart below the separator.
            /// </summary>
            internal int startColumn;
        }

        /// <summary>
        /// Back to the state before any page: section 1, number 0 and no data, so the next Print
        /// prints the title and loads the data for _treeID again. splitCellArray is left as it is,
        /// because the first-page branch of Print clears it.
        /// </summary>
        internal static void Reset()
        {
            columnLpValue = 0;
            startZakladka = 1;
            if (dane != null)
            {
                dane.Clear();
                dane = null;
            }
        }


        /// <summary>
        /// metoda która ma przygotować wszystko co potrzeba dla nowego dodatku
        /// </summary>
        /// <param name="treeID"></param>
        internal static void StartNewAdditionInspection(Int64 treeID)
        {
            // For the same id nothing happens, so the loaded and partly consumed dictionary stays
            // and printed rows are not printed again. A new id only drops the data; Print's
            // first-page branch then resets the number and merged cells, but startZakladka stays
            // as it was, so returning to section 1 needs Reset.
            if (_treeID != treeID)
            {
                if (dane != null)
                {
                    //zrzucenie starej wartości
                    dane.Clear();
                }
                dane = null;//wyzerowanie przed załadowaniem nowej wartości
                _treeID = treeID;
            }
        }

        /// <summary>
        /// Lays out one page. Every call prints the page header, a numbered row 1 to 6, as many
        /// body rows as fit and then the frame; the call that finds no data loaded also prints the
        /// title, two intro lines and the labelled column header, and loads the data. Returns false
        /// when a row was left for the next page, true when the sections are done.
        /// </summary>
        internal static bool Print()
        {
            // The page header goes on every page, ahead of the table.
            SP2ParametryDrukuClass.PrintHeader();

            PrintInstruction.PrintTextParameter pr;
            //nagłówek
            float szerokoscZaglowka = 0;
            // Offset from the print area's left edge of the next header box; each box moves it
            // right by its column width.
            float daneXPos = 0;
            // Top of the body, right under the numbered row; the frame lines run from here to the
            // final cursor.
            float startY;
            bool ret;
            // No data loaded means this is the attachment's first page.
            if (dane == null)
            {
                SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
                pr = new PrintInstruction.PrintTextParameter();
                pr.font = parametry.style.Header3.font;
                pr.format.Alignment = parametry.style.Header3.wyrownanie;
                pr.format.LineAlignment = System.Drawing.StringAlignment.Center;
                pr.color = parametry.style.Header3.fontColor;
                pr.text = Program.Lang.ReadString("AdditionInspection", "AdditionInspection", "AdditionInspection");

                // The returned value becomes the cursor, so it is taken as the y just below the
                // title; 10 is then added as a gap before the intro lines.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Normal, parametry.style.Header3.backgroundColor);

                PrintInstruction.CursorY += 10f;
                // Loaded after the title is drawn and only while dane is null, so later pages keep
                // using the same, partly consumed dictionary.
                dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Inspection, _treeID);

                pr = new PrintInstruction.PrintTextParameter();
                pr.font = czcionkaMidle;
                pr.text = Program.Lang.ReadString("AdditionInspection", "tekst1", "tekst1");
                // PrintLabel's result is added to the cursor, so it is a height, whereas
                // PrintText's result above replaced the cursor.
                PrintInstruction.CursorY += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Empty);
                pr.text = Program.Lang.ReadString("AdditionInspection", "tekst2", "tekst2");
                PrintInstruction.CursorY += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Empty);

                szerokosciKolumn = new List<float>();
                // Column 0 gets ConvertToPixelX(10); the remaining width is split 20, 30, 10, 20
                // and 20 percent, which adds back up to the full print width. Example: a 700-pixel
                // area with a 40-pixel column 0 leaves 660, giving 132, 198, 66, 132 and 132.
                szerokosciKolumn.Add(KRookooTools.ConvertToPixelX(10));
                szerokosciKolumn.Add((PrintInstruction.obszarZadruku.Width - szerokosciKolumn[0]) * 0.2f);
                szerokosciKolumn.Add((PrintInstruction.obszarZadruku.Width - szerokosciKolumn[0]) * 0.3f);
                szerokosciKolumn.Add((PrintInstruction.obszarZadruku.Width - szerokosciKolumn[0]) * 0.1f);
                szerokosciKolumn.Add((PrintInstruction.obszarZadruku.Width - szerokosciKolumn[0]) * 0.2f);
                szerokosciKolumn.Add((PrintInstruction.obszarZadruku.Width - szerokosciKolumn[0]) * 0.2f);

                kolumnLeft = new List<float>();
                kolumnLeft.Add(PrintInstruction.obszarZadruku.X);
                // With those widths the left edges are X, X+40, X+172, X+370, X+436 and X+568, and
                // column 5 ends at X+700, the area's right edge, where Print draws the last frame
                // line.
                for (int i = 1; i < szerokosciKolumn.Count; i++)
                {
                    kolumnLeft.Add(kolumnLeft[i - 1] + szerokosciKolumn[i - 1]);
                }

                // pr still holds the intro lines' parameter; only the font and centred alignment
                // are set for the header boxes.
                pr.font = czcionkaMidle;
                pr.format.Alignment = StringAlignment.Center;
                pr.format.LineAlignment = StringAlignment.Center;
                //ustanie wysokości dla wierszka z nazwami pomiarów
                for (int i = 1; i <= 6; i++)
                {
                    pr.text = Program.Lang.ReadString("AdditionInspection", "labelCol" + i, "labelCol" + i);
                    pr.width_pix = szerokosciKolumn[i - 1];
                    // First pass only measures: the tallest of the six label heights, each
                    // measured at its own column width, goes into szerokoscZaglowka and becomes
                    // the height of every box, so the header row has one even lower edge.
                    float aktualnaSzerokosc = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, pr, PrintInstruction.BorderTyp.Normal);
                    if (aktualnaSzerokosc > szerokoscZaglowka)
                    {
                        szerokoscZaglowka = aktualnaSzerokosc;
                    }
                }

                for (int i = 1; i <= 6; i++)
                {
                    pr.text = Program.Lang.ReadString("AdditionInspection", "labelCol" + i, "labelCol" + i);
                    pr.width_pix = szerokosciKolumn[i - 1];
                    // Second pass draws each label in a box of that common height, moving right by
                    // each column's width.
                    PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X + daneXPos, PrintInstruction.CursorY,
                        pr, PrintInstruction.BorderTyp.Normal, szerokoscZaglowka);
                    daneXPos += pr.width_pix;
                }
                // Five extra units separate the labelled header from the numbered row below it.
                PrintInstruction.CursorY += szerokoscZaglowka + 5;
                // Numbering starts at 1. Clearing splitCellArray makes the page set-up below empty
                // poprzedniTekstKolumny1, so the first group does not raise the number.
                columnLpValue = 1;
                splitCellArray = null;
            }

            pr = new PrintInstruction.PrintTextParameter();
            pr.font = czcionkaMidle;
            pr.format.Alignment = StringAlignment.Center;
            pr.format.LineAlignment = StringAlignment.Center;
            // Measured again on every page with the same two passes as the labelled header, so the
            // boxes holding 1 to 6 share one height.
            szerokoscZaglowka = 0;
            for (int i = 1; i <= 6; i++)
            {
                pr.text = i.ToString();
                pr.width_pix = szerokosciKolumn[i - 1];
                float aktualnaSzerokosc = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, pr, PrintInstruction.BorderTyp.Normal);
                if (aktualnaSzerokosc > szerokoscZaglowka)
                {
                    szerokoscZaglowka = aktualnaSzerokosc;
                }
            }

            daneXPos = 0;
            for (int i = 1; i <= 6; i++)
            {
                pr.text = i.ToString();
                pr.width_pix = szerokosciKolumn[i - 1];
                PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X + daneXPos, PrintInstruction.CursorY,
                    pr, PrintInstruction.BorderTyp.Normal, szerokoscZaglowka);
                daneXPos += pr.width_pix;
            }
            // No gap here: the body and its frame start right below the numbered row.
            PrintInstruction.CursorY += szerokoscZaglowka;



            startY = PrintInstruction.CursorY;

            // splitCellArray still holds the previous page's cells at this point, and is replaced
            // just below.
            if (splitCellArray == null)
            {
                poprzedniTekstKolumny1 = "";
            }
            else if (!String.IsNullOrEmpty(splitCellArray[1].value))
            {
                // A page that placed no row leaves its column-1 text empty, so the older text is
                // kept and PrintCol1 still compares against the last group actually printed.
                poprzedniTekstKolumny1 = splitCellArray[1].value;
            }
            // Every page opens fresh merged cells at the top of its body: column 0 already carries
            // the current number, columns 1 and 2 stay empty until the first row on the page fills
            // them.
            splitCellArray = new splitCell[3];
            splitCellArray[0] = new splitCell();
            splitCellArray[0].startY = PrintInstruction.CursorY;
            splitCellArray[0].value = columnLpValue.ToString();
            splitCellArray[1] = new splitCell();
            splitCellArray[1].startY = PrintInstruction.CursorY;
            splitCellArray[1].value = "";
            splitCellArray[2] = new splitCell();
            splitCellArray[2].startY = PrintInstruction.CursorY;
            splitCellArray[2].value = "";


            // The tests are separate ifs, not else-ifs: a section that finishes moves
            // startZakladka on, and the next test then runs the following section on the same
            // page. A section that runs out of room leaves startZakladka as it was, every later
            // test fails, and the call ends with false.
            ret = true;
            if (startZakladka == 1)
            {
                if (!Zakladka1())
                {
                    ret = false;
                }
            }

            if (startZakladka == 2)
            {
                if (!Zakladka2())
                {
                    ret = false;
                }
            }
            if (startZakladka == 3)
            {
                if (!Zakladka3())
                {
                    ret = false;
                }
            }
            if (startZakladka == 4)
            {
                if (!Zakladka4())
                {
                    ret = false;
                }
            }
            if (startZakladka == 5)
            {
                if (!Zakladka5())
                {
                    ret = false;
                }
            }
            if (startZakladka == 6)
            {
                if (!Zakladka6())
                {
                    ret = false;
                }
            }
            if (startZakladka == 7)
            {
                if (!Zakladka7())
                {
                    ret = false;
                }
            }
            if (startZakladka == 8)
            {
                if (!Zakladka8())
                {
                    ret = false;
                }
            }
            if (startZakladka == 9)
            {
                if (!Zakladka9())
                {
                    ret = false;
                }
            }
            if (startZakladka == 10)
            {
                if (!Zakladka10())
                {
                    ret = false;
                }
            }

            //w przypadku przejścia na następną strone należy zakończyć
            pr = new PrintInstruction.PrintTextParameter();
            pr.format.Alignment = StringAlignment.Center;
            pr.format.LineAlignment = StringAlignment.Center;
            // Cells still open at the end of the page are drawn here, because PrintCol1 and
            // PrintCol2 draw a cell only when a later row changes it. Each goes at its own startY,
            // and a group broken by the page is opened again on the next page, so its text and
            // number show on both.
            pr.text = splitCellArray[1].value;
            pr.width_pix = szerokosciKolumn[1];
            PrintInstruction.PrintText(
                kolumnLeft[1],
                splitCellArray[1].startY,
                pr, PrintInstruction.BorderTyp.Empty);

            pr.text = splitCellArray[0].value;
            pr.format.Alignment = StringAlignment.Center;
            pr.format.LineAlignment = StringAlignment.Center;
            pr.width_pix = szerokosciKolumn[0];
            PrintInstruction.PrintText(
                kolumnLeft[0],
                splitCellArray[0].startY,
                pr, PrintInstruction.BorderTyp.Empty);

            // Column 2 gets a fresh parameter with default alignment, as in PrintCol2, while
            // columns 0 and 1 above are centred as in PrintCol1.
            pr = new PrintInstruction.PrintTextParameter();
            pr.text = splitCellArray[2].value;
            pr.width_pix = szerokosciKolumn[2];
            PrintInstruction.PrintText(
                kolumnLeft[2],
                splitCellArray[2].startY,
                pr, PrintInstruction.BorderTyp.Empty);

            //ramka wokół
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, startY, PrintInstruction.CursorY - startY, PrintInstruction.BorderTyp.Normal);
            // Five soft lines mark the inner column edges, between a normal line at each outer
            // edge; the horizontal lines between rows come from FillRow and the bottom edge from
            // the line below.
            for (int i = 1; i < kolumnLeft.Count; i++)
            {
                //kreska pionowa
                PrintInstruction.PrintLineH(kolumnLeft[i], startY, PrintInstruction.CursorY - startY, PrintInstruction.BorderTyp.Soft);
            }
            //pionowy ostatni koniec
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, startY, PrintInstruction.CursorY - startY, PrintInstruction.BorderTyp.Normal);
            // Closes the frame across the full width at the final cursor, whether the page ended
            // through a break or at the end of the table.
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);


            return ret;

        }

        /// <summary>
        /// Keeps the column-2 cell for a row about to be printed. On the first row of a page it
        /// just takes the text; when the text differs from the open cell, that cell is drawn at its
        /// startY, its bottom is folded into startLine.Y, and the new text opens a cell. The new
        /// cell's startY is set later by FillRow, after the separator is placed.
        /// </summary>
        private static void PrintCol2(string text, ref underLineClass startLine)
        {
            // An empty value means no row has yet been placed on this page, so nothing closes and
            // the text simply opens the cell.
            if (String.IsNullOrEmpty(splitCellArray[2].value))
            {
                splitCellArray[2].value = text;
            }
            // Texts are compared, not label keys, so neighbouring rows with equal column-2 text
            // stay in one cell.
            if (splitCellArray[2].value != text)
            {
                //sprawdzenie prawdziwej wysokości pola
                PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
                pr.text = splitCellArray[2].value;
                pr.width_pix = szerokosciKolumn[2];
                // The drawn text's lower edge shows how far the cell reaches; a cell whose text is
                // taller than its rows pushes the separator, and the next row, further down.
                float realY = PrintInstruction.PrintText(
                    kolumnLeft[2],
                    splitCellArray[2].startY,
                    pr, PrintInstruction.BorderTyp.Empty);
                // Left at -1 means PrintCol1 closed nothing for this row, so the separator starts
                // at column 2; otherwise PrintCol1's column 0 stays.
                if (startLine.startColumn == -1)
                {
                    startLine.X = kolumnLeft[2];
                    startLine.startColumn = 2;
                }
                if (startLine.Y < realY)
                {
                    startLine.Y = realY;
                }
                // The new text is stored only; it is drawn when it closes or at the end of the
                // page.
                splitCellArray[2].value = text;
            }
        }
        /// <summary>
        /// True when the column-2 text, starting at the current cursor, would end above the bottom
        /// of the print area. The text is measured whether it opens a new cell or continues the
        /// open one, and the test is strict: ending exactly on the bottom fails.
        /// </summary>
        private static bool PrintCol2_Calcualte(string text)
        {
            PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
            pr.text = text;
            pr.width_pix = szerokosciKolumn[2];
            float realY = PrintInstruction.PrintTextHeight(
                kolumnLeft[2],
                pr, PrintInstruction.BorderTyp.Empty);
            return PrintInstruction.CursorY + realY < PrintInstruction.obszarZadruku.Bottom;
        }
        /// <summary>
        /// Works like PrintCol2 for column 1 but also carries the number in column 0: both cells
        /// close together, the separator starts at column 0, and the number goes up by one for the
        /// new group.
        /// </summary>
        private static void PrintCol1(string text, ref underLineClass startLine)
        {
            if (String.IsNullOrEmpty(splitCellArray[1].value))
            {
                // Example: the previous page ended inside group A, numbered 3. If this page opens
                // with A, the number stays 3 and shows again beside A; if it opens with B, it
                // becomes 4. On the first page poprzedniTekstKolumny1 is empty, so the first group
                // keeps 1.
                if (!String.IsNullOrEmpty(poprzedniTekstKolumny1) && poprzedniTekstKolumny1 != text)
                {
                    columnLpValue++;
                    splitCellArray[0].value = columnLpValue.ToString();
                }
                splitCellArray[1].value = text;
            }

            // Inside a page the number rises only here, when the column-1 text changes. Every row
            // of a section passes the same column-1 label, so each section gets one number as long
            // as neighbouring sections' texts differ.
            if (splitCellArray[1].value != text)
            {
                //sprawdzenie prawdziwej wysokości pola
                PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
                pr.format.Alignment = StringAlignment.Center;
                pr.format.LineAlignment = StringAlignment.Center;
                pr.text = splitCellArray[1].value;
                pr.width_pix = szerokosciKolumn[1];
                float realY = PrintInstruction.PrintText(
                    kolumnLeft[1],
                    splitCellArray[1].startY,
                    pr, PrintInstruction.BorderTyp.Empty);
                //pmianka
                pr.text = splitCellArray[0].value;
                pr.format.Alignment = StringAlignment.Center;
                pr.format.LineAlignment = StringAlignment.Center;
                pr.width_pix = szerokosciKolumn[0];
                // Column 0's startY always equals column 1's, since both are set together at page
                // start and in FillRow when column 1 closes; the lower of the two drawn bottoms
                // sets the separator.
                float realY0 = PrintInstruction.PrintText(
                    kolumnLeft[0],
                    splitCellArray[0].startY,
                    pr, PrintInstruction.BorderTyp.Empty);
                if (startLine.startColumn == -1)
                {
                    startLine.X = kolumnLeft[0];
                    startLine.startColumn = 0;
                }
                if (startLine.Y < realY)
                {
                    startLine.Y = realY;
                }
                if (startLine.Y < realY0)
                {
                    startLine.Y = realY0;
                }
                // The new group's text and number are stored, not drawn; FillRow moves both cells'
                // startY to the separator.
                splitCellArray[1].value = text;
                columnLpValue++;
                splitCellArray[0].value = columnLpValue.ToString();
            }
        }
        /// <summary>
        /// Same test as PrintCol2_Calcualte, for column 1 with its centred format and width.
        /// </summary>
        private static bool PrintCol1_Calculate(string text)
        {
            PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
            pr.format.Alignment = StringAlignment.Center;
            pr.format.LineAlignment = StringAlignment.Center;
            pr.text = text;
            pr.width_pix = szerokosciKolumn[1];
            float realY = PrintInstruction.PrintTextHeight(kolumnLeft[1], pr, PrintInstruction.BorderTyp.Empty);
            return PrintInstruction.CursorY + realY < PrintInstruction.obszarZadruku.Bottom;
        }

        /// <summary>
        /// Prints one body row: col1 and col2 feed the merged cells, col3 to col5 are drawn at the
        /// cursor. When CalculateFillRow says the row does not fit, it returns false before drawing
        /// anything, and the section keeps the row's key for the next page. Afterwards the cursor
        /// is at the lowest bottom of the cells drawn for the row.
        /// </summary>
        private static bool FillRow(string col0, string col1, string col2, string col3, string col4, string col5, bool itIsLastRow = false)
        {
            //proba obliczenia całości bez standardowego rysowania, ewentualnie przejścia na nową stronę
            if (!CalculateFillRow(col0, col1, col2, col3, col4, col5))
            {
                // Returning before PrintCol1 leaves the number and the merged cells untouched, so
                // the same row starts over on the next page.
                return false;
            }

            // The separator starts under column 3 unless a merged cell closes, in which case
            // PrintCol1 or PrintCol2 moves its start left.
            underLineClass underLine = new underLineClass();
            underLine.X = kolumnLeft[3];
            underLine.Y = PrintInstruction.CursorY;
            underLine.startColumn = -1;
            // PrintCol1 must run first: a column-1 change sets startColumn to 0, and PrintCol2
            // then keeps it instead of setting 2.
            PrintCol1(col1, ref underLine);
            PrintCol2(col2, ref underLine);

            //jeżeli zmieniana jest kolumna wywala po lini
            if (underLine.startColumn > -1)
            {
                // The line runs from the closed cell's column to the right edge, under the closed
                // cells and across columns 3 to 5, and this row starts below it.
                PrintInstruction.PrintLineW(underLine.X, underLine.Y, PrintInstruction.obszarZadruku.Right - underLine.X, PrintInstruction.BorderTyp.Soft);
                PrintInstruction.CursorY = underLine.Y;
                // startColumn is 0 or 2 here. With 2 only column 2 restarts at the new cursor;
                // with 0 all three cells do, so columns 0 and 1 stay aligned.
                if (underLine.startColumn < 3)
                {
                    splitCellArray[2].startY = PrintInstruction.CursorY;
                }
                if (underLine.startColumn < 2)
                {
                    splitCellArray[1].startY = PrintInstruction.CursorY;
                }
                if (underLine.startColumn < 1)
                {
                    splitCellArray[0].startY = PrintInstruction.CursorY;
                }
                // Cleared so the test near the end can draw this row's short separator.
                underLine.startColumn = -1;
            }




            // Columns 5, 4 and 3 start at the same cursor; the row's height is the tallest of
            // them, kept in underLine.Y. The open merged cells are not drawn yet, so their text
            // does not count here.
            PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
            pr.text = col5;
            pr.width_pix = szerokosciKolumn[5];
            // PrintText's result is taken as the y below the text, as with the title.
            float realY = PrintInstruction.PrintText(kolumnLeft[5], PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Empty);
            if (underLine.Y < realY)
            {
                underLine.Y = realY;
            }

            pr.text = col4;
            pr.width_pix = szerokosciKolumn[4];
            realY = PrintInstruction.PrintText(kolumnLeft[4], PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Empty);
            if (underLine.Y < realY)
            {
                underLine.Y = realY;
            }


            pr.text = col3;
            pr.width_pix = szerokosciKolumn[3];
            realY = PrintInstruction.PrintText(kolumnLeft[3], PrintInstruction.CursorY, pr, PrintInstruction.BorderTyp.Empty);
            if (underLine.Y < realY)
            {
                underLine.Y = realY;
            }

            // The cursor moves to the row's lower edge before the short separator is drawn there.
            PrintInstruction.CursorY = underLine.Y;
            // A true itIsLastRow leaves out the soft line under columns 3 to 5. The sections pass
            // true on each row whose next row has a different column-2 label key and on each
            // section's last row, where the next row's closing line or the page's bottom frame
            // line is drawn instead.
            if (!itIsLastRow)
            {
                if (underLine.startColumn == -1)
                {
                    PrintInstruction.PrintLineW(kolumnLeft[3], underLine.Y, PrintInstruction.obszarZadruku.Right - kolumnLeft[3], PrintInstruction.BorderTyp.Soft);
                }
            }

            return true;

        }

        /// <summary>
        /// Measures a row without drawing. Columns 1 and 2 are tested from the cursor; columns 3 to
        /// 5 from dolY, the greatest of the cursor and the bottoms of any merged cells this row
        /// closes, because FillRow starts them below those cells.
        /// </summary>
        private static bool CalculateFillRow(string col0, string col1, string col2, string col3, string col4, string col5)
        {
            if (!PrintCol1_Calculate(col1))
            {
                return false;
            }
            if (!PrintCol2_Calcualte(col2))
            {
                return false;
            }

            // Columns 3 to 5 start below any merged cell that this row closes.
            float dolY = PrintInstruction.CursorY;
            PrintInstruction.PrintTextParameter prZamkniete;
            // Same closing test as PrintCol1: an open cell whose text differs from the row's.
            // Column 0's number closes with column 1 and may end lower, so both bottoms count.
            if (!String.IsNullOrEmpty(splitCellArray[1].value) && splitCellArray[1].value != col1)
            {
                prZamkniete = new PrintInstruction.PrintTextParameter();
                prZamkniete.format.Alignment = StringAlignment.Center;
                prZamkniete.format.LineAlignment = StringAlignment.Center;
                prZamkniete.text = splitCellArray[1].value;
                prZamkniete.width_pix = szerokosciKolumn[1];
                // Example: cursor at 900, page bottom at 1000, and an open column-1 cell that
                // began at 850 and measures 80, so dolY becomes 930. A column-5 text 60 high ends
                // at 990 and passes; a column-3 text 75 high ends at 1005 and fails the row.
                dolY = Math.Max(dolY, splitCellArray[1].startY + PrintInstruction.PrintTextHeight(kolumnLeft[1], prZamkniete, PrintInstruction.BorderTyp.Empty));
                prZamkniete.text = splitCellArray[0].value;
                prZamkniete.width_pix = szerokosciKolumn[0];
                dolY = Math.Max(dolY, splitCellArray[0].startY + PrintInstruction.PrintTextHeight(kolumnLeft[0], prZamkniete, PrintInstruction.BorderTyp.Empty));
            }
            // Tested on its own, since a row can close the column-2 cell while column 1 goes on.
            if (!String.IsNullOrEmpty(splitCellArray[2].value) && splitCellArray[2].value != col2)
            {
                prZamkniete = new PrintInstruction.PrintTextParameter();
                prZamkniete.text = splitCellArray[2].value;
                prZamkniete.width_pix = szerokosciKolumn[2];
                dolY = Math.Max(dolY, splitCellArray[2].startY + PrintInstruction.PrintTextHeight(kolumnLeft[2], prZamkniete, PrintInstruction.BorderTyp.Empty));
            }

            PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
            pr.text = col5;
            pr.width_pix = szerokosciKolumn[5];
            float realY = PrintInstruction.PrintTextHeight(kolumnLeft[5], pr, PrintInstruction.BorderTyp.Empty);
            // Ending exactly on the bottom passes here, unlike the strict test for columns 1 and
            // 2.
            if (dolY + realY > PrintInstruction.obszarZadruku.Bottom) return false;

            pr.text = col4;
            pr.width_pix = szerokosciKolumn[4];
            realY = PrintInstruction.PrintTextHeight(kolumnLeft[4], pr, PrintInstruction.BorderTyp.Empty);
            if (dolY + realY > PrintInstruction.obszarZadruku.Bottom) return false;

            pr.text = col3;
            pr.width_pix = szerokosciKolumn[3];
            realY = PrintInstruction.PrintTextHeight(kolumnLeft[3], pr, PrintInstruction.BorderTyp.Empty);
            if (dolY + realY > PrintInstruction.obszarZadruku.Bottom) return false;

            return true;

        }

        /// <summary>
        /// Returns the value for key and removes the key from dane, or an empty string when it is
        /// absent. It is an instance method working on the static dictionary.
        /// </summary>
        private string GetData(string key)
        {
            if (dane.ContainsKey(key))
            {
                string tmp = dane[key];
                dane.Remove(key);
                return tmp;
            }
            return "";
        }

        /// <summary>
        /// Reads without removing, so values read this way stay in dane after the row prints; an
        /// absent key gives an empty string. dane must be loaded, which Print does before any
        /// section runs.
        /// </summary>
        private static string GetDane(string name)
        {
            if (dane.ContainsKey(name))
            {
                return dane[name];
            }
            return "";
        }

        /// <summary>
        /// Section 1, up to 15 rows. A row prints only if its textBox_1_C6_n key exists; that value
        /// goes to column 5, textBox_1_C5_n to column 4 and three label texts to columns 1 to 3.
        /// After a row prints its C6 key is removed, so a call resuming this section after a page
        /// break skips it; a row that does not fit returns false with its key kept.
        /// </summary>
        private static bool Zakladka1()
        {
            // Column-5 values go through GetDane in every section, so a missing key gives a blank.
            if (dane.ContainsKey("textBox_1_C6_1"))
            {
                // Every row here passes label_1_C2_1 for column 1, so the whole section forms one
                // column-1 cell with one number.
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_1", "label_1_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_1", "label_1_C4_1"),
                    GetDane("textBox_1_C5_1"),
                    GetDane("textBox_1_C6_1")))
                {
                    return false;
                }
                // Removed only after the row printed; the C5 key read through GetDane stays in the
                // dictionary.
                dane.Remove("textBox_1_C6_1");
            }
            // Rows 1 to 3 share label_1_C3_1, so column 2 stays one cell over them and only row 3,
            // the last of that group, passes true.
            if (dane.ContainsKey("textBox_1_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_1", "label_1_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_2", "label_1_C4_2"),
                    GetDane("textBox_1_C5_2"),
                    GetDane("textBox_1_C6_2")))
                {
                    return false;
                }
                dane.Remove("textBox_1_C6_2");
            }

            if (dane.ContainsKey("textBox_1_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_1", "label_1_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_3", "label_1_C4_3"),
                    GetDane("textBox_1_C5_3"),
                    GetDane("textBox_1_C6_3"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_3");
            }


            // From row 4 on each row has its own column-2 label, except rows 5 and 6, which share
            // label_1_C3_3; so every row from here but row 5 passes true.
            if (dane.ContainsKey("textBox_1_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_2", "label_1_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_4", "label_1_C4_4"),
                    GetDane("textBox_1_C5_4"),
                    GetDane("textBox_1_C6_4"), true))
                {
                    return false;
                }
                dane.Remove("textBox_1_C6_4");
            }

            if (dane.ContainsKey("textBox_1_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_3", "label_1_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_5", "label_1_C4_5"),
                    GetDane("textBox_1_C5_5"),
                    GetDane("textBox_1_C6_5")))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_5");
            }

            if (dane.ContainsKey("textBox_1_C6_6"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_3", "label_1_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_6", "label_1_C4_6"),
                    GetDane("textBox_1_C5_6"),
                    GetDane("textBox_1_C6_6"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_6");
            }

            if (dane.ContainsKey("textBox_1_C6_7"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_4", "label_1_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_7", "label_1_C4_7"),
                    GetDane("textBox_1_C5_7"),
                    GetDane("textBox_1_C6_7"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_7");
            }

            if (dane.ContainsKey("textBox_1_C6_8"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_5", "label_1_C3_5"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_8", "label_1_C4_8"),
                    GetDane("textBox_1_C5_8"),
                    GetDane("textBox_1_C6_8"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_8");
            }

            if (dane.ContainsKey("textBox_1_C6_9"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_6", "label_1_C3_6"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_9", "label_1_C4_9"),
                    GetDane("textBox_1_C5_9"),
                    GetDane("textBox_1_C6_9"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_9");
            }

            if (dane.ContainsKey("textBox_1_C6_10"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_7", "label_1_C3_7"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_10", "label_1_C4_10"),
                    GetDane("textBox_1_C5_10"),
                    GetDane("textBox_1_C6_10"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_10");
            }

            if (dane.ContainsKey("textBox_1_C6_11"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_8", "label_1_C3_8"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_11", "label_1_C4_11"),
                    GetDane("textBox_1_C5_11"),
                    GetDane("textBox_1_C6_11"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_11");
            }

            if (dane.ContainsKey("textBox_1_C6_12"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_9", "label_1_C3_9"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_12", "label_1_C4_12"),
                    GetDane("textBox_1_C5_12"),
                    GetDane("textBox_1_C6_12"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_12");
            }

            if (dane.ContainsKey("textBox_1_C6_13"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_10", "label_1_C3_10"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_13", "label_1_C4_13"),
                    GetDane("textBox_1_C5_13"),
                    GetDane("textBox_1_C6_13"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_13");
            }

            if (dane.ContainsKey("textBox_1_C6_14"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_11", "label_1_C3_11"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_14", "label_1_C4_14"),
                    GetDane("textBox_1_C5_14"),
                    GetDane("textBox_1_C6_14"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_14");
            }

            if (dane.ContainsKey("textBox_1_C6_15"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C3_12", "label_1_C3_12"),
                    Program.Lang.ReadString("AdditionInspection", "label_1_C4_15", "label_1_C4_15"),
                    GetDane("textBox_1_C5_15"),
                    GetDane("textBox_1_C6_15"), true))
                {
                    return false;
                }

                dane.Remove("textBox_1_C6_15");
            }

            // Reached only when every present row of section 1 has printed; Print's next test then
            // runs section 2 on the same page.
            startZakladka = 2;
            return true;
        }

        /// <summary>
        /// Section 2. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka2()
        {
            // From this section on, the column-5 value is read through the indexer; the
            // ContainsKey test just before makes the key present, so it gives what GetDane would.
            if (dane.ContainsKey("textBox_2_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_1", "label_2_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_1", "label_2_C4_1"),
                    GetDane("textBox_2_C5_1"),
                    dane["textBox_2_C6_1"], true))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_1");
            }

            if (dane.ContainsKey("textBox_2_C6_2"))
            {
                // Rows 2 and 3 share label_2_C3_2, rows 4 and 5 label_2_C3_3, rows 6 to 8
                // label_2_C3_4; row 1 stands alone, and the last row of each group passes true.
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_2", "label_2_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_2", "label_2_C4_2"),
                    GetDane("textBox_2_C5_2"),
                    dane["textBox_2_C6_2"]))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_2");
            }

            if (dane.ContainsKey("textBox_2_C6_3"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_2", "label_2_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_3", "label_2_C4_3"),
                    GetDane("textBox_2_C5_3"),
                    dane["textBox_2_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_3");
            }

            if (dane.ContainsKey("textBox_2_C6_4"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_3", "label_2_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_4", "label_2_C4_4"),
                    GetDane("textBox_2_C5_4"),
                    dane["textBox_2_C6_4"]))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_4");
            }

            if (dane.ContainsKey("textBox_2_C6_5"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_3", "label_2_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_5", "label_2_C4_5"),
                    GetDane("textBox_2_C5_5"),
                    dane["textBox_2_C6_5"], true))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_5");
            }


            if (dane.ContainsKey("textBox_2_C6_6"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_4", "label_2_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_6", "label_2_C4_6"),
                    GetDane("textBox_2_C5_6"),
                    dane["textBox_2_C6_6"]))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_6");
            }

            if (dane.ContainsKey("textBox_2_C6_7"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_4", "label_2_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_7", "label_2_C4_7"),
                    GetDane("textBox_2_C5_7"),
                    dane["textBox_2_C6_7"]))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_7");
            }

            if (dane.ContainsKey("textBox_2_C6_8"))
            {
                if (!FillRow(
                      columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C3_4", "label_2_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_2_C4_8", "label_2_C4_8"),
                    GetDane("textBox_2_C5_8"),
                    dane["textBox_2_C6_8"], true))
                {
                    return false;
                }
                dane.Remove("textBox_2_C6_8");
            }



            // Leaving section 2 lets the cascade in Print go on to section 3 on the same page.
            startZakladka = 3;
            return true;
        }

        /// <summary>
        /// Section 3. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka3()
        {
            // Rows pair up by column-2 label, 1 and 2, 3 and 4, 5 and 6, 7 and 8, and the second
            // of each pair passes true.
            if (dane.ContainsKey("textBox_3_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_1", "label_3_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_1", "label_3_C4_1"),
                    GetDane("textBox_3_C5_1"),
                    dane["textBox_3_C6_1"]))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_1");
            }
            if (dane.ContainsKey("textBox_3_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_1", "label_3_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_2", "label_3_C4_2"),
                     GetDane("textBox_3_C5_2"),
                    dane["textBox_3_C6_2"], true))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_2");

            }
            if (dane.ContainsKey("textBox_3_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_2", "label_3_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_3", "label_3_C4_3"),
                     GetDane("textBox_3_C5_3"),
                    dane["textBox_3_C6_3"]))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_3");
            }

            if (dane.ContainsKey("textBox_3_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_2", "label_3_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_4", "label_3_C4_4"),
                     GetDane("textBox_3_C5_4"),
                    dane["textBox_3_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_4");
            }

            if (dane.ContainsKey("textBox_3_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_3", "label_3_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_5", "label_3_C4_5"),
                     GetDane("textBox_3_C5_5"),
                    dane["textBox_3_C6_5"]))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_5");
            }

            if (dane.ContainsKey("textBox_3_C6_6"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_3", "label_3_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_6", "label_3_C4_6"),
                     GetDane("textBox_3_C5_6"),
                    dane["textBox_3_C6_6"], true))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_6");
            }

            if (dane.ContainsKey("textBox_3_C6_7"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_4", "label_3_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C4_7", "label_3_C4_7"),
                     GetDane("textBox_3_C5_7"),
                    dane["textBox_3_C6_7"]))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_7");
            }

            if (dane.ContainsKey("textBox_3_C6_8"))
            {
                // Row 8 passes empty text for columns 3 and 4 and looks up no C5 key; sharing
                // label_3_C3_4 with row 7, it continues that column-2 cell.
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_3_C3_4", "label_3_C3_4"), "", "",
                     dane["textBox_3_C6_8"], true))
                {
                    return false;
                }
                dane.Remove("textBox_3_C6_8");
            }

            startZakladka = 4;
            return true;
        }

        /// <summary>
        /// Section 4. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka4()
        {
            // Row 1 has its own column-2 label and passes true; rows 2 and 3 share label_4_C3_2;
            // row 4 stands alone.
            if (dane.ContainsKey("textBox_4_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C2_1", "label_4_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C3_1", "label_4_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C4_1", "label_4_C4_1"),
                    GetDane("textBox_4_C5_1"),
                    dane["textBox_4_C6_1"], true))
                {
                    return false;
                }
                dane.Remove("textBox_4_C6_1");
            }

            if (dane.ContainsKey("textBox_4_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C2_1", "label_4_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C3_2", "label_4_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C4_2", "label_4_C4_2"),
                    GetDane("textBox_4_C5_2"),
                    dane["textBox_4_C6_2"]))
                {
                    return false;
                }
                dane.Remove("textBox_4_C6_2");
            }

            if (dane.ContainsKey("textBox_4_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C2_1", "label_4_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C3_2", "label_4_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C4_3", "label_4_C4_3"),
                    GetDane("textBox_4_C5_3"),
                    dane["textBox_4_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_4_C6_3");
            }

            if (dane.ContainsKey("textBox_4_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C2_1", "label_4_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C3_3", "label_4_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_4_C4_4", "label_4_C4_4"),
                   GetDane("textBox_4_C5_4"),
                    dane["textBox_4_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_4_C6_4");
            }

            startZakladka = 5;
            return true;
        }

        /// <summary>
        /// Section 5. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka5()
        {
            // Rows 1 and 2 share label_5_C3_1; rows 3 and 4 each have their own label, so both
            // pass true.
            if (dane.ContainsKey("textBox_5_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C2_1", "label_5_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C3_1", "label_5_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C4_1", "label_5_C4_1"),
                    GetDane("textBox_5_C5_1"),
                    dane["textBox_5_C6_1"]))
                {
                    return false;
                }
                dane.Remove("textBox_5_C6_1");
            }
            if (dane.ContainsKey("textBox_5_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C2_1", "label_5_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C3_1", "label_5_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C4_2", "label_5_C4_2"),
                    GetDane("textBox_5_C5_2"),
                    dane["textBox_5_C6_2"], true))
                {
                    return false;
                }
                dane.Remove("textBox_5_C6_2");
            }

            if (dane.ContainsKey("textBox_5_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C2_1", "label_5_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C3_2", "label_5_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C4_3", "label_5_C4_3"),
                    GetDane("textBox_5_C5_3"),
                    dane["textBox_5_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_5_C6_3");
            }
            if (dane.ContainsKey("textBox_5_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C2_1", "label_5_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C3_3", "label_5_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_5_C4_4", "label_5_C4_4"),
                    GetDane("textBox_5_C5_4"),
                    dane["textBox_5_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_5_C6_4");
            }

            startZakladka = 6;
            return true;
        }

        /// <summary>
        /// Section 6. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka6()
        {
            // Thirteen rows in seven column-2 groups, rows 1–2, 3, 4, 5–6, 7–9, 10 and 11–13, each
            // ending on a row that passes true.
            if (dane.ContainsKey("textBox_6_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_1", "label_6_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_1", "label_6_C4_1"),
                    GetDane("textBox_6_C5_1"),
                    dane["textBox_6_C6_1"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_1");
            }
            if (dane.ContainsKey("textBox_6_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_1", "label_6_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_2", "label_6_C4_2"),
                    GetDane("textBox_6_C5_2"),
                    dane["textBox_6_C6_2"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_2");
            }
            if (dane.ContainsKey("textBox_6_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_2", "label_6_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_3", "label_6_C4_3"),
                    GetDane("textBox_6_C5_3"),
                    dane["textBox_6_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_3");
            }

            if (dane.ContainsKey("textBox_6_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_3", "label_6_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_4", "label_6_C4_4"),
                    GetDane("textBox_6_C5_4"),
                    dane["textBox_6_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_4");
            }
            if (dane.ContainsKey("textBox_6_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_4", "label_6_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_5", "label_6_C4_5"),
                    GetDane("textBox_6_C5_5"),
                    dane["textBox_6_C6_5"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_5");
            }

            if (dane.ContainsKey("textBox_6_C6_6"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_4", "label_6_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_6", "label_6_C4_6"),
                    GetDane("textBox_6_C5_6"),
                    dane["textBox_6_C6_6"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_6");
            }

            if (dane.ContainsKey("textBox_6_C6_7"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_5", "label_6_C3_5"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_7", "label_6_C4_7"),
                    GetDane("textBox_6_C5_7"),
                    dane["textBox_6_C6_7"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_7");
            }

            if (dane.ContainsKey("textBox_6_C6_8"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_5", "label_6_C3_5"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_8", "label_6_C4_8"),
                    GetDane("textBox_6_C5_8"),
                    dane["textBox_6_C6_8"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_8");
            }

            if (dane.ContainsKey("textBox_6_C6_9"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_5", "label_6_C3_5"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_9", "label_6_C4_9"),
                    GetDane("textBox_6_C5_9"),
                    dane["textBox_6_C6_9"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_9");
            }

            if (dane.ContainsKey("textBox_6_C6_10"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_6", "label_6_C3_6"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_10", "label_6_C4_10"),
                    GetDane("textBox_6_C5_10"),
                    dane["textBox_6_C6_10"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_10");
            }

            if (dane.ContainsKey("textBox_6_C6_11"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_7", "label_6_C3_7"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_11", "label_6_C4_11"),
                    GetDane("textBox_6_C5_11"),
                    dane["textBox_6_C6_11"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_11");
            }

            if (dane.ContainsKey("textBox_6_C6_12"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_7", "label_6_C3_7"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_12", "label_6_C4_12"),
                    GetDane("textBox_6_C5_12"),
                    dane["textBox_6_C6_12"]))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_12");
            }
            if (dane.ContainsKey("textBox_6_C6_13"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C3_7", "label_6_C3_7"),
                    Program.Lang.ReadString("AdditionInspection", "label_6_C4_13", "label_6_C4_13"),
                    GetDane("textBox_6_C5_13"),
                    dane["textBox_6_C6_13"], true))
                {
                    return false;
                }
                dane.Remove("textBox_6_C6_13");
            }

            startZakladka = 7;
            return true;
        }

        /// <summary>
        /// Section 7. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka7()
        {
            // Column-2 groups are rows 1–2, 3, 4 and 5–6.
            if (dane.ContainsKey("textBox_7_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_1", "label_7_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_1", "label_7_C4_1"),
                    GetDane("textBox_7_C5_1"),
                    dane["textBox_7_C6_1"]))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_1");
            }

            if (dane.ContainsKey("textBox_7_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_1", "label_7_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_2", "label_7_C4_2"),
                    GetDane("textBox_7_C5_2"),
                    dane["textBox_7_C6_2"], true))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_2");
            }

            if (dane.ContainsKey("textBox_7_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_2", "label_7_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_3", "label_7_C4_3"),
                    GetDane("textBox_7_C5_3"),
                    dane["textBox_7_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_3");
            }
            if (dane.ContainsKey("textBox_7_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_3", "label_7_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_4", "label_7_C4_4"),
                    GetDane("textBox_7_C5_4"),
                    dane["textBox_7_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_4");
            }

            if (dane.ContainsKey("textBox_7_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_4", "label_7_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_5", "label_7_C4_5"),
                    GetDane("textBox_7_C5_5"),
                    dane["textBox_7_C6_5"]))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_5");
            }

            if (dane.ContainsKey("textBox_7_C6_6"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C3_4", "label_7_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_7_C4_6", "label_7_C4_6"),
                    GetDane("textBox_7_C5_6"),
                    dane["textBox_7_C6_6"], true))
                {
                    return false;
                }
                dane.Remove("textBox_7_C6_6");
            }



            startZakladka = 8;
            return true;
        }

        /// <summary>
        /// Section 8. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka8()
        {
            // Column-2 groups are rows 1, 2–3 and 4.
            if (dane.ContainsKey("textBox_8_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C2_1", "label_8_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C3_1", "label_8_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C4_1", "label_8_C4_1"),
                    GetDane("textBox_8_C5_1"),
                    dane["textBox_8_C6_1"], true))
                {
                    return false;
                }
                dane.Remove("textBox_8_C6_1");
            }
            if (dane.ContainsKey("textBox_8_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C2_1", "label_8_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C3_2", "label_8_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C4_2", "label_8_C4_2"),
                    GetDane("textBox_8_C5_2"),
                    dane["textBox_8_C6_2"]))
                {
                    return false;
                }
                dane.Remove("textBox_8_C6_2");
            }

            if (dane.ContainsKey("textBox_8_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C2_1", "label_8_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C3_2", "label_8_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C4_3", "label_8_C4_3"),
                    GetDane("textBox_8_C5_3"),
                    dane["textBox_8_C6_3"], true))
                {
                    return false;
                }
                dane.Remove("textBox_8_C6_3");
            }

            if (dane.ContainsKey("textBox_8_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C2_1", "label_8_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C3_3", "label_8_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_8_C4_4", "label_8_C4_4"),
                    GetDane("textBox_8_C5_4"),
                    dane["textBox_8_C6_4"], true))
                {
                    return false;
                }
                dane.Remove("textBox_8_C6_4");
            }


            startZakladka = 9;
            return true;
        }

        /// <summary>
        /// Section 9. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka9()
        {
            // Column-2 groups are rows 1–4, 5–6, 7–8 and 9–13. On each row PrintCol2_Calcualte
            // measures the group's label from the cursor, so the page check covers the label's
            // full height even on a continuing row.
            if (dane.ContainsKey("textBox_9_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_1", "label_9_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_1", "label_9_C4_1"),
                    GetDane("textBox_9_C5_1"),
                    dane["textBox_9_C6_1"]))
                {
                    return false;
                }
                dane.Remove("textBox_9_C6_1");
            }
            if (dane.ContainsKey("textBox_9_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_1", "label_9_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_2", "label_9_C4_2"),
                    GetDane("textBox_9_C5_2"),
                    dane["textBox_9_C6_2"]))
                {
                    return false;
                }
                dane.Remove("textBox_9_C6_2");
            }

            if (dane.ContainsKey("textBox_9_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_1", "label_9_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_3", "label_9_C4_3"),
                    GetDane("textBox_9_C5_3"),
                    dane["textBox_9_C6_3"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_3");
            }


            if (dane.ContainsKey("textBox_9_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_1", "label_9_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_4", "label_9_C4_4"),
                     GetDane("textBox_9_C5_4"),
                    dane["textBox_9_C6_4"], true))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_4");
            }
            if (dane.ContainsKey("textBox_9_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_2", "label_9_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_5", "label_9_C4_5"),
                     GetDane("textBox_9_C5_5"),
                    dane["textBox_9_C6_5"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_5");
            }
            if (dane.ContainsKey("textBox_9_C6_6"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_2", "label_9_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_6", "label_9_C4_6"),
                     GetDane("textBox_9_C5_6"),
                    dane["textBox_9_C6_6"], true))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_6");
            }
            if (dane.ContainsKey("textBox_9_C6_7"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_3", "label_9_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_7", "label_9_C4_7"),
                     GetDane("textBox_9_C5_7"),
                    dane["textBox_9_C6_7"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_7");
            }

            if (dane.ContainsKey("textBox_9_C6_8"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_3", "label_9_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_8", "label_9_C4_8"),
                     GetDane("textBox_9_C5_8"),
                    dane["textBox_9_C6_8"], true))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_8");
            }

            if (dane.ContainsKey("textBox_9_C6_9"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_4", "label_9_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_9", "label_9_C4_9"),
                     GetDane("textBox_9_C5_9"),
                    dane["textBox_9_C6_9"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_9");
            }

            if (dane.ContainsKey("textBox_9_C6_10"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_4", "label_9_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_10", "label_9_C4_10"),
                     GetDane("textBox_9_C5_10"),
                    dane["textBox_9_C6_10"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_10");
            }

            if (dane.ContainsKey("textBox_9_C6_11"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_4", "label_9_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_11", "label_9_C4_11"),
                     GetDane("textBox_9_C5_11"),
                    dane["textBox_9_C6_11"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_11");
            }
            if (dane.ContainsKey("textBox_9_C6_12"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_4", "label_9_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_12", "label_9_C4_12"),
                     GetDane("textBox_9_C5_12"),
                    dane["textBox_9_C6_12"]))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_12");
            }
            if (dane.ContainsKey("textBox_9_C6_13"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C3_4", "label_9_C3_4"),
                    Program.Lang.ReadString("AdditionInspection", "label_9_C4_13", "label_9_C4_13"),
                     GetDane("textBox_9_C5_13"),
                    dane["textBox_9_C6_13"], true))
                {
                    return false;
                }

                dane.Remove("textBox_9_C6_13");
            }
            startZakladka = 10;
            return true;
        }

        /// <summary>
        /// The last section. The same pattern as section 1.
        /// </summary>
        private static bool Zakladka10()
        {
            // Column-2 groups are rows 1, 2 and 3–5.
            if (dane.ContainsKey("textBox_10_C6_1"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C3_1", "label_10_C3_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C4_1", "label_10_C4_1"),
                     GetDane("textBox_10_C5_1"),
                    dane["textBox_10_C6_1"], true))
                {
                    return false;
                }
                dane.Remove("textBox_10_C6_1");
            }

            if (dane.ContainsKey("textBox_10_C6_2"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C3_2", "label_10_C3_2"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C4_2", "label_10_C4_2"),
                     GetDane("textBox_10_C5_2"),
                    dane["textBox_10_C6_2"], true))
                {
                    return false;
                }
                dane.Remove("textBox_10_C6_2");
            }
            if (dane.ContainsKey("textBox_10_C6_3"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C3_3", "label_10_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C4_3", "label_10_C4_3"),
                     GetDane("textBox_10_C5_3"),
                    dane["textBox_10_C6_3"]))
                {
                    return false;
                }
                dane.Remove("textBox_10_C6_3");
            }

            if (dane.ContainsKey("textBox_10_C6_4"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C3_3", "label_10_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C4_4", "label_10_C4_4"),
                     GetDane("textBox_10_C5_4"),
                    dane["textBox_10_C6_4"]))
                {
                    return false;
                }
                dane.Remove("textBox_10_C6_4");
            }

            if (dane.ContainsKey("textBox_10_C6_5"))
            {
                if (!FillRow(
                    columnLpValue.ToString(),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C3_3", "label_10_C3_3"),
                    Program.Lang.ReadString("AdditionInspection", "label_10_C4_5", "label_10_C4_5"),
                     GetDane("textBox_10_C5_5"),
                    dane["textBox_10_C6_5"], true))
                {
                    return false;
                }
                dane.Remove("textBox_10_C6_5");
            }
            // 11 matches no test in Print, so later calls place no rows and return true until
            // Reset sets section 1 again.
            startZakladka = 11;
            return true;
        }
    }
}
