/*
 * Prints one data table of a protocol onto a page, resuming across pages through fields that
 * persist between calls. A factory picks the template by table type, and the constructor loads
 * column settings, styles and the general-condition columns. PrintWstep draws the
 * climatic-conditions intro and fits column widths to the page; PrintTable is then called once per
 * page and draws the header, as many rows as fit, then the signature block, returning false
 * whenever the page is full. Most steps run twice, measuring with drawing off and drawing only if
 * the height fits above obszarZadruku.Bottom, and all drawing advances the shared
 * PrintInstruction.CursorY.
 */
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LannoTro.Wydruk.WzorceTabel
{
    /// <summary>
    /// Template used for any table type without its own subclass; PrintWstep, PrintMinimiseHeader,
    /// PrintSignatures and KolumnTypName are virtual, so a subclass may change those steps while
    /// keeping the paging logic here.
    /// </summary>
    class WzorTabelBase
    {
        /// <summary>
        /// Row, header and title fonts and colours for this table type, taken from the print
        /// parameters in the constructor.
        /// </summary>
        protected Wydruki.TableStylSetting styleTabeli;
        /// <summary>
        /// Font and colour used for the intro block and the signature block.
        /// </summary>
        protected KRookoo.Wydruki.Styl stylWstepu;

        /// <summary>
        /// Column settings in display order; print marks visible columns, and widths are compared
        /// directly with obszarZadruku.Width. Starts empty, is replaced by LoadColumnsSetup, and
        /// UpdateAndRecalculateColumnWidth changes the widths in place.
        /// </summary>
        protected List<ColumnSetup> listaKolumn = new List<ColumnSetup>();
        /// <summary>
        /// Names of the columns with special roles for this table type (ColumnOcena, ColumnUwagi,
        /// ColumnSymbol, ColumnTitleText), used by row colouring and by title rows.
        /// </summary>
        protected DastawcyDanych.Protocol.Table.SpecificColumnNameClass SpecyficzneKolumny;
        /// <summary>
        /// Names of general-condition columns that are not printed as visible columns; their values
        /// are shown in a separate full-width row whenever they change from one row to the next.
        /// </summary>
        protected List<string> warunkiOgolneKolumny;
        /// <summary>
        /// State of that conditions row: the last values seen, the text and height to draw, and a
        /// print flag that stays set until the row is actually drawn, so a row pushed to the next
        /// page still gets it.
        /// </summary>
        private wierszWarunkowOgolnychClass wierszWarunkowOgolnych = new wierszWarunkowOgolnychClass();

        /// <summary>
        /// Identifier passed to every data lookup of this table: intro values, the full data table
        /// and the signatures.
        /// </summary>
        protected long _TREk_1_ID;
        /// <summary>
        /// Table type; selects columns, styles, data and the general-condition list, and its enum
        /// name is also used to build text keys.
        /// </summary>
        protected TableAndElements typTabeli;

        /// <summary>
        /// Returns the subclass for the six table types that have one and a base template for any
        /// other type; the first argument becomes _TREk_1_ID. Subclasses receive only the id, while
        /// the base template is also given the type.
        /// </summary>
        internal static WzorTabelBase CreateWzor(long idPomieszczenia, TableAndElements tabela)
        {
            switch(tabela)
            {
                case TableAndElements.TableR01: return new WzorTableR01(idPomieszczenia);
                case TableAndElements.TableR03: return new WzorTableR03(idPomieszczenia);
                case TableAndElements.TableR05: return new WzorTableR05(idPomieszczenia);
                case TableAndElements.TableR07: return new WzorTableR07(idPomieszczenia);
                case TableAndElements.TableR08: return new WzorTableR08(idPomieszczenia);
                case TableAndElements.TableR12: return new WzorTableR12(idPomieszczenia);
                default: return new WzorTabelBase(idPomieszczenia, tabela);
            }
        }

        /// <summary>
        /// Leaves typTabeli, styles and condition columns unset and keeps the empty column list, so
        /// anything built this way must fill them before printing.
        /// </summary>
        internal WzorTabelBase()
        {
            //nothing
        }
        /// <summary>
        /// Order matters: typTabeli must be set before columns and styles are loaded by type, and
        /// the columns must be loaded before PrepreWarunkiOgolne, which filters the condition names
        /// against them.
        /// </summary>
        internal WzorTabelBase(long TREk_1_ID, TableAndElements typ)
        {
            _TREk_1_ID = TREk_1_ID;
            typTabeli = typ;

            LoadColumnsSetup();

            // The static print parameters are cast through object to SP2ParametryDrukuClass; if
            // they hold any other type this throws InvalidCastException, so the print parameters
            // must be set before a template is built.
            styleTabeli = ((Wydruki.SP2ParametryDrukuClass)(object)KRookoo.Wydruki.PrintInstruction.parametry)
                                .style.getStylTabel(typTabeli);
            stylWstepu = ((Wydruki.SP2ParametryDrukuClass)(object)KRookoo.Wydruki.PrintInstruction.parametry)
                                .style.WstepDoTabeli;

            SpecyficzneKolumny = new DastawcyDanych.Protocol.Table.SpecificColumnNameClass(typ);

            PrepreWarunkiOgolne();
        }

        /// <summary>
        /// Call before PrintTable, so the header and rows are measured with the final column
        /// widths.
        /// </summary>
        internal virtual void PrintWstep()
        {
            PrintPogoda();
            UpdateAndRecalculateColumnWidth();
        }
        
        internal void PrintPogoda()
        {
            // Only table types whose enum name begins with "TableR" get this block; for any other
            // type nothing is drawn and the cursor does not move.
            if (!typTabeli.ToString().StartsWith("TableR")) return;
            // A gap of 10 units above and below separates the block from the surrounding content.
            PrintInstruction.CursorY += 10;

            PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
            sys.font = new Font(stylWstepu.font, System.Drawing.FontStyle.Bold);
            sys.format.Alignment = System.Drawing.StringAlignment.Center;
            sys.format.LineAlignment = System.Drawing.StringAlignment.Center;
            sys.color = stylWstepu.fontColor;
            sys.text = Program.interfaceLang.ReadString("controlTableInformation", "labelClimaticCondition", "labelClimaticCondition");
            // Each PrintText call draws at the current cursor and its return value becomes the new
            // CursorY, so the lines stack downwards in the order written.
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            // Value lines use the intro font family 2 points smaller than the headings, e.g. a 10
            // pt intro font gives 8 pt values.
            sys.font = new Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            // Temperature, humidity and air pressure share one line, each as label, value read for
            // this table and id, and unit, separated by five spaces.
            sys.text = Program.interfaceLang.ReadString("controlTableInformation", "labelTemperature", "labelTemperature") + ": " +
                            Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTemperature") + " " +
                        Program.interfaceLang.ReadString("controlTableInformation", "labelTempertureUnit", "labelTempertureUnit") + "     " +
                        Program.interfaceLang.ReadString("controlTableInformation", "labelHumidity", "labelHumidity") + ": " +
                            Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxHumidity") + " " +
                        Program.interfaceLang.ReadString("controlTableInformation", "labelHumiditlyUnit", "labelHumiditlyUnit") + "     " +
                        Program.interfaceLang.ReadString("controlTableInformation", "labelAirPressure", "labelAirPressure") + ": " +
                            Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxAirPressure") + " " +
                        Program.interfaceLang.ReadString("controlTableInformation", "labelAirPressureUnit", "labelAirPressureUnit");
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            sys.font = new Font(stylWstepu.font, FontStyle.Bold);
            sys.text = Program.interfaceLang.ReadString("controlTableInformation", "labelTestReason", "labelTestReason");
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            sys.font = new Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            // The purpose of the test comes from the protocol's main data, with an empty default
            // when it is not set.
            sys.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_comboBoxPurposeOfTest, "");
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            sys.font = new Font(stylWstepu.font, System.Drawing.FontStyle.Bold);
            sys.text = Program.interfaceLang.ReadString("controlTableInformation", "labelNorms", "labelNorms");
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            sys.font = new Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Underline);
            // The norms text is looked up under a key built from the table type name, e.g.
            // "defaultNorms_TableR01", with an empty default, so a type without an entry shows no
            // norms text.
            sys.text = Program.interfaceLang.ReadString("controlTableInformation", "defaultNorms_" + typTabeli.ToString(), "");
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    sys, PrintInstruction.BorderTyp.Empty, 0, 0);
            PrintInstruction.CursorY += 10;
        }

        /// <summary>
        /// Set once a header has fitted; later pages then use PrintMinimiseHeader instead of the
        /// full header.
        /// </summary>
        private bool fullHeaderIsPrinted = false;
        /// <summary>
        /// Set once every row has been drawn, so later calls skip the header and rows and only
        /// retry the signatures.
        /// </summary>
        private bool rowDone = false;
        /// <summary>
        /// Call once per page until it returns true. False means the page is full: the header did
        /// not fit, rows remain, or the signatures did not fit below the last row.
        /// </summary>
        internal bool PrintTable()
        {
            if (!rowDone)
            {
                // Without room for the header no rows are drawn either, so this page gets nothing
                // from the table.
                if (!PrintHeaderColumn()) return false; //nie da sie wydrukowac nagłówka kolumn na tej stronie

                //wydruk tabeli
                rowDone=PrintRows();
            }
            // Signatures are first measured from the current cursor and drawn only if the whole
            // block fits; in this class the drawing call returns true, so the result rests on the
            // rows and the measuring pass. If the block does not fit, the next call, with rowDone
            // set, comes straight here on the new page.
            return rowDone && PrintSignatures(true, PrintInstruction.CursorY) && PrintSignatures(false, 0);
        }
        
        /// <summary>
        /// Returns false and draws nothing when the header height does not fit strictly above the
        /// page bottom. The measuring call fills wymaganaWysokosc, which the drawing call then uses
        /// to stretch cells to a common bottom.
        /// </summary>
        private bool PrintHeaderColumn()
        {
            float wymaganaWysokosc = 0;

            // Both branches are the same apart from the header method: the first header drawn is
            // the full one and every later page gets the minimised one.
            if (fullHeaderIsPrinted)
            {
                PrintMinimiseHeader(false, ref wymaganaWysokosc); //w ref wymaganaWysokosc jest podawane tylko przy wywoływaniu pustym

                //sprawdzenie czy zmieści się w tym miejcu na stronie nagłówek z wierszami.
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    //drukowanie ramek
                    PrintMinimiseHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else return false;
            }
            else
            {
                PrintFullHeader(false, ref wymaganaWysokosc); //w ref wymaganaWysokosc jest podawane tylko przy wywoływaniu pustym

                //sprawdzenie czy zmieści się w tym miejcu na stronie nagłówek z wierszami.
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    //drukowanie ramek
                    PrintFullHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// Called twice for the same columns: with paint false it only measures and sets
        /// wymaganaWysokosc to the tallest column stack; with paint true it draws every cell using
        /// that height and moves the cursor below the header. Each column's text is split on '│'
        /// into sub-headers stacked top to bottom, each either plain text or "typ:count:text".
        /// </summary>
        private void PrintFullHeader(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat formatTxt = new StringFormat();
            formatTxt.Alignment = StringAlignment.Center;
            formatTxt.LineAlignment = StringAlignment.Center;
            formatTxt.FormatFlags = StringFormatFlags.DisplayFormatControl;
            formatTxt.Trimming = StringTrimming.EllipsisWord;

            // Per column, the running bottom offsets (from the header top) of the cells stacked in
            // it so far; a spanning cell appends its bottom to every column it covers, so those
            // columns start their next cell below it.
            List<List<float>> listCellsY = new List<List<float>>();

            float X = PrintInstruction.obszarZadruku.X;
            float Y = PrintInstruction.CursorY;

            // Only the top and left edges of the header frame are drawn here; the cell borders
            // come from PrintLabel with a normal border.
            if (paint)
            {
                PrintInstruction.PrintLineW(X,
                        Y,
                        PrintInstruction.obszarZadruku.Width,
                        PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(X,
                        Y,
                        wymaganaWysokosc,
                        PrintInstruction.BorderTyp.Normal);
            }

            for (int idxListaKolumn = 0; idxListaKolumn < listaKolumn.Count; idxListaKolumn++)
            {
                float wys = 0;
                // A column already covered by an earlier spanning cell continues from the last
                // offset recorded for it instead of from 0.
                if (listCellsY.Count <= idxListaKolumn) listCellsY.Add(new List<float>());
                else wys = listCellsY[idxListaKolumn][listCellsY[idxListaKolumn].Count - 1];//current height at end

                // Hidden columns add no cell and do not move X, though they still get an empty
                // list above; a span starting in an earlier column still adds their width to its
                // own.
                if (listaKolumn[idxListaKolumn].print)
                {
                    string[] sub_headers = listaKolumn[idxListaKolumn].text.Split('│');
                    for (int idxSubHeaders = 0; idxSubHeaders < sub_headers.Length; idxSubHeaders++)
                    {
                        // Sub-headers that split into a part count other than one or three produce
                        // no cell.
                        string[] dataSubHead = sub_headers[idxSubHeaders].Split(':');
                        if (dataSubHead.Length == 1)
                        {
                            // A single-level cell is measured and drawn from headerText, not from
                            // the split part of text. In the painting pass it is stretched down to
                            // the bottom of the header, so it fills whatever is left under any
                            // spanning cells.
                            SizeF textSize = PrintInstruction.TextSize(
                                        listaKolumn[idxListaKolumn].headerText.TrimEnd('\n'),
                                        styleTabeli.CzcionkaNaglowka,
                                        new SizeF(listaKolumn[idxListaKolumn].width, 0), formatTxt);

                            if (paint)
                            {
                                if (textSize.Height < wymaganaWysokosc - wys)
                                    textSize.Height = wymaganaWysokosc - wys;
                                if (textSize.Width < listaKolumn[idxListaKolumn].width)
                                    textSize.Width = listaKolumn[idxListaKolumn].width;

                                PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
                                sys.font = styleTabeli.CzcionkaNaglowka;
                                sys.format = formatTxt;
                                sys.text = listaKolumn[idxListaKolumn].headerText.TrimEnd('\n');
                                // A leading "{-90}" marker turns the text by -90 degrees and is
                                // removed before drawing.
                                if (sys.text.StartsWith("{-90}"))
                                {
                                    sys.angle = -90;
                                    sys.text = sys.text.Remove(0, 5);
                                }
                                sys.width_pix = listaKolumn[idxListaKolumn].width;
                                sys.color = styleTabeli.KolorNaglowkaText;

                                // Cells are placed at the column's X and at the header top plus
                                // the offset of the cells above them.
                                PrintInstruction.PrintLabel(X, Y+wys, sys, PrintInstruction.BorderTyp.Normal,
                                  textSize.Height,
                                  styleTabeli.KolorNagowkaTlo);
                            }

                            wys += textSize.Height;
                            listCellsY[idxListaKolumn].Add(wys);

                        }
                        else if (dataSubHead.Length == 3)//dwupoziomowy naglowek               
                        {
                            // If a number does not parse, int.TryParse leaves it at 0, so an
                            // unparsable prefix gives an unmerged cell one column wide.
                            int typ, count;
                            int.TryParse(dataSubHead[0], out typ);
                            int.TryParse(dataSubHead[1], out count);
                            string text = dataSubHead[2];
                            // Only typ 0, a horizontal merge, is handled; any other typ value
                            // produces no cell and no offset.
                            if (typ == 0)
                            {
                                //Łączenie kolumn w poziomie
                                int width = 0;
                                // The span covers count+1 columns starting at the current one,
                                // e.g. "0:1:text" on a column of width 40 followed by one of width
                                // 60 gives a cell 100 wide. That many columns must follow in the
                                // list.
                                for (int cnt = 0; cnt <= count; cnt++)
                                    width += listaKolumn[idxListaKolumn + cnt].width;

                                // Measured with Graphics.MeasureString directly at the span width,
                                // whereas single cells are measured through
                                // PrintInstruction.TextSize.
                                SizeF textSize = PrintInstruction.kartka.Graphics.MeasureString(dataSubHead[2], styleTabeli.CzcionkaNaglowka, width, formatTxt);

                                if (paint)
                                {
                                    // Only a span that is the last sub-header of its column is
                                    // stretched to the header bottom; a span with cells below it
                                    // keeps its measured height.
                                    if (idxSubHeaders == sub_headers.Length - 1 && wymaganaWysokosc - wys > textSize.Height)
                                        textSize.Height = wymaganaWysokosc - wys;
                                    if (textSize.Width < width)
                                        textSize.Width = width;

                                    PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
                                    sys.font = styleTabeli.CzcionkaNaglowka;
                                    sys.color = styleTabeli.KolorNaglowkaText;
                                    sys.format = formatTxt;
                                    sys.text = text.TrimEnd('\n');
                                    if (sys.text.StartsWith("{-90}"))
                                    {
                                        sys.angle = -90;
                                        sys.text = text.Remove(0, 5);
                                    }
                                    sys.width_pix = textSize.Width;

                                    PrintInstruction.PrintLabel(
                                       X, Y + wys, sys, PrintInstruction.BorderTyp.Normal,
                                       textSize.Height,
                                       styleTabeli.KolorNagowkaTlo);
                                }

                                wys += textSize.Height;
                                // The span's new bottom is recorded for every covered column,
                                // creating lists for columns not reached yet, so each of them
                                // starts below the span.
                                for (int cnt = 0; cnt <= count; cnt++)
                                {
                                    if (listCellsY.Count <= idxListaKolumn + cnt) listCellsY.Add(new List<float>());
                                    listCellsY[idxListaKolumn + cnt].Add(wys);
                                }
                            }
                        }

                    }

                    // X moves by this column's width only; a span does not skip the columns it
                    // covers, since those columns still lay out their own lower cells.
                    X += listaKolumn[idxListaKolumn].width;
                }
            }

            if (!paint)
            {
                // The header height is the largest final offset over all columns, e.g. stacks
                // ending at 20, 35 and 30 give 35; the empty lists of hidden columns are skipped.
                wymaganaWysokosc = 0;
                for (int i = 0; i < listCellsY.Count; i++)
                {
                    if (listCellsY[i].Count > 0)
                    {
                        float wys = listCellsY[i][listCellsY[i].Count - 1];
                        if (wys > wymaganaWysokosc)
                            wymaganaWysokosc = wys;
                    }
                }
            }
            else
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;//pogrubienie dolnej ramki naglowka
        }        
        /// <summary>
        /// Header repeated on later pages; here it is the same as the full header, and a subclass
        /// may override it. Keeps the same measure-then-draw contract through the ref height.
        /// </summary>
        protected virtual void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            //wersja klony podaje wersje taką samą jak normalny nagłówek
            PrintFullHeader(print, ref wymaganaWysokosc);
        }

        /// <summary>
        /// The table data, null until the first PrintRows call loads it.
        /// </summary>
        public DataTable Table { get { return tabela; } }
        private DataTable tabela = null;
        /// <summary>
        /// First row to try on the next call, so a table that breaks across pages resumes at the
        /// row that did not fit.
        /// </summary>
        private int startRow= 0;
        /// <summary>
        /// Draws rows from startRow while they fit and returns true only after the last row; false
        /// means the page is full and startRow points at the row to redo. Rows whose type column
        /// holds Int64 2 are title rows; all others are test rows.
        /// </summary>
        private bool PrintRows()
        {
            int rowsPrintedTo = 0;
            // Loaded once and reused for all pages, so every page works on the same data.
            if (tabela == null)
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
            //funkcja drukuje dopóki surowce zdążą i strona się mieści

            for (int currentRow = startRow; currentRow < tabela.Rows.Count; currentRow++)
            {
                // Saved before the row is tried, so returning false in this iteration leaves the
                // same row for the next page.
                startRow = currentRow;
                //Rodzaj wiersza
                object o = tabela.Rows[currentRow][KolumnTypName()];
                // The value must be boxed as Int64; a 2 stored as Int32 or as text is treated as a
                // test row.
                if (o is Int64 && (Int64)o == 2)
                {
                    //TITLE_ROW
                    float wymaganaWysokosc=0;
                    PrintTitleRow(currentRow, false,ref wymaganaWysokosc);//check if page is full!
                    // A title row that does not fit moves whole to the next page; this test allows
                    // an exact fit, unlike the strict test for test rows.
                    if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                    {
                        PrintTitleRow(currentRow, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else return false;
                }
                else
                {
                    //TEST_ROW
                    float wymaganaWysokosc = 0;
                    // The measuring pass also calls DetectNewWarunkiOgolne, so the height includes
                    // a conditions row when the condition values change, and that row stays
                    // pending until drawn even if this row moves to the next page.
                    PrintTestRow(currentRow, false, ref wymaganaWysokosc);//check if page is full!

                    // When a test row does not fit but is the first row of this call, the branch
                    // below draws it with the remaining page height instead of moving it, so a row
                    // taller than a whole page still gets printed.
                    if (PrintInstruction.CursorY+wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                    {
                        //da sie wydrukować normalnie
                        PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else if (rowsPrintedTo == 0)
                    {
                        //nie da sie wydrukować normalnie,
                        //trzeba uzupełnić do dolu strony dla pierwszego w kolejce wiersza
                        //print for last acctualy page
                        wymaganaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
                        // If the cursor is already below the page bottom there is no room even for
                        // a clipped row, so the page is given up.
                        if (wymaganaWysokosc < 0) return false;//jeżeli aktualny wiersz wskakuje na następną stronę, to nie drukują
                        PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else return false;//jeżeli nie wydrukowało chociaż jednego elementu, to zakłada, że nie ma miejsca.
                }

                // Counts rows drawn in this call; only the first one may be clipped.
                rowsPrintedTo++;
            }
            // startRow stays at the last row, but rowDone, set by PrintTable, keeps this from
            // running again.
            return true;
        }
        /// <summary>
        /// Returns the display text of one cell and a format whose alignment depends on the value:
        /// DBNull and plain text left, combo-box values centred, numbers right, dates at the
        /// default near alignment. LineAlignment is always centred.
        /// </summary>
        private string FormatowanieKomorki(int row, ColumnSetup kolumna, out StringFormat format)
        {
            object o = tabela.Rows[row][kolumna.columnName];
            string text = "";

            format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;

            if (o is DBNull)
            {
                text = o.ToString();
                format.Alignment = System.Drawing.StringAlignment.Near;
            }
            else if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
            {
                // The stored value is turned into its display text through the column's data
                // source.
                text = Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, o.ToString());
                format.Alignment = System.Drawing.StringAlignment.Center;
            }
            else if (o is DateTime)
            {
                // Short date pattern of the current culture.
                text = ((DateTime)o).ToShortDateString();
            }
            else
            {
                decimal val;
                // Any value whose text parses as a decimal in the current culture is treated as a
                // number, including numeric text stored in string columns.
                if (decimal.TryParse(o.ToString(), out val))
                {
                    // Converted from the base prefix to the column's prefix, then formatted by
                    // decimal.ToString with kolumna.round.
                    val = KrookooUnit.ConvertFromTo(val, EnumPrefix.NaN, kolumna.prefix);
                    text = val.ToString(kolumna.round);
                    format.Alignment = System.Drawing.StringAlignment.Far;
                }
                else
                {
                    text = o.ToString();
                    format.Alignment = System.Drawing.StringAlignment.Near;
                }
            }
            return text;
        }
        /// <summary>
        /// Colour priority: a rating of "2" gives the NOK colours, otherwise a non-empty remark
        /// gives the warning colours, otherwise the OK colours. Both checks need string values; a
        /// rating stored as a number never matches.
        /// </summary>
        private void SetColorForRow(int currentRow, out System.Drawing.Color textColor, out System.Drawing.Color backgroundColor)
        {
            object ocena;
            // Tables without a rating column use "0", so only a remark can change their colour.
            if (SpecyficzneKolumny.ColumnOcena == null)
                ocena = "0";
            else
                ocena = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnOcena];

            // The remarks column is read for every row, so it must exist in the data table.
            object uw = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnUwagi];

            if (ocena is string && (string)ocena == "2")
            {
                textColor = styleTabeli.KolorPomiarowTextNOK;
                backgroundColor = styleTabeli.KolorPomiarowTloNOK;
            }
            else if (uw is string && ((string)uw).Length > 0)
            {
                textColor = styleTabeli.KolorPomiarowTextWorning;
                backgroundColor = styleTabeli.KolorPomiarowTloWorning;
            }
            else
            {
                textColor = styleTabeli.KolorPomiarowTextOK;
                backgroundColor = styleTabeli.KolorPomiarowTloOK;
            }
        }
        /// <summary>
        /// Measuring pass (print false): resets the height, takes the tallest cell of all visible
        /// columns at their widths and adds the pending conditions row. Drawing pass: uses the
        /// given height, which already includes that row, draws the conditions row first and the
        /// cells below it.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            // In the drawing pass the incoming height is kept, since it comes from the measuring
            // pass or from the remaining page height.
            if (!print) wymaganaWysokosc = 0;
            float X = PrintInstruction.obszarZadruku.X;
            Color textColor = Color.Empty;
            Color backgroundColor = Color.Empty;

            // Colours are only needed for drawing.
            if (print)
                SetColorForRow(currentRow, out textColor, out backgroundColor);
            
            for (int cells = 0; cells < listaKolumn.Count; cells++)
            {
                ColumnSetup wybranaKolumna = listaKolumn[cells];
                if (wybranaKolumna.print)
                {
                    StringFormat formatTxt;
                    string text = FormatowanieKomorki(currentRow, wybranaKolumna, out formatTxt);

                    SizeF textSize;
                    if (print)
                    {
                        // Only the first visible column actually draws the pending conditions row;
                        // that call clears the flag, so later columns get 0. Its height is taken
                        // off the row height and the cursor moves below it before the first cell
                        // is drawn.
                        float tmp = PrintWierszWarunkiOgolne();
                        wymaganaWysokosc = wymaganaWysokosc - tmp;
                        PrintInstruction.CursorY = PrintInstruction.CursorY + tmp;

                        textSize = new SizeF(listaKolumn[cells].width, wymaganaWysokosc);

                        //drukowanie komorek z odpowiedzą
                        PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
                        sys.font = styleTabeli.CzcionkaPomiarow;
                        sys.format = formatTxt;
                        sys.width_pix = listaKolumn[cells].width;
                        sys.text = text;
                        sys.color = textColor;

                        PrintInstruction.PrintLabel(X, PrintInstruction.CursorY, sys, PrintInstruction.BorderTyp.Soft,
                              wymaganaWysokosc,
                              backgroundColor);
                        X += textSize.Width;

                        // The left and right outer edges of the row are drawn once per visible
                        // column, at the same place each time.
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc,
                            PrintInstruction.BorderTyp.Normal);
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc,
                            PrintInstruction.BorderTyp.Normal);

                        // The last row of the table also closes the frame with a bottom line.
                        if (currentRow == tabela.Rows.Count - 1)
                            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc,
                                PrintInstruction.obszarZadruku.Width,
                                PrintInstruction.BorderTyp.Normal);
                    }
                    else
                    {
                        // Measured at the column width with height 0, so the text wraps and only
                        // the resulting height is used.
                        textSize = PrintInstruction.TextSize(text, styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[cells].width, 0), formatTxt);

                        if (textSize.Height > wymaganaWysokosc) wymaganaWysokosc = textSize.Height;
                    }
                }
            }

            if (!print)
            {

                // Runs only in the measuring pass, so the comparison with the previous conditions
                // happens once per attempt at this row.
                DetectNewWarunkiOgolne(currentRow);
                if (wierszWarunkowOgolnych.print)
                    wymaganaWysokosc = wymaganaWysokosc + wierszWarunkowOgolnych.wymaganaWysokosc;
            }
        }
        /// <summary>
        /// Draws a row spanning the whole print width with the title text and, if present, the
        /// symbol on a second line. Same two-pass contract as PrintTestRow.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;
            string sym = "";
            // The symbol column is optional in the data.
            if (tabela.Columns.Contains(SpecyficzneKolumny.ColumnSymbol))
                sym = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnSymbol].ToString();
            if (!string.IsNullOrEmpty(sym))
            {
                sym = "\n" + sym;

                // A title row with a symbol records the current condition values as the reference
                // without printing a conditions row, so the test rows under it print one only if
                // their values differ.
                DetectNewWarunkiOgolne(currentRow);
                wierszWarunkowOgolnych.print = false;
            }
            string text = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnTitleText].ToString() + sym;

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;   
            // The later assignment wins: the text is vertically centred and stays left-aligned by
            // default.
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                // Only the height passed in is used; the width is the full print area.
                SizeF textSize = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
                sys.font = styleTabeli.CzcionkaTytul;
                sys.format = format;
                sys.width_pix = textSize.Width;
                sys.text = text;
                sys.color = styleTabeli.KolorTitleText;

                //Drukowanie komorek wiersza
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, sys, PrintInstruction.BorderTyp.Soft,
                                   wymaganaWysokosc,
                                   styleTabeli.KolorTitleTlo);

                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc,
                    PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc,
                    PrintInstruction.BorderTyp.Normal);
                if (currentRow == tabela.Rows.Count - 1)
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc,
                                PrintInstruction.obszarZadruku.Width,
                                PrintInstruction.BorderTyp.Normal);
            }
            else
            {
                // Measured across the full width with height 0, so wrapping decides the height.
                SizeF textSize = PrintInstruction.TextSize(text, styleTabeli.CzcionkaTytul, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format);

                wymaganaWysokosc = textSize.Height;
            }
        }

        /// <summary>
        /// Style for a signature value cell: the intro font in regular style, centred, with no text
        /// set.
        /// </summary>
        private PrintInstruction.PrintTextParameter SignatureParameter()
        {
            PrintInstruction.PrintTextParameter print = new PrintInstruction.PrintTextParameter();
            print.font = new Font(stylWstepu.font, System.Drawing.FontStyle.Regular);
            print.format.Alignment = System.Drawing.StringAlignment.Center;
            print.format.LineAlignment = System.Drawing.StringAlignment.Center;
            print.color = stylWstepu.fontColor;
            return print;
        }
        /// <summary>
        /// Style for a caption under a signature value: the intro font family at a fixed 8 pt,
        /// centred.
        /// </summary>
        private PrintInstruction.PrintTextParameter SignatureDescriptionParameter(string text)
        {
            PrintInstruction.PrintTextParameter print = new PrintInstruction.PrintTextParameter();
            print.font = new Font(stylWstepu.font.FontFamily, 8, System.Drawing.FontStyle.Regular);
            print.text = text;
            print.format.Alignment = System.Drawing.StringAlignment.Center;
            print.format.LineAlignment = System.Drawing.StringAlignment.Center;
            print.color = stylWstepu.fontColor;
            return print;
        }
        /// <summary>
        /// With calculate true nothing is drawn: the heights of the four blocks are added from
        /// StartYTocalculate and false is returned as soon as the total passes the page bottom.
        /// With calculate false the blocks are drawn from CursorY and true is returned. Up to three
        /// signatures appear, two under the first heading and one under the second.
        /// </summary>
        protected virtual bool PrintSignatures(bool calculate, float StartYTocalculate)
        {
            float totalH = PrintInstruction.CursorY + 5;
            if (calculate) totalH = StartYTocalculate;
            //print signatures
            List<ProtocolClassMainSettings.Signature> sig = Program.protokol.mainInformationData.SignaturesGet_Full(_TREk_1_ID, typTabeli.ToString());
            // Signatures are taken for this table first, then from the global set stored under id
            // -1, then none.
            if (sig == null) sig = Program.protokol.mainInformationData.SignaturesGet_Full(-1, "Global");
            if (sig == null) sig = new List<ProtocolClassMainSettings.Signature>();


            // Three columns of equal share for every signature grid.
            List<int> configuration = new List<int>(new int[] { 33, 33, 33 });

            PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
            sys.font = new Font(stylWstepu.font, System.Drawing.FontStyle.Bold);
            sys.format.Alignment = System.Drawing.StringAlignment.Near;
            sys.format.LineAlignment = System.Drawing.StringAlignment.Near;
            sys.color = stylWstepu.fontColor;
            sys.text = Program.interfaceLang.ReadString("controlSignatures", "labelTestContructed", "labelTestContructed");
            if (calculate)
            {
                totalH = totalH + PrintInstruction.PrintTextHeight(
                        PrintInstruction.obszarZadruku.X,
                        sys, PrintInstruction.BorderTyp.Empty, 0, 0);
                if (totalH > PrintInstruction.obszarZadruku.Bottom) return false;
            }
            else
                PrintInstruction.CursorY = PrintInstruction.PrintText(
                        PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                        sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            // Four grid rows: first signature values, their captions, second signature values,
            // their captions.
            PrintInstruction.PrintTextParameter[][] parameters = new PrintInstruction.PrintTextParameter[4][];
            parameters[0] = new PrintInstruction.PrintTextParameter[3];
            parameters[1] = new PrintInstruction.PrintTextParameter[3];
            parameters[2] = new PrintInstruction.PrintTextParameter[3];
            parameters[3] = new PrintInstruction.PrintTextParameter[3];
            parameters[0][0] = SignatureParameter();
            parameters[0][1] = SignatureParameter();
            parameters[0][2] = SignatureParameter();
            // A missing signature leaves its cells empty here, and they get the placeholder below.
            if (sig.Count > 0)
            {
                parameters[0][0].text = sig[0].function;
                parameters[0][1].text = sig[0].name;
                parameters[0][2].text = sig[0].poweNumber;
            }
            // An empty field becomes two line breaks and a dotted line, so the cell keeps two
            // blank lines above a dotted line.
            if (string.IsNullOrEmpty(parameters[0][0].text)) parameters[0][0].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[0][1].text)) parameters[0][1].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[0][2].text)) parameters[0][2].text = "\n\n..........................................";
            parameters[1][0] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelFunction", "labelFunction"));
            parameters[1][1] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelName", "labelName"));
            parameters[1][2] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelDescription", "labelDescription"));
            parameters[2][0] = SignatureParameter();
            parameters[2][1] = SignatureParameter();
            parameters[2][2] = SignatureParameter();
            if (sig.Count > 1)
            {
                parameters[2][0].text = sig[1].function;
                parameters[2][1].text = sig[1].name;
                parameters[2][2].text = sig[1].poweNumber;
            }
            if (string.IsNullOrEmpty(parameters[2][0].text)) parameters[2][0].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[2][1].text)) parameters[2][1].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[2][2].text)) parameters[2][2].text = "\n\n..........................................";
            parameters[3][0] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelFunction", "labelFunction"));
            parameters[3][1] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelName", "labelName"));
            parameters[3][2] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelDescription", "labelDescription"));
            // The grid height is measured from totalH, so the running total already includes the
            // heading above it.
            if (calculate)
            {
                totalH = totalH + PrintInstruction.PrintGridText_CalculateHeight(configuration, parameters, PrintInstruction.BorderTyp.Empty,
                    PrintInstruction.obszarZadruku.X, totalH, PrintInstruction.obszarZadruku.Width);
                if (totalH > PrintInstruction.obszarZadruku.Bottom) return false;
            }
            else
                PrintInstruction.CursorY = PrintInstruction.PrintGridText(configuration, parameters, PrintInstruction.BorderTyp.Empty,
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

            // sys is reused with only its text changed for the second heading.
            sys.text = Program.interfaceLang.ReadString("controlSignatures", "labelProtocolCheck", "labelProtocolCheck");
            if (calculate)
            {
                totalH = totalH + PrintInstruction.PrintTextHeight(
                        PrintInstruction.obszarZadruku.X,
                        sys, PrintInstruction.BorderTyp.Empty, 0, 0);
                if (totalH > PrintInstruction.obszarZadruku.Bottom) return false;
            }
            else
                PrintInstruction.CursorY = PrintInstruction.PrintText(
                        PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                        sys, PrintInstruction.BorderTyp.Empty, 0, 0);

            // A two-row grid for the third signature and its captions; any signature after the
            // third is not printed.
            parameters = new PrintInstruction.PrintTextParameter[2][];
            parameters[0] = new PrintInstruction.PrintTextParameter[3];
            parameters[1] = new PrintInstruction.PrintTextParameter[3];
            parameters[0][0] = SignatureParameter();
            parameters[0][1] = SignatureParameter();
            parameters[0][2] = SignatureParameter();
            if (sig.Count > 2)
            {
                parameters[0][0].text = sig[2].function;
                parameters[0][1].text = sig[2].name;
                parameters[0][2].text = sig[2].poweNumber;
            }
            if (string.IsNullOrEmpty(parameters[0][0].text)) parameters[0][0].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[0][1].text)) parameters[0][1].text = "\n\n..........................................";
            if (string.IsNullOrEmpty(parameters[0][2].text)) parameters[0][2].text = "\n\n..........................................";

            parameters[1][0] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelFunction", "labelFunction"));
            parameters[1][1] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelName", "labelName"));
            parameters[1][2] = SignatureDescriptionParameter(Program.Lang.ReadString("controlSignatures", "labelDescription", "labelDescription"));
            if (calculate)
            {
                totalH = totalH + PrintInstruction.PrintGridText_CalculateHeight(configuration, parameters, PrintInstruction.BorderTyp.Empty,
                    PrintInstruction.obszarZadruku.X, totalH, PrintInstruction.obszarZadruku.Width);
                if (totalH > PrintInstruction.obszarZadruku.Bottom) return false;
            }
            else
                PrintInstruction.CursorY = PrintInstruction.PrintGridText(configuration, parameters, PrintInstruction.BorderTyp.Empty,
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

            return true;
        }

        /// <summary>
        /// Width of the visible columns only; hidden columns do not count.
        /// </summary>
        internal float TableWidth
        {
            get
            {
                float width = 0;
                for (int idx = 0; idx < listaKolumn.Count; idx++)
                    if (listaKolumn[idx].print)
                        width += listaKolumn[idx].width;
                return width;
            }
        }
        /// <summary>
        /// Sum of widths of the visible columns before the index-th visible column, counting from
        /// 1; e.g. visible widths 50, 80 and 120 with index 3 give 130, index 1 or 0 gives 0, and
        /// an index past the last visible column gives the full table width.
        /// </summary>
        protected float GetXPositionColumn(int index)
        {
            float size = 0;
            int col = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    col += 1;
                    if (col >= index) break;
                    else size += listaKolumn[i].width;
                }
            }
            return size;
        }

        /// <summary>
        /// Replaces the column list with the stored settings for this table type.
        /// </summary>
        private void LoadColumnsSetup()
        {
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(typTabeli);
        }
        /// <summary>
        /// Makes the visible width equal the print area width, changing widths in place; each new
        /// width is rounded with Convert.ToInt32.
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            float actualTableWidth = TableWidth;
            // Exact float comparison; any difference goes on to the resizing below.
            if (actualTableWidth == PrintInstruction.obszarZadruku.Width)
                return; //actual colmn setup width is ok

            if (actualTableWidth < PrintInstruction.obszarZadruku.Width)
            {
                //width is less then page, to up one or all columns
                //loof for column type is "Opis wiersza"
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    // When the table is too narrow, the first PunktPomirowy column takes the whole
                    // gap and nothing else changes; e.g. a visible width of 600 on a 700 page
                    // widens it by 100.
                    if (listaKolumn[i].typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        //if column is the one, update width and skip next processing.
                        listaKolumn[i].width=listaKolumn[i].width+ Convert.ToInt32(PrintInstruction.obszarZadruku.Width - actualTableWidth);
                        return;
                    }
                }

                //no column with single description of point of measurement
                //update all of columns
                float multi = PrintInstruction.obszarZadruku.Width / actualTableWidth;
                // Otherwise every column, hidden ones included, is scaled by page width divided by
                // table width; e.g. widths 100, 200 and 300 on a 700 page scale by about 1.1667 to
                // 117, 233 and 350, totalling 700.
                for (int i = 0; i < listaKolumn.Count; i++)
                    listaKolumn[i].width = Convert.ToInt32(listaKolumn[i].width * multi);

                // Rounding can overshoot; the excess, as a negative difference, is taken off the
                // last visible column.
                if (TableWidth > PrintInstruction.obszarZadruku.Width)
                {
                    //if last one calculated column is not one then up this colum
                    for (int i = listaKolumn.Count - 1; i > 0; i--)
                        if (listaKolumn[i].print)
                        {
                            listaKolumn[i].width=listaKolumn[i].width+ Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                            return;
                        }
                }
                return;
            }
            else
            {
                //działa jak powyżej

                float multi = PrintInstruction.obszarZadruku.Width / actualTableWidth;

                // A too-wide table is first scaled down the same way.
                for (int i = 0; i < listaKolumn.Count; i++)
                    listaKolumn[i].width = Convert.ToInt32(listaKolumn[i].width * multi);

                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    // The first PunktPomirowy column then absorbs any rounding difference,
                    // positive or negative.
                    if (listaKolumn[i].typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        listaKolumn[i].width=listaKolumn[i].width+ Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        return;
                    }
                }

                // Without such a column, only a total above the page width is corrected, on the
                // last visible column.
                if (TableWidth > PrintInstruction.obszarZadruku.Width)
                {
                    //if last one calculated column is not one then up this colum
                    for (int i = listaKolumn.Count - 1; i > 0; i--)
                        if (listaKolumn[i].print)
                        {
                            listaKolumn[i].width=listaKolumn[i].width+ Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Name of the data column holding the row type; a subclass may return a different name.
        /// </summary>
        protected virtual string KolumnTypName()
        {
            return "TAB_RowTyp";
        }

        /// <summary>
        /// Case-insensitive lookup by column name; null when no column matches.
        /// </summary>
        protected ColumnSetup GetColumn(string name)
        {
            for (int i = 0; i < listaKolumn.Count; i++)
                if (listaKolumn[i].columnName.ToLower() == name.ToLower())
                    return listaKolumn[i];
            return null;
        }

        /// <summary>
        /// Chooses the general-condition column names for the table type and keeps only those not
        /// printed as visible columns, since visible ones already show their value in every row.
        /// </summary>
        private void PrepreWarunkiOgolne()
        {
            switch (typTabeli)
            {
                case TableAndElements.TableR01: warunkiOgolneKolumny = tableR01WarunkiOgolne.warunkiOgolneNazwy(); break;
                case TableAndElements.TableR03: warunkiOgolneKolumny = tableR03WarunkiOgolne.warunkiOgolneNazwy(); break;
                // R05, R12 and any other type have no general conditions, so no conditions row is
                // ever printed for them.
                case TableAndElements.TableR05: warunkiOgolneKolumny = new List<string>(); break;
                case TableAndElements.TableR07: warunkiOgolneKolumny = tableR07WarunkiOgolne.warunkiOgolneNazwy(); break;
                case TableAndElements.TableR08: warunkiOgolneKolumny = tableR08WarunkiOgolne.warunkiOgolneNazwy(); break;
                default: warunkiOgolneKolumny = new List<string>(); break;
            }

            // Names are removed from the condition list while looping over listaKolumn, so the
            // loop itself is unaffected.
            for (int i=0;i<listaKolumn.Count;i++)
            {
                if (warunkiOgolneKolumny.Contains(listaKolumn[i].columnName) && listaKolumn[i].print)
                    warunkiOgolneKolumny.Remove(listaKolumn[i].columnName);
            }
            return;
        }
        /// <summary>
        /// Formats the current row's condition values and compares them with the stored set; on any
        /// difference it stores the new set, builds the conditions text and its height, and marks
        /// the row for printing. With an empty condition list the new set is empty and nothing is
        /// marked.
        /// </summary>
        private void DetectNewWarunkiOgolne(int currentRow)
        {
            Dictionary<string, string> newWarunki = new Dictionary<string, string>();
            StringFormat fText;

            // Each name must match a column in listaKolumn through GetColumn and appear only once,
            // since Dictionary.Add throws on a repeated key.
            for (int i = 0; i < warunkiOgolneKolumny.Count; i++)
            {
                string val = FormatowanieKomorki(currentRow, GetColumn(warunkiOgolneKolumny[i]), out fText);
                newWarunki.Add(warunkiOgolneKolumny[i], val);
            }

            // Only keys of the new set are checked, each for a missing or changed value in the
            // stored set.
            bool isDiferent = false;
            foreach (KeyValuePair<string, string> kvp in newWarunki)
            {
                string test;
                if (!wierszWarunkowOgolnych.currentWarunki.TryGetValue(kvp.Key, out test))
                {
                    isDiferent = true;
                    break;
                }
                else if (test != kvp.Value)
                {
                    isDiferent = true;
                    break;
                }
            }

            if (isDiferent)
            {
                wierszWarunkowOgolnych.print = true;
                wierszWarunkowOgolnych.currentWarunki = newWarunki;
                //drukowanie nowego rzędu

                string txt = "";
                foreach (KeyValuePair<string, string> kvp in newWarunki)
                {
                    ColumnSetup kol = GetColumn(kvp.Key);
                    if (kol != null)
                    {
                        if (txt.Length > 0) txt += ", ";
                        // Parts read "label = value unit" and are joined by ", ", e.g. "A = 1 x, B
                        // = 2 y".
                        txt = txt + kol.text + " = " + kvp.Value + " " + kol.getUnit;
                    }
                }

                wierszWarunkowOgolnych.tekst = txt;

                fText = new StringFormat();
                fText.LineAlignment = StringAlignment.Center;
                fText.Alignment = StringAlignment.Near;

                // The width is measured but only the height is kept, and that height is one line
                // of the row font at 100 dpi, so the conditions row is always one line high.
                SizeF txtSize = new SizeF(PrintInstruction.kartka.Graphics.MeasureString(txt, styleTabeli.CzcionkaPomiarow,
                    Convert.ToInt32(PrintInstruction.obszarZadruku.Width),
                    fText).Width,
                    styleTabeli.CzcionkaPomiarow.GetHeight(100)); //tekst nie moze być długi - z definicjii t.7 tekst jest jeden wiersz.
                wierszWarunkowOgolnych.wymaganaWysokosc = txtSize.Height;
            }
        }
        /// <summary>
        /// Draws the pending conditions row across the full width at the cursor in the OK colours
        /// and returns its height, or 0 when none is pending. It does not move the cursor; the
        /// caller adds the returned height.
        /// </summary>
        private float PrintWierszWarunkiOgolne()
        {
            if (!wierszWarunkowOgolnych.print) return 0;

            StringFormat format = new StringFormat();
            PrintInstruction.PrintTextParameter sys = new PrintInstruction.PrintTextParameter();
            sys.font = styleTabeli.CzcionkaPomiarow;
            sys.format = format;
            sys.width_pix = PrintInstruction.obszarZadruku.Width;
            sys.text = wierszWarunkowOgolnych.tekst;
            sys.color = styleTabeli.KolorPomiarowTextOK;

            PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, sys, PrintInstruction.BorderTyp.Soft,
                              wierszWarunkowOgolnych.wymaganaWysokosc,
                              styleTabeli.KolorPomiarowTloOK);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc,
                PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc,
                PrintInstruction.BorderTyp.Normal);

            // Clearing the flag makes every later call return 0 until DetectNewWarunkiOgolne finds
            // new values.
            wierszWarunkowOgolnych.print = false;
            return wierszWarunkowOgolnych.wymaganaWysokosc;
        }
    }
}
