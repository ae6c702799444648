/*
 * Implements the selection-driven operations shared by the table controls: moving rows up or down,
 * collecting the IDs of selected rows, picking values for list, checkbox, fuse and
 * measurement-point cells, applying general conditions to rows, and mouse and keyboard handling of
 * the grid. Most operations first turn the grid's selection into a sorted list of row indices or
 * IDs. In whole-row mode this comes from SelectedRows; in cell mode the row indices of the
 * selected cells are merged. The actual change is then handed to protocolTable, which holds the
 * data and the undo steps, and the grid is brought back in line through ReLoadRow. Longer
 * operations wrap their work in SuspendLayout and a wait cursor. After a cell edit they set
 * endEditOnPressEnter and call SzukajKolejnejKomurkiDoEdycji. The kontrolkaWarunkowOgolnych
 * control follows the current row and supplies general-condition values that are merged into new
 * and updated rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Bazowa klasa dla wszystkich "tabelek", zawiera wszystkie operacje wspólne dla dla nich
    /// </summary>
    internal partial class parentTableForm : childUserControl
    {
        #region obsługa menu kontekstowego "Przenieś wiersze do góry/do dołu"
        /// <summary>
        /// Zostaną przeniesione tylko zaznaczone komóki w down/up sąsiadujące bezpośrednio zaznaczonymi run.
        /// 
        /// Muszę to opisać:
        /// wiersze 5, 6, 7, 8, 14, 15 zaznaczone, licze jakie powinny być pojedyńcze range (rozłącznie lub sąsiadującie), więc w tym przypadku powinne być dwa: 5-6-7-8 (BĘDZIE ZLICZONE JAKO 4) i 14-15 (BĘDZIE ZLICZONE JAKO 2), dzięki temu wiem że 8 wierszy po prawej się zmieni i dwa po lewej. Następnie unikam wykonywania dużej ilości komend przenoszących pojedyńcze komórki a wykonuje przenoszenie tylko sasiadujacych zazanczonych komórek (czyli 5-6-7-8 i 14-15).
        /// </summary>
        /// <param name="up">true - w górę, false - w dół</param>
        internal void MoveRow(bool up)
        {
            //Sprawdzam czy coś jest zaznaczone, jeżeli nie -> return
            if (dataGridView.CurrentCell == null)
            {
                // With no current cell there is nothing to move, so the method returns before the
                // layout is suspended or the cursor is changed.
                return;
            }

            //wyszrzenie obiektu zaznaczonych komórek/wierszy
            Cursor = Cursors.WaitCursor;
            // Layout stays suspended until the end; every early return below must call
            // ResumeLayout and reset the cursor to match.
            dataGridView.SuspendLayout();

            //pomocniczy obiekt z listą zazanczonych indexów
            List<int> selectedIndex = new List<int>();

            // Selection modes other than whole-row and cell select add no indices here.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                //wszystkie wiersze zaznaczone, przenoszę
                for (int x = 0; x < dataGridView.SelectedRows.Count; x++)
                {
                    // In whole-row mode each row appears once in SelectedRows, so no duplicate
                    // check is needed.
                    selectedIndex.Add(dataGridView.SelectedRows[x].Index);
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                //odfiltrowuje tylko zaznaczone komórki

                //wymuszam zaznaczenie komóki która nie jest zaznaczona
                dataGridView.CurrentCell.Selected = true;

                //scalam wszystkie zazancznone komórki wiersze jako index, zawsze jest conajmniej jeden indeks
                for (int x = 0; x < dataGridView.SelectedCells.Count; x++)
                {
                    // Several selected cells can share a row, so each row index is added only
                    // once.
                    if (!selectedIndex.Contains(dataGridView.SelectedCells[x].RowIndex))
                    {
                        selectedIndex.Add(dataGridView.SelectedCells[x].RowIndex);
                    }
                }
            }

            //Parę sprawdzeń tego czy można przenieść 
            selectedIndex.Sort();

            // The list is sorted, so index 0 is the topmost selected row; if it is already row 0,
            // nothing can move up.
            if(up && selectedIndex[0] == 0)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }
            // The last list entry is the bottom-most selected row; if it is already the last grid
            // row, nothing can move down.
            if(!up && selectedIndex[selectedIndex.Count-1] == (dataGridView.RowCount - 1))
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }

            //obiekt do przenoszenia
            List<ProtocolClassTableAndElements.moveSegment> moveSegmentLista = new List<ProtocolClassTableAndElements.moveSegment>();
            // Holds the run of adjacent rows being built. It stays null until the first index is
            // seen, and is reset to null whenever a run is closed.
            ProtocolClassTableAndElements.moveSegment moveSegment = null; //(ID listy do przeniesienia, typ i ID elementu nad lub pod)

            //parsowanie zazancznonych indexów
            for (int x = 0; x < selectedIndex.Count; x++)
            {
                //wymuszam null tag
                dataGridView.Rows[selectedIndex[x]].Tag = null;

                // A gap in the sorted indices closes the current run. For example, with
                // 5,6,7,8,14,15 the run 5 to 8 closes when x reaches 14, because 14 > 8 + 1.
                if (moveSegment != null && selectedIndex[x] > selectedIndex[x - 1] + 1) // index nie sąsiaduje z poprzednim, więc zamykam poprzedni range
                {
                    if (!up)
                    { //to samo co przy pierwszym indeksie ale tylko w dół
                        // When moving down, a run's neighbour is the row just below its last
                        // member, e.g. row 9 for the run 5 to 8; this can only be known once the
                        // run has ended.
                        moveSegment.idSasiada = (long)dataGridView.Rows[selectedIndex[x - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                        moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[selectedIndex[x - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    }
                    // The closed run is stored, and the current index then starts a new run in the
                    // block below.
                    moveSegmentLista.Add(moveSegment);
                    moveSegment = null; // wymuszam tworzenie nowego obiektu dla bieżącego indeksu
                }

                // This starts a new run, either for the first index or for the first index after a
                // gap.
                if (moveSegment == null)//pierwszy indeks listy zmiennych doda tutaj, następne tylko jak kolejna nie sąsiaduje z poprzednią
                {
                    //utworzenie i wypełnienie obiektu z danymi
                    moveSegment = new ProtocolClassTableAndElements.moveSegment();
                    // When moving up, a run's neighbour is the row just above its first member,
                    // e.g. row 4 for the run 5 to 8 and row 13 for 14 to 15. The top-boundary
                    // check above guarantees that this row exists.
                    if (up)
                    {
                        //przenosimy do góry -> wiersze zmienia się z ostatnim wierszem na górze
                        //to samo rób dla wierszy w dół na samym dole

                        moveSegment.idSasiada = (long)dataGridView.Rows[selectedIndex[x] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                        moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[selectedIndex[x] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    }
                    // The first row's ID starts the run's list of moved IDs.
                    moveSegment.AddMovedIDList((long)dataGridView.Rows[selectedIndex[x]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);

                    // Only rows of type DataRow increase testRowCount; title rows are moved but
                    // not counted.
                    if ((ProtocolTableBase.rowType)dataGridView.Rows[selectedIndex[x]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == ProtocolTableBase.rowType.DataRow)
                    {
                        moveSegment.testRowCount++;
                    }
                }
                else
                {
                    // An adjacent row joins the open run, which keeps a block of neighbours as one
                    // segment instead of one move per row.
                    moveSegment.AddMovedIDList((long)dataGridView.Rows[selectedIndex[x]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
                    if ((ProtocolTableBase.rowType)dataGridView.Rows[selectedIndex[x]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == ProtocolTableBase.rowType.DataRow)
                    {
                        moveSegment.testRowCount++;
                    }
                }
            }//dodaje utworzone ale jeszcze nie dodane elementy do listy
            // The last run is never closed inside the loop, so it is finished here.
            if (moveSegment != null)
            {
                // When moving down, the last run's neighbour is the row below the last selected
                // index, e.g. row 16 for 14 to 15. The bottom-boundary check guarantees that this
                // row exists. The -1 test fills it in only if no neighbour was set yet.
                if (!up && moveSegment.idSasiada == -1)
                {
                    moveSegment.idSasiada = (long)dataGridView.Rows[selectedIndex[selectedIndex.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[selectedIndex[selectedIndex.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                }
                // At this point the list holds one segment per contiguous run, in ascending row
                // order.
                moveSegmentLista.Add(moveSegment);
            }

            //dla undo
            string nazwaPoleckeUndo = null;
            // The undo label comes from the language file and depends on the direction.
            if (up) nazwaPoleckeUndo = Program.Lang.ReadString("Undo", "MoveRowUp", "MoveRowUp");
            else    nazwaPoleckeUndo = Program.Lang.ReadString("Undo", "MoveRowDown", "MoveRowDown");

            //wykonanie przenosiny
            bool operationCompleted = protocolTable.MoveRows(up, moveSegmentLista, nazwaPoleckeUndo);
            // The grid is reloaded whether or not the move succeeded, so it shows what the table
            // now holds.
            protocolTable.ReLoadRow();

            //przeniesienie zaznaczenia
            if (operationCompleted)
            {
                // Selection is rebuilt only after a successful move; otherwise it stays as it was.
                dataGridView.ClearSelection();
                // The moved rows are reselected as whole rows, so the grid switches to whole-row
                // mode even if the user had selected cells.
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                int plusOrMinus = 1;
                if (up) plusOrMinus = -1;
                // The current cell shifts by one row in the move direction: -1 when moving up and
                // +1 when moving down, so row 7 becomes 6 or 8.
                dataGridView.CurrentCell  = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + plusOrMinus].Cells[dataGridView.CurrentCell.ColumnIndex];
                for (int x = 0; x < selectedIndex.Count; x++)
                {
                    // Every originally selected index is shifted by the same offset, so the moved
                    // block stays highlighted at its new position.
                    dataGridView.Rows[selectedIndex[x] + plusOrMinus].Selected = true;
                }
            }

            //odblokowanie widoku
            dataGridView.ResumeLayout();
            // Refresh after ResumeLayout repaints the grid with the reloaded rows and the new
            // selection.
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Pobiera listę ID zaznaczonych wierszy.
        /// </summary>
        /// <returns></returns>
        private List<long> selectedTABk_1_ID()
        {
            // Returns the distinct IDs of the selected rows, sorted ascending; it is empty if
            // nothing is selected.
            List<long> zwroc = new List<long>();

            // In cell mode several cells can belong to one row, so IDs are taken row by row and
            // duplicates are dropped.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int x = 0; x < dataGridView.SelectedCells.Count; x++)
                {
                    //rzeutowanie celli na index wiersza
                    object obiect = dataGridView.Rows[dataGridView.SelectedCells[x].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    // Only a boxed long ID is accepted; rows whose ID cell holds any other value,
                    // such as null, are skipped.
                    if (obiect is long && !zwroc.Contains((long)obiect))
                    {
                        zwroc.Add((long)obiect);
                    }
                }
            }
            else
            {
                // Unlike the cell-mode branch and selectedTABk_1_IDAndRowTyp, this one does not
                // first force the current cell into the selection.
                for (int x = 0; x < dataGridView.SelectedRows.Count; x++)
                {
                    object obiect = dataGridView.SelectedRows[x].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    if (obiect is long)
                    {
                        zwroc.Add((long)obiect);
                    }
                }
            }
            // Sorting orders the IDs ascending, independent of the order in which the grid reports
            // its selection.
            zwroc.Sort();
            return zwroc;
        }

        /// <summary>
        /// Like selectedTABk_1_ID, but each entry pairs the grid row index with the ID, the
        /// TAB_Index value and the row type, and a row is kept only if all three cells hold longs.
        /// </summary>
        private List<ProtocolClassTableAndElements.paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
        {
            // Both Contains and Sort below depend on how the pair type defines equality and
            // ordering.
            List<ProtocolClassTableAndElements.paraIdTypWiersza> zwroc = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();

            // In cell mode several cells can point to the same row, so the same entry may be built
            // more than once and is then deduplicated.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                //wymuszam zaznaczenie komóki która nie jest zaznaczona
                if (dataGridView.CurrentCell != null) dataGridView.CurrentCell.Selected = true;

                for (int x = 0; x < dataGridView.SelectedCells.Count; x++)
                {
                    //rzeutowanie cell na index wiersza
                    object obiect = dataGridView.Rows[dataGridView.SelectedCells[x].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    // The row type is read as a long and then cast to rowType, so the type column
                    // must hold a long and not the enum value.
                    object typ = dataGridView.Rows[dataGridView.SelectedCells[x].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    object indexWiersza = dataGridView.Rows[dataGridView.SelectedCells[x].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    if (obiect is long && typ is long && indexWiersza is long)
                    {
                        // The grid row index is kept together with the stored values, so callers
                        // can go back to the row on screen.
                        ProtocolClassTableAndElements.paraIdTypWiersza nowy = new ProtocolClassTableAndElements.paraIdTypWiersza(dataGridView.SelectedCells[x].RowIndex, Convert.ToInt64(obiect), Convert.ToInt64(indexWiersza) , (ProtocolTableBase.rowType)Convert.ToInt64(typ));
                        if (!zwroc.Contains(nowy))
                        {
                            zwroc.Add(nowy);
                        }
                    }
                }
            }
            else
            {
                for (int x = 0; x < dataGridView.SelectedRows.Count; x++)
                {
                    object obiect = dataGridView.SelectedRows[x].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    object typ = dataGridView.SelectedRows[x].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    object indexWiersza = dataGridView.SelectedRows[x].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    if (obiect is long && typ is long && indexWiersza is long)
                    {
                        // In whole-row mode each row is listed once, so entries are added without
                        // a duplicate check.
                        zwroc.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(dataGridView.SelectedRows[x].Index, Convert.ToInt64(obiect), Convert.ToInt64(indexWiersza), (ProtocolTableBase.rowType)Convert.ToInt64(typ)));
                    }
                }
            }
            // Ordering of the result follows the pair type's comparison.
            zwroc.Sort();
            return zwroc;
        }

        #region combobox and noname
        /// <summary>
        /// Funkcja otwiera okienko z listą możliwych wartości komórki (czyli komórki zawierające listę)
        /// </summary>
        private void EditComboBoxCell()
        {
            // The options come from the combo cell's DataTable. They are copied into a clone so
            // that options can be removed for this one dialog without changing the shared source.
            System.Data.DataTable dataSrc = (System.Data.DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource;
            // Clone copies only the schema; the loop below imports the rows.
            System.Data.DataTable cloneDataTable = dataSrc.Clone();
            for (int x = 0; x < dataSrc.Rows.Count; x++) cloneDataTable.ImportRow(dataSrc.Rows[x]);

            object obiektStary = dataGridView.CurrentCell.Value;
            // A null value is treated as an empty string, so the picker starts with no value
            // chosen.
            if (obiektStary == null) obiektStary = "";

            // The rating column has its own rules for the options "3" and "4".
            if (dataGridView.CurrentCell.OwningColumn.Name == protocolTable.SpecyficzneKolumny.ColumnOcena)
            {
                // If the cell already holds "3" or "4", no picker is shown and the value cannot be
                // changed here.
                if (obiektStary.ToString() == "3") return;
                if (obiektStary.ToString() == "4") return;

                // The loop runs backwards because DataRow.Delete can remove rows from the
                // collection, which would shift the indices still to be visited.
                for (int i = cloneDataTable.Rows.Count - 1; i > -1; i--)
                {
                    // The offered options are matched by the text of their first column.
                    if (cloneDataTable.Rows[i][0].ToString() == "3")
                    {
                        cloneDataTable.Rows[i].Delete();
                    }
                    else if (cloneDataTable.Rows[i][0].ToString() == "4")
                    {
                        cloneDataTable.Rows[i].Delete();
                    }
                }
            }

            //combobox z opcji w tabeli
            string nowaWartosc = comboBoxForm.ShowComboBoxForm(Program.mainForm, GetCellRectangleOnScreen(), cloneDataTable,obiektStary.ToString());

            if (nowaWartosc != null)
            {
                dataGridView.SuspendLayout();
                // ValuePush writes the value and records an undo step whose label has %1% replaced
                // by the chosen value.
                protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, nowaWartosc, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", nowaWartosc));
                // Only the edited row's height is recalculated (a count of 1), because the new
                // text may change how tall it must be.
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                // After the edit, focus moves on to the next cell to edit.
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
        }

        /// <summary>
        /// Metoda jest odpowiedzialna za przeniesienie danych z "SelectPunktPomiarowego" do tabeli.
        /// </summary>
        /// <param name="punktyPomiaroweColumnName">Nazwa kolumny akceptująca punkty pomiarowe</param>
        private void SelectPunktPomiarowy(string punktyPomiaroweColumnName)
        {
            // pointStart stores X as the column and Y as the row, so the same cell can be restored
            // after rows are inserted or reloaded.
            dataGridView.SuspendLayout();
            Point pointStart = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);

            Cursor = Cursors.WaitCursor;
            bool pokazStandardoweWiersze = true;
            // The tableWirtual variant asks the picker not to show standard rows.
            if (this is tableWirtual) pokazStandardoweWiersze = false;
            // The picker returns null on cancel. Otherwise it reports the selection method, the
            // count, a name or a group, and flags that decide whether points are added or filled
            // in.
            classPunktyPomiarowe.CallbackPunktyPomiarowe punkPomiarowe = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(filtrPunktowPomiarowych, dataGridView.CurrentCell.FormattedValue.ToString(), funkcjaAnimacji, GetCellRectangleOnScreen(), pokazStandardoweWiersze);
            // funkcjaAnimacji is called once more here, after the picker has closed.
            funkcjaAnimacji(1, false);
            if (punkPomiarowe == null)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }

            //wyodrębnienie grupy w osobny undo
            string nazwaUndo = null;
            // A named group (metodSelect 2) gets its own title row and undo label before its
            // points are written.
            if (punkPomiarowe.metodSelect == 2 && (!string.IsNullOrEmpty(punkPomiarowe.groupName)))
            {
                nazwaUndo = Program.interfaceLang.ReadString("Undo", "addGroupPunkty", "addGroupPunkty").Replace("%1%", punkPomiarowe.groupName);

                //trzeba dodać wiersz tytułowy z nazwą grupy
                Dictionary<string, object> tytulowaTmp = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex, GetWarunkiOgolne());
                // The title row is built from the default values for a title row placed before the
                // current row, plus the group name as its title text.
                tytulowaTmp.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, punkPomiarowe.groupName);
                protocolTable.InsertDataRow(null, tytulowaTmp, nazwaUndo);
                // The value is set to empty rather than null, so the undo-naming block further
                // down is skipped and no separate undo point is created for the points.
                nazwaUndo = "";

                //trzeba dodac jeden wiersz zeby index się zgadzał bo jak wstawie wiersz to reload nie nastapi
                protocolTable.ReLoadRow();
                // One grid row is inserted by hand so that grid indices match the table after the
                // title row has been added.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
            }

            //generuje równą ilość pustych wierszy
            List<Dictionary<string, object>> listaNowychDanych = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, punkPomiarowe.count);
            for (int x = 0; x < listaNowychDanych.Count; x++)
            {
                string nazwaPunktu = "";

                // Method 1 uses a single base name. If numericStart is positive, it adds a running
                // number: base "P" with start 3 and three rows gives "P 3", "P 4", "P 5".
                if (punkPomiarowe.metodSelect == 1)
                {
                    nazwaPunktu = punkPomiarowe.punktName;
                    if (punkPomiarowe.numericStart > 0)
                    {
                        nazwaPunktu += " " + (punkPomiarowe.numericStart + x);
                    }
                }
                // Method 2 takes the x-th element of the group, so groupElements must hold at
                // least as many entries as there are generated rows.
                if (punkPomiarowe.metodSelect == 2)
                {
                    nazwaPunktu = punkPomiarowe.groupElements[x];
                }

                //pojedyńczej punkt pomiarowy
                if (!listaNowychDanych[x].ContainsKey(punktyPomiaroweColumnName))
                {
                    // The measurement-point column is added if the defaults lack it, or
                    // overwritten if they have it.
                    listaNowychDanych[x].Add(punktyPomiaroweColumnName, nazwaPunktu);
                }
                else
                {
                    listaNowychDanych[x][punktyPomiaroweColumnName] = nazwaPunktu;
                }
            }

            // createStandardRow asks the user, in a dialog, for the other values of the new points
            // before anything is written.
            if (punkPomiarowe.createStandardRow)
            {
                Dictionary<string, object> warunki = null;
                // Without a general-conditions control the dialog starts from an empty dictionary.
                if (kontrolkaWarunkowOgolnych != null)
                {
                    warunki = GetWarunkiOgolne();
                }
                else
                {
                    warunki = new Dictionary<string, object>();
                }

                //wstawiamy warunki ogólne z obecnego formularza, jeżeli ma on jeszcze inne pola to i one zostaną wstawione.
                foreach (KeyValuePair<string, object> obecnaPara in listaNowychDanych[0])
                {
                    // The general conditions take priority; keys from the first new row are added
                    // only where the conditions lack them.
                    if (!warunki.ContainsKey(obecnaPara.Key))
                    {
                        warunki.Add(obecnaPara.Key, obecnaPara.Value);
                    }
                }
                //wyświetlenie i pobranie do formularza danych dla generowanego punktu pomiarowego
                frmWirtualTable ftw = new frmWirtualTable(dataGridView, punkPomiarowe.count, warunki, protocolTable);
                // The dialog is given the grid, the number of points, the merged values and the
                // table.
                if (ftw.ShowDialog(Program.mainForm) == DialogResult.OK)
                {
                    //pobranie danych do tabeli
                    Dictionary<string, object> lista = ftw.Wynik;
                    for (int x = 0; x < listaNowychDanych.Count; x++)
                    {
                        foreach (KeyValuePair<string, object> obecnaPara in lista)
                        {
                            if (listaNowychDanych[x].ContainsKey(obecnaPara.Key))
                            {
                                // A dialog value fills a key only if that key is missing or null,
                                // so point names and non-null defaults are kept.
                                if (listaNowychDanych[x][obecnaPara.Key] == null)
                                {
                                    listaNowychDanych[x][obecnaPara.Key] = obecnaPara.Value;
                                }
                            }
                            else
                            {
                                listaNowychDanych[x].Add(obecnaPara.Key, obecnaPara.Value);
                            }
                        }
                    }
                }
                else
                {
                    //nie zatwierdził
                    ftw.Dispose();
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                    return;
                }
                ftw.Dispose();
            }

            //przygotowanie undo
            if (nazwaUndo == null)
            {
                string nazwaPolaDoUndo;
                if (punkPomiarowe.metodSelect == 1)
                {
                    nazwaPolaDoUndo = punkPomiarowe.punktName;
                }
                else if (punkPomiarowe.metodSelect == 2)
                {
                    nazwaPolaDoUndo = punkPomiarowe.groupName;
                }
                else
                {
                    //taka sytuacja nie może wystąpić
                    return;
                }


                // One point is recorded as a cell edit; several are labelled as added or filled
                // in, with %2% replaced by the count.
                if (listaNowychDanych.Count == 1)
                {
                    nazwaUndo = Program.interfaceLang.ReadString("Undo", "editCell", "editCell")
                        .Replace("%1%", nazwaPolaDoUndo);
                }
                else
                {
                    if (punkPomiarowe.addAsNewRow)
                    {
                        nazwaUndo = Program.interfaceLang.ReadString("Undo", "AddPunktyPomiarowe", "AddPunktyPomiarowe")
                            .Replace("%1%", nazwaPolaDoUndo)
                            .Replace("%2%", punkPomiarowe.count.ToString());
                    }
                    else
                    {
                        nazwaUndo = Program.interfaceLang.ReadString("Undo", "FillPunktyPomiarowe", "FillPunktyPomiarowe")
                            .Replace("%1%", nazwaPolaDoUndo)
                            .Replace("%2%", punkPomiarowe.count.ToString());
                    }
                }
                // This single undo point covers the row updates and inserts that follow.
                Program.protokol.UNDOSetNewPoint(nazwaUndo);
            }

            //"aktualizacja" pierwszego wiersza z tabeli
            List<string> listaInformacjaDoSprawdzeniaCzyPoleZostałoZmienione = new List<string>();
            // The current column's DataPropertyName is passed to the updates, together with
            // fillOnlyEmpty.
            listaInformacjaDoSprawdzeniaCzyPoleZostałoZmienione.Add((string)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
            // The first new dictionary always updates the current row in place, and is then
            // removed from the list.
            protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, listaNowychDanych[0], punkPomiarowe.fillOnlyEmpty, listaInformacjaDoSprawdzeniaCzyPoleZostałoZmienione, null);
            listaNowychDanych.RemoveAt(0);

            //nadpisanie/dodanie pozostałych punktów
            if (listaNowychDanych.Count > 0)
            {
            	// If the current row is the last one, there are no rows below to fill, so the
            	// remaining points are added as new rows.
            	if ((dataGridView.CurrentCell.RowIndex + 1) >= dataGridView.Rows.Count)
            	{
            		punkPomiarowe.addAsNewRow = true;
            	}
            	
                if (punkPomiarowe.addAsNewRow)
                {
                    // New rows get the general conditions for any keys they do not yet have, and
                    // existing values are not overwritten.
                    Dictionary<string, object> warunkiOgolne = GetWarunkiOgolne();
                    for (int x = 0; x < listaNowychDanych.Count; x++)
                    {
                        foreach (KeyValuePair<string, object> obecnaPara in warunkiOgolne)
                        {
                            if (!listaNowychDanych[x].ContainsKey(obecnaPara.Key))
                            {
                                listaNowychDanych[x].Add(obecnaPara.Key, obecnaPara.Value);
                            }
                        }
                    }

                    // The remaining dictionaries are inserted in one call.
                    protocolTable.InsertDataRow(null, listaNowychDanych, null);
                }
                else
                {
                    // Otherwise the remaining points update the rows below the current one,
                    // starting at the next row.
                    protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex + 1, listaNowychDanych, punkPomiarowe.fillOnlyEmpty, listaInformacjaDoSprawdzeniaCzyPoleZostałoZmienione, null);
                }

                //trzeba ewentualnie dodać nowe wiersze?
                int nowaIloscWierszy = protocolTable.ReLoadRow();

                if (nowaIloscWierszy > dataGridView.Rows.Count)
                {
                    dataGridView.Rows.Add(nowaIloscWierszy - dataGridView.Rows.Count);
                }
            }

            dataGridView.endEditOnPressEnter = true;
            RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, punkPomiarowe.count);
            // The current cell goes back to the cell stored in pointStart before the next editable
            // cell is looked up.
            dataGridView.CurrentCell = dataGridView.Rows[pointStart.Y].Cells[pointStart.X];
            SzukajKolejnejKomurkiDoEdycji();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wybór bezpiecznika dla komórki i zapis go do tabeli
        /// </summary>
        /// <param name="opcjekolumny"></param>
        private void EditFuse(ColumnSetup opcjekolumny)
        {
            // The column setup decides which fuse kinds may be picked, residual-current or
            // overcurrent.
            bool rcd = opcjekolumny.fuseTyp.Contains(DastawcyDanych.BazaDanych.FuseType.RCD);
            bool przetezeniowy = opcjekolumny.fuseTyp.Contains(DastawcyDanych.BazaDanych.FuseType.Przetezeniowy);
            // If the column allows neither kind, overcurrent fuses are offered as the fallback.
            if (!(rcd | przetezeniowy))
            {
                przetezeniowy = true;
            }

            // The fuse picker opens with the fuse the table already holds for this column and row.
            DastawcyDanych.BazaDanych.Fuse aktWartosc = protocolTable.GetFuseFromGroup(opcjekolumny.columnName, dataGridView.CurrentCell.RowIndex);
            DastawcyDanych.BazaDanych.Fuse nowaWartosc = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(aktWartosc, null, GetCellRectangleOnScreen(), rcd, przetezeniowy);
            // A null result means the user picked nothing, and the table is left unchanged.
            if (nowaWartosc != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                // The chosen fuse is written into the column's field for the current row.
                protocolTable.InsertFuseIntoField(opcjekolumny.columnName, nowaWartosc, dataGridView.CurrentCell.RowIndex);
                dataGridView.endEditOnPressEnter = true;
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Toggles the check mark text on each call: an empty or non-string value becomes "✔", and
        /// any non-empty string becomes empty.
        /// </summary>
        private void EditCheckBoxCell()
        {
            object obiektStary = dataGridView.CurrentCell.Value;
            if (!(obiektStary is string)) obiektStary = "";

            //cell edytowany mausem, ale tester może chcieć wymusić edycję za pomocą klawiatury
            if (string.IsNullOrEmpty((string)obiektStary))
            {
                obiektStary = "✔";
            }
            else
            {//nie muszę proponować wyboru 
                obiektStary = "";
            }

            // The new text is written through ValuePush with a cell-edit undo label; for an
            // unchecked cell the label's %1% becomes an empty string.
            protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, obiektStary, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", obiektStary.ToString()));

            RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
            dataGridView.endEditOnPressEnter = true;
            dataGridView.Refresh();
            SzukajKolejnejKomurkiDoEdycji();
        }
        #endregion

        /// <summary>
        /// Virtual so that derived tables can load their own header panel; the default passes the
        /// table type and tree ID to the information control.
        /// </summary>
        protected virtual void LoadPanelGorny()
        {
            controlTableInformation1.SetData(GetTableTyp, GetTreeID);
        }
        /// <summary>
        /// Virtual partner of LoadPanelGorny; the default saves through the same information
        /// control.
        /// </summary>
        protected virtual void SavePanelGorny()
        {
            controlTableInformation1.SaveData();
        }

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // The general-conditions control follows the current row, so it always shows that
            // row's values.
            if (kontrolkaWarunkowOgolnych != null && dataGridView.CurrentRow != null)
            {
                kontrolkaWarunkowOgolnych.SetValue(dataGridView.CurrentRow);
            }
        }

        /// <summary>
        /// Writes the given general-condition values into every selected row and, if the user
        /// agrees, into the data rows under a lone selected title row.
        /// </summary>
        internal void UpdateWarunkiOgolne(Dictionary<string, object> noweWarunki)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            //nazwa undo
            string nazwaUndo = Program.interfaceLang.ReadString("Undo", "changeStaticParameter", "changeStaticParameter");
            // Row indices are collected and sorted the same way as in MoveRow.
            List<int> listaIndexow = new List<int>();


            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                //wymuszam zaznaczenie bieżącej komórki, inaczej nie jest ona wykrywana jako zaznaczona
                if (dataGridView.CurrentCell != null) dataGridView.CurrentCell.Selected = true;

                for (int x = 0; x < dataGridView.SelectedCells.Count; x++)
                {
                    if (!listaIndexow.Contains(dataGridView.SelectedCells[x].RowIndex))
                    {
                        listaIndexow.Add(dataGridView.SelectedCells[x].RowIndex);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                //tu zaznaczone są wyłącznie całe wiersze
                for (int x = 0; x < dataGridView.SelectedRows.Count; x++)
                {
                    listaIndexow.Add(dataGridView.SelectedRows[x].Index);
                }
            }
            listaIndexow.Sort();

            //pyta sie czy w podłużny zastosować wprowadzone poprawki. Wywoływane tylko jeżeli zaznaczony był tylko wiersz tytułowy.
            if (listaIndexow.Count == 1 && protocolTable.GetRowType(listaIndexow[0]) == ProtocolTableBase.rowType.TitleRow)
            {
                System.Windows.Forms.DialogResult result = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "UpdateStaticValueForNextTitle", "UpdateStaticValueForNextTitle"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Cancel leaves every row unchanged and restores the layout and cursor.
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                    return;
                }
                else if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    bool stop = true;
                    // Yes adds the consecutive data rows below the title, up to the next non-data
                    // row or the end of the grid. For example, with a title at 4, data at 5, 6 and
                    // 7 and a title at 8, the rows updated are 4, 5, 6 and 7.
                    int indexRow = listaIndexow[0] + 1;
                    while (stop)
                    {
                        if (indexRow < dataGridView.Rows.Count && protocolTable.GetRowType(indexRow) == ProtocolTableBase.rowType.DataRow)
                        {
                            listaIndexow.Add(indexRow);
                        }
                        else
                        {
                            stop = false;
                        }
                        indexRow++;
                    }
                }
            }

            Cursor = Cursors.WaitCursor;

            // The progress bar is sized to the number of rows to update, and its position is set
            // after each row.
            Program.mainForm.ShowProgresBar(Program.interfaceLang.ReadString("Other", "calculateNewValue", "calculateNewValue"), listaIndexow.Count);
            //update rowów
            for (int x = 0; x < listaIndexow.Count; x++)
            {
                // Title rows also get the symbol column set to the control's text form of the
                // conditions.
                if (protocolTable.GetRowType(listaIndexow[x]) == ProtocolTableBase.rowType.TitleRow)
                {
                    // Each row gets its own copy of the values, so adding the symbol for one title
                    // row does not change the others.
                    Dictionary<string, object> tmpSaveData = new Dictionary<string, object>(noweWarunki);
                    tmpSaveData.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, kontrolkaWarunkowOgolnych.GetValueAsString());

                    protocolTable.UpdateDataRow(listaIndexow[x], tmpSaveData, false, null, nazwaUndo);
                }
                else
                {
                    Dictionary<string, object> tmpSaveData = new Dictionary<string, object>(noweWarunki);
                    protocolTable.UpdateDataRow(listaIndexow[x], tmpSaveData, false, null, nazwaUndo);
                }
                // Only the first UpdateDataRow call receives the undo label; every later call in
                // the batch gets null.
                nazwaUndo = null;
                Program.mainForm.SetProgresBar(x);
            }
            dataGridView.Select();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Program.mainForm.HideProgresBar();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Always returns a dictionary; it is empty when there is no general-conditions control.
        /// </summary>
        internal Dictionary<string, object> GetWarunkiOgolne()
        {
            if (kontrolkaWarunkowOgolnych != null)
            {
                return kontrolkaWarunkowOgolnych.GetValue();
            }
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Podczas wyświetlania menu kontekstowego w datagridview metoda przestawia zaznaczenie normalnie jak by to zostało kliknięte lewym mausem.
        /// </summary>
        private void kryptonDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a cell that is not selected moves the selection there, as a
            // left-click would, so the context menu works on the clicked cell.
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex == -1)//wiersz
                {
                    // Right-clicks on the row header or column header leave the selection
                    // unchanged.
                    return;
                }
                if (e.RowIndex == -1)//header
                {
                    return;
                }

                // If the clicked cell is already selected, the whole existing selection is kept
                // for the context menu.
                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    return;
                }
                if (e.ColumnIndex == -1)
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[dataGridView.FirstDisplayedCell.ColumnIndex];
                    dataGridView.CurrentRow.Selected = true;
                }
                else
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dataGridView.CurrentCell.Selected = true;
                }
            }

            // For any button, a click on the row header switches to whole-row mode and a click on
            // a cell switches to cell mode.
            if (e.ColumnIndex == -1)//wiersz
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 is swallowed and a space keystroke is sent to the grid in its place.
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SendKeys.Send(' '.ToString());
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter is marked handled here, so the grid's own Enter handling does not run.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // With no current cell, the Down key appends one data row at the end of the table.
                if (dataGridView.CurrentCell == null)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                    return;
                }

                // Down on the last row appends a new data row; on other rows the grid moves down
                // as usual.
                if (dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                }
            }
            else if (e.KeyCode == Keys.Delete && !dataGridView.IsCurrentCellInEditMode)
            {
                DeleteRows();
            }
        }
    }
}
