/*
 * Builds a printable list of rooms with their next test dates and prints it page by page. Each
 * room is followed by those of its tables that have their own next test date. A single static
 * instance holds the rows between calls: PrepareData builds it, and Print is called once per page
 * and reports through its out flag whether every row has been printed. Reset rewinds to the first
 * row and Clear releases the instance. Each row is measured before it is drawn, so a row that
 * would cross the bottom of the print area is left for the next page.
 */
using System;
using System.Data;
using System.Drawing;
using LannoTro.Wydruki;
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruk.WzorceTabel
{
    class PrintNextTestData : IDisposable
    {        
        /// <summary>
        /// The one instance shared by the static entry points; it is null when nothing has been
        /// prepared, after Clear, or after PrepareData found no rows.
        /// </summary>
        private static PrintNextTestData printerIndywidualNextTestData;
        /// <summary>
        /// Rows to print, in order. TAB_Typ is "TreeObiect" for a room or "Table" for a table that
        /// belongs to the room row above it.
        /// </summary>
        private System.Data.DataTable DrzewoObiektowIDat;

        protected TableStylSetting styleTabeli;
        private Font czcionkaNormalRow = new Font("Arial", 10);
        private Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        private Font czcionkaBig = new Font("Arial", 12);
        /// <summary>
        /// Index of the row the next page starts at. PrintRows stores each row's index before
        /// trying it, so the row that did not fit is tried first on the next call.
        /// </summary>
        private Int32 startRow;

        /// <summary>
        /// Creates the instance only if none exists, so a second call keeps the rows and page
        /// position from the first. Returns false and drops the instance when there are no rows,
        /// which happens when the room list is empty, so the caller can skip this print.
        /// </summary>
        internal static bool PrepareData(SP2ParametryDrukuClass parametry)
        {
            if (printerIndywidualNextTestData == null)
                printerIndywidualNextTestData = new PrintNextTestData(parametry);

            if (printerIndywidualNextTestData.DrzewoObiektowIDat == null || printerIndywidualNextTestData.DrzewoObiektowIDat.Rows.Count == 0)
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
                return false;
            }
            return true;
        }
     
        /// <summary>
        /// end is true when all rows have been printed or nothing was prepared. False means the
        /// page is full and Print must be called again for the next page.
        /// </summary>
        internal static void Print(out bool end)
        {            
            if (printerIndywidualNextTestData == null)
            {
                end = true;
                return;
            }
            // The style must be loaded before the rows are measured, since PrintTestRow measures
            // text with the table style's font.
            printerIndywidualNextTestData.SetStyl();
            SP2ParametryDrukuClass.PrintHeader();
            printerIndywidualNextTestData.PrintTitle();            
            end = printerIndywidualNextTestData.PrintTable();
        }

        /// <summary>
        /// Needed before printing the list again from the start, because after a full print
        /// startRow still holds the index of the last row.
        /// </summary>
        internal static void Reset()
        {
            if (printerIndywidualNextTestData != null)
                printerIndywidualNextTestData.startRow = 0;
        }

        /// <summary>
        /// Disposes and forgets the instance, so the next PrepareData rebuilds the rows from
        /// current data.
        /// </summary>
        internal static void Clear()
        {
            if (printerIndywidualNextTestData != null)
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
            }
        }

        #region komformacja danych

        /// <summary>
        /// Konstruktor pozwalajacy wydrukowac wszystkie elementy list w labelach
        /// </summary>
        /// <param name="parametry">parametry druku</param>
        internal PrintNextTestData(SP2ParametryDrukuClass parametry)
        {            
            if (DrzewoObiektowIDat == null)
            {
                System.Data.DataTable OryginalData = new System.Data.DataTable();
                
                OryginalData.Columns.Add("TAB_Index");
                OryginalData.Columns.Add("TAB_Typ");
                OryginalData.Columns.Add("TAB_Name");
                OryginalData.Columns.Add("TAB_Date");
                // One room row is added per entry of listaPomieszczen, numbered from 1 and
                // followed directly by its table rows. So a table row always belongs to the
                // nearest room row above it.
                for (int i = 0; i < parametry.protokoly.listaPomieszczen.Count; i++)
                {                    
                    System.Data.DataRow newRow = OryginalData.NewRow();
                    newRow[0] = i + 1;
                    newRow[1] = "TreeObiect";
                    newRow[2] = parametry.protokoly.listaPomieszczen[i].path;
                    newRow[3] = parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.nextDataTest;

                    // A missing or empty date is stored as an empty string, so the date cell
                    // prints blank for that room.
                    if (newRow[3] == null || newRow[3].ToString().Length == 0)
                        newRow[3] = "";
                    
                    OryginalData.Rows.Add(newRow);
                    // Only tables with a non-empty next test date for this room's TREk_1_ID get a
                    // row. Their index cell stays empty, so no number is printed for them.
                    foreach (TableAndElements item in ProtocolClassTableAndElements.GetOnlyTable())
                    {
                        string nextTestDay = Program.protokol.ustawienia.GetNextDataTestForTable(parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.TREk_1_ID, item);
                        if (!String.IsNullOrEmpty(nextTestDay))
                        {
                            newRow = OryginalData.NewRow();
                            newRow[0] = "";
                            newRow[1] = "Table";
                            newRow[2] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item);
                            newRow[3] = nextTestDay;
                            OryginalData.Rows.Add(newRow);
                        }

                    }                    
                }
                DrzewoObiektowIDat = OryginalData;
            }
        }

        /// <summary>
        /// Loads the table style only on the first call for this instance, and takes the bold title
        /// font from its title font. Dispose clears the style, so a new instance reads it again.
        /// </summary>
        private void SetStyl()
        {
            if (styleTabeli == null)
            {
                styleTabeli = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.NoTableTyp);
                czcionkaTitlerow = new Font(styleTabeli.CzcionkaTytul, FontStyle.Bold);
            }
        }
        #endregion

        /// <summary>
        /// Zwalnia zasoby wewnatrz klasy
        /// </summary>
        public void Dispose()
        {
            // Drops the rows and the style reference. Clear and PrepareData also drop the shared
            // instance itself.
            if (DrzewoObiektowIDat != null)
            {
                DrzewoObiektowIDat.Dispose();
                DrzewoObiektowIDat = null;
            }   
            styleTabeli = null;
        }

        #region Druk

        /// <summary>
        /// Prints the localized title across the full width of the print area using the Header1
        /// style, then leaves a 10 unit gap before the rows.
        /// </summary>
        private void PrintTitle()
        {
            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.text = PrintInstruction.printLang.ReadString("Print", "SpecificNextDataTest", "SpecificNextDataTest");
            label.font = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            label.color = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat sf = new StringFormat();
            sf.Alignment = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            sf.LineAlignment = StringAlignment.Near;
            label.format = sf;
            label.width_pix = PrintInstruction.obszarZadruku.Width;
            float X_tableStart = PrintInstruction.obszarZadruku.X;
            // PrintText returns the Y below the printed title, and that Y becomes the new cursor.
            PrintInstruction.CursorY = PrintInstruction.PrintText(X_tableStart, PrintInstruction.CursorY, label, PrintInstruction.BorderTyp.Normal
                , ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);

            PrintInstruction.CursorY += 10;  
            
        }

        internal  bool PrintTable()
        {
            return PrintRows();
        }

        /// <summary>
        /// Returns false as soon as a row does not fit, leaving startRow on that row. Returns true
        /// after the last row has been drawn.
        /// </summary>
        private Boolean PrintRows()   
        {
                for (int i = startRow; i < DrzewoObiektowIDat.Rows.Count; i++)
                {
                    startRow = i;
                    // The first call only measures. The second call draws the row, and it is
                    // reached only once the row is known to fit.
                    if (!PrintTestRow(i, false))
                        return false;
                    PrintTestRow(i, true);
                }

            return true;

        }

        /// <summary>
        /// Measures one row and, when print is true, draws it. Returns false without drawing when
        /// the row's height would pass the bottom of the print area. The name wraps in the space
        /// left of the date, and its height alone sets the row height.
        /// </summary>
        private Boolean PrintTestRow(Int32 currentRow, Boolean print)
        {
            //Размеры полей
            float height = 0;
            float width = 0;
            float width2 = 0;
            float width3 = 10;
            //Текст
            string text = "";

            StringFormat sf = new StringFormat();
            // Room rows read "index. name" and table rows get an indented dash before the name.
            // Any other type leaves the name text empty.
            if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "TreeObiect")
            {
                text = DrzewoObiektowIDat.Rows[currentRow]["TAB_Index"].ToString() + ". " +
                DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString();
            }
            else if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "Table")
            {
                text = "     - " + DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString();              
            }
            string dText = DrzewoObiektowIDat.Rows[currentRow]["TAB_Date"].ToString();

            sf.Alignment = StringAlignment.Near;
            sf.Trimming = StringTrimming.Word;
            sf.LineAlignment = StringAlignment.Center;
            // The date is measured against the full area width. The name gets what is left, minus
            // a 10 unit gap: for an area 700 wide and a date 80 wide, the name column is 610 wide.
            width2 = PrintInstruction.TextSize(dText, styleTabeli.CzcionkaPomiarow,
                   new SizeF(PrintInstruction.obszarZadruku.Width, 0), sf).Width;
            width = PrintInstruction.obszarZadruku.Width - width2 - width3;

            height = PrintInstruction.TextSize(text, styleTabeli.CzcionkaPomiarow,
                new SizeF(width, 0), sf).Height;


            //Проверка на вмещение происходит в зависимости от максимальной высоты ячейки
            if (PrintInstruction.CursorY + height > PrintInstruction.obszarZadruku.Bottom)
                return false;

            // The name is drawn at the left edge. The date starts at Right minus its own width, so
            // it ends at the right edge of the area.
            if (print)
            {
                PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
                label.font = styleTabeli.CzcionkaPomiarow;
                label.format = sf;
                label.width_pix = width;
                label.text = text;
                label.color = styleTabeli.KolorPomiarowTextOK;

                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                label, PrintInstruction.BorderTyp.Empty, height, 0);


                // label.format is the same StringFormat object as sf. These changes therefore
                // affect only the date, because the name has already been drawn.
                label.text = dText;
                label.format.Alignment = StringAlignment.Near;
                label.format.LineAlignment = StringAlignment.Near;
                label.width_pix = width2;

                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Right - width2, PrintInstruction.CursorY,
                    label, PrintInstruction.BorderTyp.Empty, height, 0);
                // Both cells were drawn with the name's height, so the cursor moves down by that
                // height.
                PrintInstruction.CursorY += height;

            }

            return true;
        }

        #endregion
    }
}
