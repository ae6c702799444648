/*
 * Drives the table editing tools of R07 and R08 table forms on live windows and checks the outcome
 * in the grid and in the table's data object. Each test builds a form for its own protocol file
 * and fills rows through the helpers here. It then calls the tool through a public method, a
 * private handler reached by reflection, or simulated mouse and key input. Dialogs a tool opens
 * are answered by NaOknie or NaKomunikacie callbacks, which are registered before the action that
 * opens the dialog. The system clipboard carries state from each Copy or Cut to the Past that
 * follows it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using ComponentFactory.Krypton.Ribbon;
using LannoTro.KontrolkiGlowne.badania;
using LannoTro.KontrolkiGlowne.badania.tabele;
using LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// The table editing tools of parentTableForm on a protocol file: clipboard, double rows,
    /// moving and renumbering rows.
    /// </summary>
    public partial class ProtocolTests
    {
        /// <summary>
        /// An R08 form of a new protocol, shown, with rows whose symbols are the given texts.
        /// </summary>
        private Form R08ZWierszami(string plik, out tableR08Form tabela, params string[] symbole)
        {
            // The form is bound to the object id that ObiektDlaFormy returns for plik, so every
            // test gets an object of its own file.
            tabela = new tableR08Form(ObiektDlaFormy(plik));
            Form okno = PokazZWierszem(tabela);
            // The form from PokazZWierszem already has one row, since later tests use Rows[0]
            // without adding any. So Length - 1 more rows give one row per symbol; three symbols
            // add two rows. Every caller passes at least one symbol.
            tabela.AddNewDataRowInEndTable(symbole.Length - 1);
            for (int i = 0; i < symbole.Length; i++) Wpisz(tabela, i, "TAB_Symbol", symbole[i]);
            return okno;
        }

        /// <summary>
        /// Reads the TAB_Symbol cell of every grid row in display order, so assertions check the
        /// visible order and not the stored one.
        /// </summary>
        private static string[] Symbole(parentTableForm tabela)
        {
            DataGridView grid = tabela.dataGridView;
            string[] wynik = new string[grid.Rows.Count];
            // An empty cell reads as "", so the expected arrays can hold "" where a cell has no
            // value.
            for (int i = 0; i < wynik.Length; i++) wynik[i] = (grid.Rows[i].Cells["TAB_Symbol"].Value ?? "").ToString();
            return wynik;
        }

        /// <summary>
        /// Selects whole rows, as a click on the row headers does.
        /// </summary>
        private static void ZaznaczWiersze(parentTableForm tabela, params int[] wiersze)
        {
            DataGridView grid = tabela.dataGridView;
            // Full-row mode is set before selecting, which is why Copy after this helper reports
            // the FullRowSelect clipboard format.
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The first listed row becomes the current row; Past inserts before the current row,
            // so this chooses the paste target. Setting CurrentCell also selects that cell, hence
            // the ClearSelection after it.
            grid.CurrentCell = grid.Rows[wiersze[0]].Cells["TAB_Symbol"];
            // Clearing here also drops rows left selected by an earlier call, so only the listed
            // rows end up selected.
            grid.ClearSelection();
            foreach (int w in wiersze) grid.Rows[w].Selected = true;
        }

        /// <summary>
        /// A mouse click on the cell (column -1: the row header), through the grid's own handlers.
        /// </summary>
        private static void Kliknij(DataGridView grid, int kolumna, int wiersz)
        {
            // With kolumna -1 this is the row header rectangle; the cell must be on screen, or the
            // rectangle is empty and the click lands at the grid's corner.
            System.Drawing.Rectangle komorka = grid.GetCellDisplayRectangle(kolumna, wiersz, false);
            // The click point is the centre of the cell, so the grid's hit test resolves it to
            // that cell or header.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, komorka.X + komorka.Width / 2, komorka.Y + komorka.Height / 2, 0);
            foreach (string zdarzenie in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // OnMouseDown and OnMouseUp are protected, so reflection runs them in that order,
                // letting the grid's own selection and current-cell logic react as to a real
                // click.
                typeof(DataGridView).GetMethod(zdarzenie, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
            }
        }

        [Fact]
        public void CopiedRows_ArePastedBeforeTheCurrentRow_AndCutRowsPasteBack()
        {
            tableR08Form tabela;
            using (R08ZWierszami("clip.sp2", out tabela, "A1", "B1", "C1"))
            {
                // Rows A1 and B1 are copied as whole rows.
                ZaznaczWiersze(tabela, 0, 1);
                tabela.Copy();
                Assert.Equal("LannoTro.protocolData.FullRowSelect", tabela.AnalizaSchowka());
                // The current row is C1, so the copied pair is inserted before it: A1, B1, A1, B1,
                // C1.
                ZaznaczWiersze(tabela, 2);
                tabela.Past(1);
                Assert.Equal(new[] { "A1", "B1", "A1", "B1", "C1" }, Symbole(tabela));

                // Cut removes row 1 (B1) from A1, B1, A1, B1, C1, giving A1, A1, B1, C1, and puts
                // it on the clipboard in the same full-row format.
                ZaznaczWiersze(tabela, 1);
                tabela.Cut();
                Assert.Equal(new[] { "A1", "A1", "B1", "C1" }, Symbole(tabela));
                Assert.Equal("LannoTro.protocolData.FullRowSelect", tabela.AnalizaSchowka());
                // Row 3 is C1, so the cut B1 goes in before it: A1, A1, B1, B1, C1.
                ZaznaczWiersze(tabela, 3);
                tabela.Past(1);
                Assert.Equal(new[] { "A1", "A1", "B1", "B1", "C1" }, Symbole(tabela));

                // Delete after a click into the last row and on its header.
                Kliknij(tabela.dataGridView, tabela.dataGridView.Columns["TAB_Symbol"].Index, 4);
                // The cell click makes row 4 current and the header click selects the whole row,
                // so DeleteRows removes only C1.
                Kliknij(tabela.dataGridView, -1, 4);
                tabela.DeleteRows();
                Assert.Equal(new[] { "A1", "A1", "B1", "B1" }, Symbole(tabela));
            }
        }

        [Fact]
        public void CopiedCells_OverwriteUpToATitleRow_ThenGoInBeforeIt_AndFillAnEmptyTable()
        {
            tableR08Form tabela;
            using (R08ZWierszami("cells.sp2", out tabela, "A1", "B1", "C1"))
            {
                // The form's data object, read directly so the title row can be inserted and
                // checked by index.
                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, tabela.GetTreeID);
                // Builds the values of a title row placed before row 2, so the table becomes A1,
                // B1, title, C1.
                Dictionary<string, object> tytul = dane.DictionaryForTitleRowOnBefore(2, null);
                tytul.Add(dane.SpecyficzneKolumny.ColumnTitleText, "Room 1");
                dane.InsertDataRow(null, tytul, "title");
                // The grid is reloaded so it shows the title row inserted straight into the data.
                tabela.LoadData();
                DataGridView grid = tabela.dataGridView;
                // Cell mode with two symbol cells selected makes Copy report the CellSelect format
                // instead of whole rows.
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.CurrentCell = grid.Rows[0].Cells["TAB_Symbol"];
                grid.ClearSelection();
                grid.Rows[0].Cells["TAB_Symbol"].Selected = true;
                grid.Rows[1].Cells["TAB_Symbol"].Selected = true;
                tabela.Copy();
                Assert.Equal("LannoTro.protocolData.CellSelect", tabela.AnalizaSchowka());

                // From B1 down: A1 over B1, then the title row stops the overwrite and B1 goes in before it.
                grid.CurrentCell = grid.Rows[1].Cells["TAB_Symbol"];
                // From row 1, A1 overwrites B1. The next row down is the title at index 2, so B1
                // is inserted before it, giving A1, A1, B1, title, C1.
                tabela.Past(1);
                // The data rows are read again so the values written by Past are seen.
                dane.ReLoadRow();
                Assert.Equal(new[] { "A1", "A1", "B1", "C1" }, new[] { 0, 1, 2, 4 }.Select(i => (dane.ValueNeed(i, "TAB_Symbol") ?? "").ToString()));
                Assert.Equal("Room 1", dane.ValueNeed(3, dane.SpecyficzneKolumny.ColumnTitleText));
                Assert.Equal(ProtocolTableBase.rowType.TitleRow, dane.GetRowType(3));

                // A table with no rows has no current cell: the cells are appended.
                tableR08Form pusta = new tableR08Form(Program.protokol.ObiectTree.AddObject(0, "Switchboard B"));
                using (Form okno = new Form())
                {
                    pusta.Dock = DockStyle.Fill;
                    okno.Controls.Add(pusta);
                    okno.Show();
                    // The clipboard still holds the two cells copied above, so Past appends them
                    // as new rows A1 and B1.
                    pusta.Past(1);
                    Assert.Equal(new[] { "A1", "B1" }, Symbole(pusta));
                }
            }
        }

        [Fact]
        public void TextFromASpreadsheet_IsLaidOverTheVisibleColumnsFromTheCurrentCell()
        {
            tableR08Form tabela;
            using (R08ZWierszami("text.sp2", out tabela, "A1"))
            {
                // Tab separates the columns and CRLF separates the rows, as spreadsheet text does:
                // two rows of two values.
                Clipboard.SetText("S1\tSocket\r\nS2\tLight");
                Assert.Equal("UnicodeText", tabela.AnalizaSchowka());
                tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Symbol"];
                // S1 overwrites A1 and S2 adds a row. Each second value lands in the next visible
                // column after TAB_Symbol, which the test expects to be TAB_Name.
                tabela.Past(1);
                Assert.Equal(new[] { "S1", "S2" }, Symbole(tabela));
                Assert.Equal("Light", tabela.dataGridView.Rows[1].Cells["TAB_Name"].Value);
            }
        }

        [Fact]
        public void DoubleRow_OnceSeveralTimesAndAtTheEnd_CopiesTheSelectedRows()
        {
            tableR08Form tabela;
            using (R08ZWierszami("double.sp2", out tabela, "A1", "B1"))
            {
                Wpisz(tabela, 0, "TAB_Name", "Socket");
                ZaznaczWiersze(tabela, 0);
                // Row 0 is copied once, directly after itself, and the symbol is continued: A1,
                // A2, B1. The name Socket goes with it.
                tabela.DoubleRow(1, false, true, false);
                Assert.Equal(new[] { "A1", "A2", "B1" }, Symbole(tabela));
                Assert.Equal("Socket", tabela.dataGridView.Rows[1].Cells["TAB_Name"].Value);

                ZaznaczWiersze(tabela, 0);
                // Row 0 is copied twice to the end of the table: three rows become five, and the
                // last one carries Socket.
                tabela.DoubleRow(2, true, false, false);
                Assert.Equal(5, tabela.dataGridView.Rows.Count);
                Assert.Equal("Socket", tabela.dataGridView.Rows[4].Cells["TAB_Name"].Value);

                // Over the rows below, only into empty cells: B1's symbol stays.
                ZaznaczWiersze(tabela, 1);
                // Row 1 (A2, Socket) is laid over the row below it without adding rows. B1's
                // filled symbol is kept and its empty name becomes Socket.
                tabela.DoubleRow(1, false, false, true);
                Assert.Equal("B1", Symbole(tabela)[2]);
                Assert.Equal("Socket", tabela.dataGridView.Rows[2].Cells["TAB_Name"].Value);
                Assert.Equal(5, tabela.dataGridView.Rows.Count);
            }
        }

        [Fact]
        public void MoveRow_SwapsTheSelectedBlock_AndRenumberingSkipsTitleRows()
        {
            tableR08Form tabela;
            using (R08ZWierszami("move.sp2", out tabela, "A1", "B1", "C1"))
            {
                ZaznaczWiersze(tabela, 1, 2);
                // Selected B1 and C1 move up one place as a block and A1 swaps below them: B1, C1,
                // A1.
                tabela.MoveRow(true);
                Assert.Equal(new[] { "B1", "C1", "A1" }, Symbole(tabela));
                // The block is already at the top, so a second move up changes nothing.
                tabela.MoveRow(true);
                Assert.Equal(new[] { "B1", "C1", "A1" }, Symbole(tabela));

                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, tabela.GetTreeID);
                // A title row before row 1 gives B1, title, C1, A1.
                Dictionary<string, object> tytul = dane.DictionaryForTitleRowOnBefore(1, null);
                tytul.Add(dane.SpecyficzneKolumny.ColumnTitleText, "Room 1");
                dane.InsertDataRow(null, tytul, "title");
                tabela.LoadData();
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_No"];
                // The private context menu handler runs directly, with null sender and empty args,
                // as the menu click would.
                typeof(parentTableForm).GetMethod("contextMenuRenumerateRow_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { null, System.EventArgs.Empty });
                dane.ReLoadRow();
                // Numbers run 1, 2, 3 over the data rows only; the title row's TAB_No stays empty.
                Assert.Equal(new[] { "1", "", "2", "3" }, new[] { 0, 1, 2, 3 }.Select(i => (dane.ValueNeed(i, "TAB_No") ?? "").ToString()));
            }
        }

        [Fact]
        public void MeterReadings_ReachTheR08TableWhosePageIsSelected_AndPhaseOneMakesOneRow()
        {
            long obiekt = ObiektDlaFormy("meter.sp2");
            // A tree node for the object, with the long id cast to int for TREk_1_ID.
            ProtocolClassTree.TreeObject wezel = new ProtocolClassTree.TreeObject { TREk_1_ID = (int)obiekt, name = "Switchboard A" };
            using (Form okno = new Form())
            using (mainObiectBadania panel = new mainObiectBadania(wezel, new KryptonGallery()))
            {
                panel.Dock = DockStyle.Fill;
                okno.Controls.Add(panel);
                okno.Show();
                // The R08 page is added to the panel, and its table becomes the target of the
                // meter window's handlers.
                panel.DodajTabele(TableAndElements.TableR08);
                Reader5.ReaderForm miernik = Program.bazaDanych.oknoDanych;
                // The first two readings carry bank and cell; the third has none.
                List<Dictionary<string, string>> odczyty = new List<Dictionary<string, string>>
                {
                    new Dictionary<string, string> { { "MIE_RISO_R1", "550M" }, { "MIE_RISO_UISO", "500" }, { "MIE_Bank", "1" }, { "MIE_Cell", "1" } },
                    new Dictionary<string, string> { { "MIE_RISO_R1", ">999M" }, { "MIE_RISO_UISO", "500" }, { "MIE_Bank", "1" }, { "MIE_Cell", "2" } },
                    new Dictionary<string, string> { { "MIE_RISO_R1", "700M" }, { "MIE_RISO_UISO", "500" } },
                };
                // Each reading makes its own row. "550M" is stored as 550000000, so the M suffix
                // multiplies by one million.
                miernik.funckja_DodajPomiarClick(new Reader5.EventArgDaneZmiernika("Meter", odczyty, null));
                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, obiekt);
                Assert.Equal(3, dane.RowCount);
                Assert.Equal(550000000m, decimal.Parse(dane.ValueNeed(0, "TAB_RL1PE").ToString()));
                // An over-range reading is kept as text, as ">999.00", rather than as a number.
                Assert.Equal(">999.00", dane.ValueNeed(1, "TAB_RL1PE"));
                // The row info joins the source name with bank and cell: "Meter", bank 1, cell 2.
                Assert.Equal("Meter:1/2", dane.ValueNeed(1, "TAB_RowInfo"));

                // Phase 1: three readings are L1-PE, L1-N and N-PE of one row; the last one
                // carries no bank, so no bank range is written.
                miernik.funckja_KopiujFaza1Click(new Reader5.EventArgDaneZmiernika("Meter", odczyty, null));
                dane.ReLoadRow();
                Assert.Equal(4, dane.RowCount);
                Assert.Equal(700000000m, decimal.Parse(dane.ValueNeed(3, "TAB_RNPE").ToString()));
                // With no bank or cell on the reading, dashes stand in the row info.
                Assert.Equal("Meter:—/—", dane.ValueNeed(3, "TAB_RowInfo"));

                // Overwrite from the first row: a reading with no bound value leaves its row as it is.
                DataGridView grid = ((parentTableForm)miernik.funckja_NadpiszPomiarClick.Target).dataGridView;
                grid.CurrentCell = grid.Rows[0].Cells["TAB_RL1PE"];
                // Readings map in order to rows from the current row. The second has no
                // MIE_RISO_R1, so row 1 keeps ">999.00" while rows 0 and 2 get 100M and 300M.
                odczyty = new List<Dictionary<string, string>>
                {
                    new Dictionary<string, string> { { "MIE_RISO_R1", "100M" } },
                    new Dictionary<string, string> { { "MIE_Cell", "9" } },
                    new Dictionary<string, string> { { "MIE_RISO_R1", "300M" } },
                };
                miernik.funckja_NadpiszPomiarClick(new Reader5.EventArgDaneZmiernika("Meter", odczyty, null));
                dane.ReLoadRow();
                // Overwriting adds no rows.
                Assert.Equal(4, dane.RowCount);
                Assert.Equal(new[] { 100000000m, 300000000m }, new[] { 0, 2 }.Select(i => decimal.Parse(dane.ValueNeed(i, "TAB_RL1PE").ToString())));
                Assert.Equal(">999.00", dane.ValueNeed(1, "TAB_RL1PE"));

                // Closing the panel unhooks its table from the meter window, leaving the add
                // handler null.
                panel.Zamknij();
                Assert.Null(miernik.funckja_DodajPomiarClick);
            }
        }

        [Fact]
        public void SchematicEntriesWithValuesButNoTargetColumn_AreInsertedAndWrittenOverWithTheirSymbols()
        {
            tableR08Form tabela;
            using (R08ZWierszami("schematic.sp2", out tabela, "A1", "B1"))
            {
                // The form registers as the receiver of the schematic window, so that window's
                // insert and overwrite calls reach this table.
                tabela.OdbiorcaDanych(true);
                frmDaneZTelbetorSchematic okno = Program.bazaDanych.oknoDanychSS;
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Symbol"];
                // With row 1 current, the entry is inserted before B1: A1, S1, B1.
                okno.funckja_WstawPomiarClick(Wpisy("S1"));
                Assert.Equal(new[] { "A1", "S1", "B1" }, Symbole(tabela));

                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Symbol"];
                // The overwrite goes to row 0, replacing A1 with S0. The grid is reloaded before
                // it is read.
                okno.funckja_NadpiszPomiarClick(Wpisy("S0"));
                tabela.LoadData();
                Assert.Equal(new[] { "S0", "S1", "B1" }, Symbole(tabela));
                // The registration is undone, since the schematic window lives in
                // Program.bazaDanych and outlives this test.
                tabela.OdbiorcaDanych(false);
            }
        }

        /// <summary>
        /// One schematic entry with a symbol and a value, with no table column chosen for values.
        /// </summary>
        private static EventArgDaneZSS Wpisy(string symbol)
        {
            // Only Symbol and Value keys are set, so no target column is chosen for the value.
            EventArgDaneZSS dane = new EventArgDaneZSS();
            dane.dane = new List<Dictionary<EventArgDaneZSS.EnumValueType, string>>
            {
                new Dictionary<EventArgDaneZSS.EnumValueType, string>
                {
                    { EventArgDaneZSS.EnumValueType.Symbol, symbol },
                    { EventArgDaneZSS.EnumValueType.Value, "5" },
                },
            };
            return dane;
        }

        /// <summary>
        /// Answers the next message box with odpowiedz, from a timer of its message loop.
        /// </summary>
        private static void NaKomunikacie(DialogResult odpowiedz)
        {
            // The dialog is matched by its runtime type name, and setting DialogResult closes the
            // modal box with that answer.
            NaOknie(okno => okno.GetType().Name == "MessageBoxForm", okno => okno.DialogResult = odpowiedz);
        }

        private static void NacisnijKlawisz(parentTableForm tabela, char klawisz)
        {
            // The private KeyPress handler is called directly, with the grid as sender; Enter is
            // (char)13.
            typeof(parentTableForm).GetMethod("dataGridView1_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { tabela.dataGridView, new KeyPressEventArgs(klawisz) });
        }

        [Fact]
        public void TitleRowEdit_RenamesTheGroup_AndYesGivesItsRowsTheNewConditions()
        {
            long obiekt = ObiektDlaFormy("title.sp2");
            tableR07Form tabela = new tableR07Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                // Two data rows; the title inserted before row 0 then gives title, row, row.
                tabela.AddNewDataRowInEndTable(1);
                ProtocolTableBase dane = Tabela(TableAndElements.TableR07, obiekt);
                Dictionary<string, object> tytul = dane.DictionaryForTitleRowOnBefore(0, null);
                tytul.Add(dane.SpecyficzneKolumny.ColumnTitleText, "Room 1");
                tytul.Add(dane.SpecyficzneKolumny.ColumnSymbol, "R1");
                dane.InsertDataRow(null, tytul, "title");
                tabela.LoadData();
                // The current cell is on the title row, so Enter opens the title editor for it.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Symbol"];

                NaOknie<frmEditTitleRow>(f =>
                {
                    Pole<KryptonTextBox>(f, "textBoxTitle").Text = "Room 2";
                    List<KryptonTextBox> warunki = Pole<List<KryptonTextBox>>(f, "polaWarunkow");
                    List<ColumnSetup> kolumny = Pole<List<ColumnSetup>>(f, "kolumnyWarunkow");
                    // Condition boxes and their columns are parallel lists, so the index of TAB_Ta
                    // in one finds its box in the other.
                    warunki[kolumny.FindIndex(k => k.columnName == "TAB_Ta")].Text = "0.4";
                    // The question that OK asks is answered Yes ahead of time; Yes writes the new
                    // condition into the group's rows.
                    NaKomunikacie(DialogResult.Yes);
                    Kliknij(f, "buttonOk_Click");
                });
                NacisnijKlawisz(tabela, (char)13);

                dane.ReLoadRow();
                Assert.Equal("Room 2", dane.ValueNeed(0, dane.SpecyficzneKolumny.ColumnTitleText));
                // Both data rows under the title receive the 0.4 condition.
                Assert.Equal(0.4m, decimal.Parse(dane.ValueNeed(1, "TAB_Ta").ToString()));
                Assert.Equal(0.4m, decimal.Parse(dane.ValueNeed(2, "TAB_Ta").ToString()));
            }
        }

        [Fact]
        public void AutoFill_AValueForAllDataRows_IsStoredInTheBaseUnit()
        {
            tableR08Form tabela;
            using (R08ZWierszami("autofill.sp2", out tabela, "A1", "A2", "A3"))
            {
                // The current cell picks the column to fill; row 1 is current, yet all rows are
                // filled.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_RL1PE"];
                NaOknie<frmAutoWypelnienie>(f =>
                {
                    Pole<KryptonRadioButton>(f, "radioWszystkieWiersze").Checked = true;
                    // 500 entered here is stored as 500000000, a factor of one million.
                    Pole<KryptonNumericUpDown>(f, "numericWartosc").Value = 500;
                    Pole<KryptonCheckBox>(f, "checkBoxDelta").Checked = false;
                    Kliknij(f, "ribbonButtonOK_Click");
                });
                tabela.AutoFill();
                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, tabela.GetTreeID);
                for (int i = 0; i < 3; i++) Assert.Equal(500000000m, decimal.Parse(dane.ValueNeed(i, "TAB_RL1PE").ToString()));
            }
        }

        [Fact]
        public void RemarkAndContinuedSymbols_GoToEverySelectedRow()
        {
            tableR08Form tabela;
            using (R08ZWierszami("remark.sp2", out tabela, "A1", "X", "Y"))
            {
                ZaznaczWiersze(tabela, 0, 1, 2);
                // Symbols continue from the first selected row's A1, so X and Y become A2 and A3.
                tabela.AutoSymbolRename();
                Assert.Equal(new[] { "A1", "A2", "A3" }, Symbole(tabela));

                ZaznaczWiersze(tabela, 1, 2);
                NaOknie<frmWorning>(f =>
                {
                    Pole<KryptonTextBox>(f, "textBoxRemark").Text = "Cable damaged";
                    Kliknij(f, "buttonOk_Click");
                });
                // The remark goes only to the selected rows 1 and 2; row 0 stays empty.
                tabela.Uwagi();
                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, tabela.GetTreeID);
                Assert.Equal(new[] { "", "Cable damaged", "Cable damaged" }, new[] { 0, 1, 2 }.Select(i => (dane.ValueNeed(i, "TAB_Uwagi") ?? "").ToString()));
            }
        }

        [Fact]
        public void PickedFuse_FillsTheFuseGroupOfTheRow()
        {
            long obiekt = ObiektDlaFormy("fuse.sp2");
            tableR07Form tabela = new tableR07Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                // With the current cell on TAB_FuseName, a space opens the fuse picker.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_FuseName"];
                NaOknie<frmFuses>(f =>
                {
                    Pole<KryptonComboBox>(f, "comboBoxName").Text = "MCB";
                    Pole<KryptonComboBox>(f, "comboBoxCharacteristic").Text = "B";
                    Pole<KryptonComboBox>(f, "comboBoxIn").Text = "16";
                    Kliknij(f, "buttonOK_Click");
                });
                NacisnijKlawisz(tabela, ' ');
                ProtocolTableBase dane = Tabela(TableAndElements.TableR07, obiekt);
                Assert.Equal("MCB", dane.ValueNeed(0, "TAB_FuseName"));
                Assert.Equal("B", dane.ValueNeed(0, "TAB_FuseType"));
                Assert.Equal(16m, decimal.Parse(dane.ValueNeed(0, "TAB_FuseIn").ToString()));

                // A fuse cell copied carries its whole group to another row.
                tabela.AddNewDataRowInEndTable(1);
                // Copying only TAB_FuseIn and pasting it into another column of row 1 still writes
                // the name, type and rating of row 0.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_FuseIn"];
                tabela.Copy();
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_FuseName"];
                tabela.Past(1);
                dane.ReLoadRow();
                Assert.Equal("MCB", dane.ValueNeed(1, "TAB_FuseName"));
                Assert.Equal("B", dane.ValueNeed(1, "TAB_FuseType"));
                Assert.Equal(16m, decimal.Parse(dane.ValueNeed(1, "TAB_FuseIn").ToString()));
            }
        }

        [Fact]
        public void PastingWhenTheClipboardHoldsNoTableData_ChangesNothing()
        {
            tableR08Form tabela;
            using (R08ZWierszami("nodata.sp2", out tabela, "A1"))
            {
                // An image is not a format the table reads, so the clipboard is reported as
                // "Unknown".
                Clipboard.SetImage(new System.Drawing.Bitmap(4, 4));
                Assert.Equal("Unknown", tabela.AnalizaSchowka());
                // Past shows a message for unreadable content; it is answered OK in advance.
                NaKomunikacie(DialogResult.OK);
                tabela.Past(1);
                Assert.Equal(new[] { "A1" }, Symbole(tabela));
                // The wait cursor set for pasting is put back even though nothing was pasted.
                Assert.Equal(System.Windows.Forms.Cursors.Default, tabela.Cursor);
            }
        }

        [Fact]
        public void MeasuringPointsFromThePicker_FillTheCurrentRowAndNumberedNewRows()
        {
            long obiekt = ObiektDlaFormy("points.sp2");
            tableR07Form tabela = new tableR07Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Name"];
                NaOknie<frmPunktyPomiarowe>(f =>
                {
                    Pole<KryptonTextBox>(f, "textBoxNazwaPunktu").Text = "Socket";
                    // Three points numbered from 1, the later ones added as new rows.
                    Pole<KryptonNumericUpDown>(f, "numericIlosc").Value = 3;
                    Pole<KryptonCheckBox>(f, "checkBoxNumeruj").Checked = true;
                    Pole<KryptonNumericUpDown>(f, "numericStart").Value = 1;
                    Pole<KryptonCheckBox>(f, "checkBoxAddAsNewRow").Checked = true;
                    Kliknij(f, "buttonOK_Click");
                });
                NacisnijKlawisz(tabela, (char)13);
                ProtocolTableBase dane = Tabela(TableAndElements.TableR07, obiekt);
                // The first point goes into the current row, the others into new rows after it.
                Assert.Equal(3, dane.RowCount);
                // The number follows the name after a space, counting up from the start value.
                Assert.Equal(new[] { "Socket 1", "Socket 2", "Socket 3" }, new[] { 0, 1, 2 }.Select(i => (dane.ValueNeed(i, "TAB_Name") ?? "").ToString()));
            }
        }

        [Fact]
        public void GradePickedFromTheList_IsStored_AndTheAutomaticCursorMovesOnToTheNextEditableCell()
        {
            tableR08Form tabela;
            using (R08ZWierszami("grade.sp2", out tabela, "A1"))
            {
                // The setting is shared program state, so it is reset in finally for the tests
                // that follow.
                Program.bazaDanych.userProgramSetting.autoFinger.enable = true;
                try
                {
                    DataGridView grid = tabela.dataGridView;
                    grid.CurrentCell = grid.Rows[0].Cells["TAB_Ocena"];
                    NaOknie<comboBoxForm>(f =>
                    {
                        ListBox lista = Pole<ListBox>(f, "listBoxItems");
                        // The last list item is picked; it is stored as "2".
                        lista.SelectedIndex = lista.Items.Count - 1;
                        f.DialogResult = DialogResult.OK;
                    });
                    NacisnijKlawisz(tabela, (char)13);
                    ProtocolTableBase dane = Tabela(TableAndElements.TableR08, tabela.GetTreeID);
                    Assert.Equal("2", dane.ValueNeed(0, "TAB_Ocena"));
                    // The expected cell is the first visible, writable column to the right of
                    // TAB_Ocena.
                    int nastepna = grid.Columns["TAB_Ocena"].Index + 1;
                    while (!grid.Columns[nastepna].Visible || grid.Columns[nastepna].ReadOnly) nastepna++;
                    Assert.Equal(nastepna, grid.CurrentCell.ColumnIndex);
                }
                finally
                {
                    Program.bazaDanych.userProgramSetting.autoFinger.enable = false;
                }
            }
        }
    }
}
