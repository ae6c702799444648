/*
 * Provides the editing tools of a protocol grid. Clipboard data (the program's own row or cell
 * formats, or tab-separated text) is pasted into the grid, and selected rows can be duplicated,
 * auto-filled from a dialog, given successive symbols, or given a shared remark. The grid can also
 * be zoomed through a trackbar and exported to an .xls workbook. Most edits go through
 * `protocolTable` and are then mirrored in `dataGridView`, whose row count must be kept in step
 * with it. Each multi-step edit passes its undo label only with the first change and null with
 * later ones, so only the first change carries the label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using KRookoo.Controls.MessageBoxEx;
using System.Linq;


namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Checks the clipboard formats in a fixed order: the full-row format first, then the cell
        /// format, then plain Unicode text, and uses only the first one found. `numberOfAction` is
        /// 1, 2 or 3, and any other value pastes nothing. The two own formats map the same action
        /// number to different flag pairs: action 1 sends (true, false) for full-row data but
        /// (false, false) for cell data.
        /// </summary>
        internal void Past(int numberOfAction)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            IDataObject iData = Clipboard.GetDataObject();
            String[] form = iData.GetFormats();

            // The user setting decides whether pasting may only fill cells that are empty. It
            // defaults to false when the setting is absent, and is handed unchanged to every paste
            // path.
            bool tylkoWPustePola = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            if (Array.IndexOf(form, "LannoTro.protocolData.FullRowSelect") > -1)
            {
                // Data under the full-row format is pasted only when its recorded selection mode
                // really is FullRowSelect. Otherwise the branch silently does nothing.
                ClibboardData cd = (ClibboardData)iData.GetData("LannoTro.protocolData.FullRowSelect");

                if (cd.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (numberOfAction == 1)
                        PastFromLannoTro(cd, true, false, tylkoWPustePola);
                    else if (numberOfAction == 2)
                        PastFromLannoTro(cd, true, true, tylkoWPustePola);
                    else if (numberOfAction == 3)
                        PastFromLannoTro(cd, false, false, tylkoWPustePola);
                }
            }
            else if (Array.IndexOf(form, "LannoTro.protocolData.CellSelect") > -1)
            {
                // The same check applies to cell data: the stored `sposobZaznaczenia` must be
                // CellSelect, or nothing is pasted.
                ClibboardData cd = (ClibboardData)iData.GetData("LannoTro.protocolData.CellSelect");
                if (cd.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    if (numberOfAction == 1) //wklej
                        PastFromLannoTro(cd, false, false, tylkoWPustePola);
                    else if (numberOfAction == 2)//wklej i powiel na dół
                        PastFromLannoTro(cd, true, false, tylkoWPustePola);
                    else if (numberOfAction == 3) //wklej i powiel na dół w nowym panelu
                        PastFromLannoTro(cd, true, true, tylkoWPustePola);
                }
            }
            else if (Array.IndexOf(form, "UnicodeText") > -1)
            {
                //Wklejanie z textu
                string clipboardText = (string)iData.GetData("UnicodeText");
                // Turns spreadsheet-style text into rows. CRLF becomes CR, doubled quotes collapse
                // to one, and the text is split on CR with blank lines dropped. For example,
                // "a\t\"b\"\r\n\r\nc" gives the lines "a\t\"b\"" and "c".
                string[] lewo = clipboardText.Replace("\r\n", "\r").Replace("\"\"", "\"").Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string[][] gora = new string[lewo.Length][];
                for (int j = 0; j < lewo.Length; j++)
                {
                    // Tabs split each line into cells and empty cells are kept, so "x\t\ty" gives
                    // three cells, the middle one empty. This keeps the column positions aligned.
                    gora[j] = lewo[j].Split(new[] { '\t' });
                    for (int i = 0; i < gora[j].Length; i++)
                    {
                        // `Trim('"')` strips every leading and trailing quote, so "\"b\"" becomes
                        // "b". Quotes inside the text stay.
                        gora[j][i] = gora[j][i].Trim('"');
                    }
                }

                // Text is pasted with the same action-to-flag mapping as the cell format.
                if (numberOfAction == 1) //wklej
                    PastFromText(gora, false, false, tylkoWPustePola);
                else if (numberOfAction == 2)//wklej i powiel na dół
                    PastFromText(gora, true, false, tylkoWPustePola);
                else if (numberOfAction == 3) //wklej i powiel na dół w nowym panelu
                    PastFromText(gora, true, true, tylkoWPustePola);
                
            }
            else
                MessageBoxEx.ShowMessage(Program.mainForm, Program.interfaceLang.ReadString("Other", "dataInclipboardIsUnknownType", "dataInclipboardIsUnknownType"), Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Duplicates the selected rows `ilosc` times. In insert mode (`addAsNewRow` or
        /// `addOnEnd`), new rows are created through `protocolTable` and matching grid rows are
        /// added. Otherwise the copies are written over the rows after the selection by
        /// `UpdateDataRow`, which is passed `fillOnlyEmpty`. Any exception is logged, and the last
        /// undo step is rolled back when a change was already recorded.
        /// </summary>
        internal void DoubleRow(int ilosc, bool addOnEnd, bool addAsNewRow, bool fillOnlyEmpty)
        {
            Cursor = Cursors.WaitCursor;
            // With nothing selected the method returns before touching the layout or the table.
            if (dataGridView.SelectedCells.Count == 0)
                return;

            dataGridView.SuspendLayout();
            String undoMessage = Program.interfaceLang.ReadString("Undo", "DoubleRow", nameof(DoubleRow));

            List<int> doubleItem = new List<int>();
            try
            {
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                        doubleItem.Add(dataGridView.SelectedRows[i].Index);
                }
                else
                {
                    // In cell mode several selected cells can share a row, so each row index is
                    // added once.
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                        if (!doubleItem.Contains(dataGridView.SelectedCells[i].RowIndex))
                            doubleItem.Add(dataGridView.SelectedCells[i].RowIndex);
                }

                // When the selection yields no rows, the current row is used instead. With no
                // current row either, nothing is done.
                if (doubleItem.Count == 0)
                {
                    if (dataGridView.CurrentRow != null)
                        doubleItem.Add(dataGridView.CurrentRow.Index);
                    else
                        return;
                }
                // Sorting puts the copies in grid order, and it makes the last element the lowest
                // row below the selection.
                doubleItem.Sort();

                // When the selection includes the last grid row, there is no row after it to
                // insert before, so the copies are appended instead.
                if (doubleItem.Contains(dataGridView.Rows.Count - 1))
                    addOnEnd = true;

                if (addAsNewRow || addOnEnd)
                {
                    // Each pass copies the whole selection once. Selected rows are walked in
                    // order: row type 1 rows are counted as pending data rows, and a type 2 row,
                    // or the last selected row, flushes them. For types [1,1,2,1]: j=2 flushes two
                    // data rows copied from `doubleItem[0..1]` and then inserts the title row. The
                    // count becomes 3, so `insertOffset` becomes 3, and j=3 flushes
                    // `doubleItem[3]`.
                    for (int i = 1; i <= ilosc; i++)
                    {
                        int insertOffset = 0;
                        int nowType0MultyAdd = 0;
                        int insertRowIndex = doubleItem[doubleItem.Count - 1] + 1;
                        for (int j = 0; j < doubleItem.Count; j++)
                        {
                            // The cast unboxes, so the row-type value must be stored as a boxed
                            // long. The cast fails otherwise, and the failure lands in the catch
                            // below.
                            long rt = (long)protocolTable.ValueNeed(doubleItem[j], protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (rt == 1)
                                nowType0MultyAdd++;

                            if (rt == 2 || j == doubleItem.Count - 1)
                            {
                                if (nowType0MultyAdd > 0)
                                {
                                    List<Dictionary<string, object>> listaDodawana;
                                    if (addOnEnd)
                                        listaDodawana = protocolTable.GenerateDefaultDataToNewRowOnEnd(nowType0MultyAdd, null);
                                    else
                                        listaDodawana = protocolTable.GenerateDefaultDataToNewDataRowBefore(insertRowIndex, nowType0MultyAdd);

                                    // The generated dictionaries already hold the default columns.
                                    // Each remaining grid column is copied from the matching
                                    // source row, found by `insertOffset + k`, and DBNull cells
                                    // are left out.
                                    for (int k = 0; k < nowType0MultyAdd; k++)
                                    {
                                        for (int h = 0; h < dataGridView.Columns.Count; h++)
                                        {
                                            if (!listaDodawana[k].ContainsKey(dataGridView.Columns[h].Name))
                                            {
                                                object o = dataGridView.Rows[doubleItem[insertOffset + k]].Cells[h].Value;
                                                if (!(o is DBNull))
                                                {
                                                    listaDodawana[k].Add(dataGridView.Columns[h].DataPropertyName, o);
                                                }
                                            }
                                        }
                                    }
                                    if (addOnEnd)
                                    {
                                        protocolTable.AddDataRowToEndAsCopy(listaDodawana, undoMessage);
                                        // Clearing the label after the first recorded change means
                                        // later changes carry none. The catch also reads this to
                                        // tell whether anything was changed.
                                        undoMessage = null;
                                    }
                                    else
                                    {
                                        protocolTable.InsertDataRowAsCopy(null, listaDodawana, undoMessage);
                                        undoMessage = null;
                                        // The next block must go after the rows just inserted, so
                                        // the insert position moves past them.
                                        insertRowIndex += listaDodawana.Count;
                                    }
                                    protocolTable.ReLoadRow();
                                }
                                if (rt == 2)
                                {
                                    Dictionary<string, object> titleDictionary;
                                    if (addOnEnd)
                                        titleDictionary = protocolTable.DictionaryForTitleRowOnEnd(null);
                                    else
                                        titleDictionary = protocolTable.DictionaryForTitleRowOnBefore(insertRowIndex, null);

                                    // A copied title row takes only the title text and symbol from
                                    // its source. `ToString()` here needs both cells to hold a
                                    // value.
                                    titleDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dataGridView.Rows[doubleItem[j]].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString());
                                    titleDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dataGridView.Rows[doubleItem[j]].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString());

                                    protocolTable.InsertDataRow(null, titleDictionary, undoMessage);
                                    protocolTable.ReLoadRow();
                                    // The title row is counted with the block so that
                                    // `insertOffset` also steps past the title's own position in
                                    // `doubleItem`.
                                    nowType0MultyAdd++;
                                    undoMessage = null;
                                    insertRowIndex++;
                                }
                                insertOffset += nowType0MultyAdd;
                                nowType0MultyAdd = 0;
                            }
                        }
                        // `protocolTable` already holds the new rows. The grid gains the same
                        // number, `doubleItem.Count` per pass, at the end or right below the
                        // selection.
                        if (addOnEnd)
                            dataGridView.Rows.Add(doubleItem.Count);
                        else
                            dataGridView.Rows.Insert(doubleItem[doubleItem.Count - 1] + 1, doubleItem.Count);
                    }
                    // Moves the current cell onto the copies. For example, current row 4 with 2
                    // selected rows and `ilosc` 3 gives row 4 + 3*2 = 10.
                    if (addOnEnd)
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    else
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * doubleItem.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
                else
                {
                    // Overwrite mode starts at the first row below the selection.
                    int insertId = doubleItem[doubleItem.Count - 1] + 1;

                    List<Dictionary<string, object>> replaceMulty = new List<Dictionary<string, object>>();
                    for (int i = 0; i < doubleItem.Count; i++)
                    {
                        // Each selected row becomes a dictionary of its non-empty values. The five
                        // special columns listed below are skipped, so they are not copied onto
                        // the target rows.
                        Dictionary<string, object> nowDictionary = new Dictionary<string, object>();
                        for (int j = 0; j < dataGridView.Columns.Count; j++)
                        {
                            // Every grid column's Tag must be a `ColumnSetup`, since the cast
                            // throws otherwise.
                            DastawcyDanych.Protocol.ColumnSetup columnSetup = (DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[j].Tag;
                            if (columnSetup.columnName == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) continue;
                            if (columnSetup.columnName == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) continue;
                            if (columnSetup.columnName == protocolTable.SpecyficzneKolumny.ColumnNo) continue;
                            if (columnSetup.columnName == protocolTable.SpecyficzneKolumny.ColumnOcena) continue;
                            if (columnSetup.columnName == protocolTable.SpecyficzneKolumny.ColumnTreeID) continue;
                            object o = protocolTable.ValueNeed(doubleItem[i], columnSetup.columnName);
                            if (o == null) continue;
                            // Values that are blank after trimming are left out, so they are not
                            // written over the target cells.
                            if (String.IsNullOrEmpty(o.ToString().Trim())) continue;
                            nowDictionary.Add(columnSetup.columnName, o);
                        }
                        replaceMulty.Add(nowDictionary);
                    }
                    // The third argument is the total number of rows to fill, for example 2
                    // selected rows * `ilosc` 3 = 6. The returned count is treated as the number
                    // of rows `protocolTable` had to append, and the grid grows by that much.
                    int countInsrt = protocolTable.UpdateDataRow(insertId, replaceMulty, ilosc * replaceMulty.Count, fillOnlyEmpty, null, undoMessage);
                    undoMessage = null;
                    if (countInsrt > 0)
                    {
                        protocolTable.ReLoadRow();
                        dataGridView.Rows.Add(countInsrt);
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * doubleItem.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
            }
            catch (Exception ex)
            {
                // If the failure came before the first change, `undoMessage` is still set and
                // nothing is rolled back. Otherwise the last undo entry is undone.
                Logger.WriteError("parentTableForm.DoubleRow:" + ex.Message, true);
                if (undoMessage == null)
                    Program.protokol.UNDORollbackLast();
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Takes fill settings from a dialog and writes generated values into chosen cells, one row
        /// at a time. `listaNavigacji` maps a row index to its column indexes. A null result means
        /// the dialog gave nothing, and the method ends without changes.
        /// </summary>
        internal void AutoFill()
        {
            frmAutoWypelnienie.AutoGenerateData dataGenerate = frmAutoWypelnienie.GetAutoWypelnienie(this);
            if (dataGenerate == null) return;

            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            String undoMessage = Program.interfaceLang.ReadString("Undo", "UndoAutoFill", "UndoAutoFill");

            Random r = new Random();

            // The counters start one below the chosen start number because each is incremented
            // before use. A start of 1 therefore yields 1 first.
            decimal typelo_counter = dataGenerate.FillText_StartNumber - 1;
            decimal punktPomirowyCounter = dataGenerate.FillPunktyPomiarowe_StartNumber - 1;
            int lp = Convert.ToInt32(dataGenerate.FillText_StartNumber) - 1;

            // Mode 1 keeps only the first enumerated entry's row and first column. That column is
            // then filled from that row downward until the first row that is not a data row.
            if (dataGenerate.OptionsColumnFill == 1)
            {
                var line = dataGenerate.listaNavigacji.Keys.GetEnumerator();
                line.MoveNext();
                int templ = dataGenerate.listaNavigacji[line.Current][0];
                int temprow = line.Current;
                dataGenerate.listaNavigacji.Clear();
                for (int i = temprow; i < dataGridView.Rows.Count; i++)
                {
                    if(protocolTable.GetRowType(i) != DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        break;
                    dataGenerate.listaNavigacji.Add(i, new List<int> { templ });
                }
            }
            else if (dataGenerate.OptionsColumnFill == 2)
            {
                var line = dataGenerate.listaNavigacji.Keys.GetEnumerator();
                line.MoveNext();
                int templ = dataGenerate.listaNavigacji[line.Current][0];
                dataGenerate.listaNavigacji.Clear();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (protocolTable.GetRowType(i) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        dataGenerate.listaNavigacji.Add(i, new List<int> { templ });
                }
            }

            foreach (var item in dataGenerate.listaNavigacji)
            {
                // `lp` counts navigation entries, including title rows that are skipped later. It
                // feeds the per-row numbering method.
                lp++;
                item.Value.Sort();
                Dictionary<string, object> updateDictionary = new Dictionary<string, object>();
                for (int j = 0; j < item.Value.Count; j++)
                {
                    // Title rows stay unchanged. They still receive an (empty) `UpdateDataRow`
                    // call.
                    if (protocolTable.GetRowType(item.Key) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                        continue;
                    DastawcyDanych.Protocol.ColumnSetup columnSetup = (DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[item.Value[j]].Tag;
                    if (!columnSetup.canEdit) continue;

                    // With `OptionsCellFill` 2, only cells that already hold a non-blank value are
                    // replaced, and empty cells are skipped.
                    if (dataGenerate.OptionsCellFill == 2)
                    {
                        if (dataGridView.Rows[item.Key].Cells[columnSetup.columnName].Value == null ||
                            dataGridView.Rows[item.Key].Cells[columnSetup.columnName].Value.ToString().Trim().Length == 0)
                            continue;
                    }

                    bool useTextFill = false;
                    switch (columnSetup.typ)
                    {
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.ComboBox:
                            {
                                if (dataGenerate.useFillFromList)
                                    updateDictionary.Add(columnSetup.columnName, dataGenerate.FillFromList_ItemsValue[columnSetup.columnName]);
                                break;
                            }
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.OnlyValue:
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Value:
                            {
                                if (dataGenerate.useFillValue)
                                {
                                    decimal v = dataGenerate.FillValue_Value;
                                    // The delta adds a uniform random offset in [-delta, delta).
                                    // With "%", delta is taken relative to the value: for 230 with
                                    // 10 % the offset lies in [-23, 23), giving about 207 to 253.
                                    if (dataGenerate.Fillvalue_UseDelta)
                                    {
                                        decimal value2;
                                        if (dataGenerate.FillValue_Unit == "%")
                                        {
                                            decimal temp = v * dataGenerate.FillValue_Delta / 100;
                                            value2 = 2 * Convert.ToDecimal(r.NextDouble()) * temp - temp;
                                        }
                                        else
                                            value2 = (Convert.ToDecimal(r.NextDouble()) * dataGenerate.FillValue_Delta) * 2 - dataGenerate.FillValue_Delta;
                                        v += value2;
                                    }
                                    v = KrookooUnit.ConvertFromTo(v, columnSetup.prefix, EnumPrefix.NaN);

                                    updateDictionary.Add(columnSetup.columnName, v);
                                }
                                else if (columnSetup.typ == DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Value)
                                    useTextFill = true;
                                break;
                            }
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.PunktPomirowy:
                            {
                                if (dataGenerate.useFillPunktyPomiarowe)
                                {
                                    String fillTextValue = dataGenerate.FillPunktyPomiarowe_Text;
                                    // Measuring points use their own counter, joined by a single
                                    // space. For example, text "P" starting at 1 gives "P 1", "P
                                    // 2" across successive cells.
                                    if (dataGenerate.FillPunktyPomiarowe_Numering)
                                    {
                                        punktPomirowyCounter++;
                                        if (!fillTextValue.EndsWith(" "))
                                            fillTextValue += " ";
                                        fillTextValue += punktPomirowyCounter.ToString();
                                    }
                                    updateDictionary.Add(columnSetup.columnName, fillTextValue);
                                    // `continue` skips the text fill below, so the point text is
                                    // not overwritten.
                                    continue;
                                }
                                useTextFill = true;
                                break;
                            }
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Text:
                            {
                                useTextFill = true;
                                break;
                            }
                        case DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Fuses:
                            {
                                if (dataGenerate.useFillFuse)
                                {
                                    // `selectFuse` is shared across rows, so its `ta` is reset for
                                    // each row before `InsertFuseIntoField` adds the fuse columns
                                    // to `updateDictionary`.
                                    dataGenerate.selectFuse.ta = protocolTable.GetTaForFuseGroup(columnSetup, item.Key);
                                    protocolTable.InsertFuseIntoField(columnSetup.columnName, dataGenerate.selectFuse, updateDictionary);
                                }
                                break;
                            }
                    }
                    if (useTextFill && dataGenerate.useFillText)
                    {
                        String fillTextValue = dataGenerate.FillText_Tekst;
                        if (dataGenerate.FillText_UseNumering)
                        {
                            // Method 1 numbers every filled cell in turn. Any other method uses
                            // the row's `lp`, so all text cells in one row get the same number.
                            // With a start of 5 and two text columns, method 1 gives 5 and 6 in
                            // the first row, while the other method gives 5 and 5.
                            if (dataGenerate.OptionsNumericMetod == 1)
                                typelo_counter++;
                            else
                                typelo_counter = lp;
                            if (!fillTextValue.EndsWith(" "))
                                fillTextValue += " ";
                            fillTextValue += typelo_counter.ToString();
                        }
                        updateDictionary.Add(columnSetup.columnName, fillTextValue);
                    }
                }
                // One update per row, with the fill flag true only for `OptionsCellFill` 1. Only
                // the first row's update carries the undo label.
                protocolTable.UpdateDataRow(item.Key, updateDictionary, dataGenerate.OptionsCellFill == 1, null, undoMessage);
                undoMessage = null;
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Gives the selected rows successive symbols, continuing from the symbol of the topmost
        /// selected row. Fewer than two distinct rows, a null first symbol, or no next symbol
        /// leaves everything unchanged.
        /// </summary>
        internal void AutoSymbolRename()
        {
            List<int> rzeczy = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    if (!rzeczy.Contains(dataGridView.SelectedCells[i].RowIndex))
                        rzeczy.Add(dataGridView.SelectedCells[i].RowIndex);
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    rzeczy.Add(dataGridView.SelectedRows[i].Index);
            }
            // Sorting makes the numbering follow grid order, whatever the order in which the
            // selection was made.
            rzeczy.Sort();
            if (rzeczy.Count < 2)
                return;
            object value = protocolTable.ValueNeed(rzeczy[0], protocolTable.SpecyficzneKolumny.ColumnSymbol);
            if (value == null)
                return;
            String startValue = value.ToString();
            // The undo label includes the starting symbol.
            String undoMessage = Program.Lang.ReadString("Undo", "undoManualAutoSymbol", "undoManualAutoSymbol") + startValue;

            startValue = protocolTable.TryGenerateNextSymbol(startValue);
            if (String.IsNullOrEmpty(startValue))
                return;

            // The first row keeps its symbol. Each following row receives the next value that
            // `TryGenerateNextSymbol` produces from the previous one.
            for (int i = 1; i < rzeczy.Count; i++)
            {
                protocolTable.ValuePush(rzeczy[i], protocolTable.SpecyficzneKolumny.ColumnSymbol, startValue, undoMessage);
                startValue = protocolTable.TryGenerateNextSymbol(startValue);
                undoMessage = null;
            }
            dataGridView.Refresh();
        }


        /// <summary>
        /// Edits the remark and time of the current row and copies them to every other selected
        /// data row. The dialog is given the current row's values, and nothing changes unless it
        /// returns true.
        /// </summary>
        internal virtual void Uwagi()
        {
            if (dataGridView.CurrentCell != null)
            {
                int currentRowIndex = dataGridView.CurrentCell.RowIndex;

                long timeTicks; string remark;
                List<int> selectedRow = new List<int>();
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                        if (!selectedRow.Contains(dataGridView.SelectedCells[i].RowIndex) && protocolTable.GetRowType(dataGridView.SelectedCells[i].RowIndex) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                            selectedRow.Add(dataGridView.SelectedCells[i].RowIndex);
                }
                else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                        if (protocolTable.GetRowType(dataGridView.SelectedRows[i].Index) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                            selectedRow.Add(dataGridView.SelectedRows[i].Index);
                }
                // The current row is removed from the list because it is written separately. It is
                // written whatever its row type.
                selectedRow.Remove(currentRowIndex);
                selectedRow.Sort();

                protocolTable.GetWorningFromRow(currentRowIndex, out timeTicks, out remark);
                if (frmWorning.EditWorning(FindForm(), ref timeTicks, ref remark, true))
                {
                    protocolTable.SetWorningToRow(currentRowIndex, remark, timeTicks);
                    for (int i = 0; i < selectedRow.Count; i++)
                        protocolTable.SetWorningToRow(selectedRow[i], remark, timeTicks);
                    dataGridView.Refresh();
                }
            }
        }

        /// <summary>
        /// Maps a zoom factor to a trackbar position, position = zoom * 2 + 1. For example, 1.5
        /// gives 4, which the trackbar handler maps back to 1.5. Positions outside the trackbar's
        /// range fall back to 3, which is zoom 1.
        /// </summary>
        private void SetZoom(float zoomValue)
        {
            int newPositionTrackBar = Convert.ToInt32((zoomValue * 2) + 1);
            if (newPositionTrackBar > trackBarZoom.Maximum)
                newPositionTrackBar = 3;
            if (newPositionTrackBar < trackBarZoom.Minimum)
                newPositionTrackBar = 3;
            trackBarZoom.Value = newPositionTrackBar;
        }

        /// <summary>
        /// Position 3 and up give (value - 1) / 2, so 3, 4 and 5 give 1, 1.5 and 2. Lower positions
        /// give 0.25 * (value + 1), so 2, 1 and 0 give 0.75, 0.5 and 0.25.
        /// </summary>
        private void trackBarZoom_ValueChanged(object sender, EventArgs e)
        {
            if (trackBarZoom.Value >= 3)
                zoom = (trackBarZoom.Value - 1) / 2f;
            else
                zoom = 0.25f * (trackBarZoom.Value + 1);
            buttonZoom1.Enabled = (zoom != 1);
            buttonZoomPlus.Enabled = trackBarZoom.Value < trackBarZoom.Maximum;
            buttonZoomMinus.Enabled = trackBarZoom.Value > trackBarZoom.Minimum;
            // The zoom is not applied here but later, by `opuzniacz_TickZoom` on a timer with a
            // 500 ms interval. Handlers are detached before this one is attached.
            opuzniacz.Interval = 500;
            odepnijWszystkoZOpuzniacza();
            opuzniacz.Tick += new EventHandler(opuzniacz_TickZoom);
            opuzniacz.Start();
        }

        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value < trackBarZoom.Maximum)
                trackBarZoom.Value++;
        }

        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value > trackBarZoom.Minimum)
                trackBarZoom.Value--;
        }

        private void buttonZoom1_Click(object sender, EventArgs e)
        {
            // Position 3 is the 100 % zoom.
            trackBarZoom.Value = 3;
        }


        /// <summary>
        /// After an undo the whole table is reloaded, not just the affected rows.
        /// </summary>
        internal override void RefreshAfterUndo()
        {
            LoadData();
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Writes the grid, as displayed, into a new .xls workbook through the Jet OLE DB provider.
        /// The Info sheet holds the protocol title and its tree path, and the Raport1 sheet holds
        /// one text column per visible grid column. When `Registration.CheckRegistration()` returns
        /// true, export is refused with a message.
        /// </summary>
        internal void ExportToExcell()
        {
            if (Registration.CheckRegistration())
            {
                KryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("Other", "functionNotPressedInDemoMode", "functionNotPressedInDemoMode"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "*.xls";
            sfd.FileName = "";
            sfd.Filter = "Excel file (*.xls)|*.xls";
            // The dialog opens in the folder stored under the `lastPDFSaveDirectory` setting, or
            // in the user's documents folder when no folder is stored.
            sfd.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.lastPDFSaveDirectory, Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)); ;

            System.Data.OleDb.OleDbConnection myConnection = null;
            System.Data.OleDb.OleDbCommand myCommand = null;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // An existing file is deleted first so the CREATE TABLE statements below write
                    // into a fresh workbook.
                    if (System.IO.File.Exists(sfd.FileName))
                        System.IO.File.Delete(sfd.FileName);

                    System.Data.OleDb.OleDbConnectionStringBuilder connectionBuilder = new System.Data.OleDb.OleDbConnectionStringBuilder();
                    connectionBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                    connectionBuilder.DataSource = sfd.FileName;
                    // Excel 8.0 is the .xls format, and HDR=NO makes the provider treat no row as
                    // a header.
                    connectionBuilder["Extended Properties"] = "Excel 8.0;HDR=NO;";
                    myConnection = new System.Data.OleDb.OleDbConnection(connectionBuilder.ConnectionString);
                    myConnection.Open();

                    StringBuilder createsql = new StringBuilder("CREATE TABLE [Info] ([Export info] string)");
                    myCommand = new System.Data.OleDb.OleDbCommand(createsql.ToString(), myConnection);
                    myCommand.ExecuteNonQuery();

                    // The same command is run twice with a new value, writing the title and the
                    // tree path as two rows.
                    myCommand = new System.Data.OleDb.OleDbCommand("INSERT INTO [Info] VALUES (@Export_info)", myConnection);
                    myCommand.Parameters.Add("@Export_info", System.Data.OleDb.OleDbType.VarWChar);
                    myCommand.Parameters["@Export_info"].Value = protocolTable.ProtocolTitle;
                    myCommand.ExecuteNonQuery();
                    myCommand.Parameters["@Export_info"].Value = Program.protokol.ObiectTree.GetFullStringPathTo(protocolTable.TREk_1_ID);
                    myCommand.ExecuteNonQuery();

                    createsql = new StringBuilder("CREATE TABLE [Raport1] (");
                    List<String> naglowki = new List<string>();
                    bool firsed = true;
                    for (int j = 0; j < dataGridView.Columns.Count; j++)
                    {
                        if (!dataGridView.Columns[j].Visible)
                            continue;
                        if (!firsed)
                            createsql.Append(",");
                        if (dataGridView.Columns[j].Tag is DastawcyDanych.Protocol.ColumnSetup)
                        {
                            String nazwa = ((DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[j].Tag).shortValue;
                            // Square brackets delimit names in the SQL, so they become
                            // parentheses. Newlines become spaces and '!' is removed.
                            nazwa = nazwa.Trim().Trim('\n').Replace("\n", " ").Replace("[", "(").Replace("]", ")").Replace("!", "");
                            if (nazwa.Contains("│"))
                                nazwa = dataGridView.Columns[j].Name.Replace("TAB_", null);
                            if (dataGridView.Columns[j].Tag is DastawcyDanych.Protocol.ColumnSetup && ((DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[j].Tag).unit != EnumUnit.NaN)
                                nazwa += " (" + ((DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[j].Tag).getUnit + ")";
                            // Long headers are cut to 57 characters plus "...", 60 in all.
                            if (nazwa.Length > 60)
                                nazwa = nazwa.Substring(0, 57) + "...";


                            // Headers are compared in lower case, and a clash gets the first free
                            // suffix. Two "U (V)" columns become "U (V)" and "U (V)_1".
                            if (naglowki.Contains(nazwa.ToLower()))
                            {
                                int i = 1;
                                string m;
                                do
                                {
                                    m = nazwa + "_" + i.ToString();
                                    i++;
                                }
                                while (naglowki.Contains(m.ToLower()));
                                nazwa = m;
                            }

                            createsql.Append("[" + nazwa + "]  string");
                            naglowki.Add(nazwa.ToLower());
                            firsed = false;
                        }
                    }
                    createsql.Append(")");
                    myCommand = new System.Data.OleDb.OleDbCommand(createsql.ToString(), myConnection);
                    myCommand.ExecuteNonQuery();

                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        firsed = true;
                        // One INSERT per grid row, with a parameter per visible column holding the
                        // cell's formatted text. OLE DB binds these by position, so the parameters
                        // are added in placeholder order.
                        myCommand = new System.Data.OleDb.OleDbCommand("INSERT INTO [Raport1] VALUES (", myConnection);

                        for (int j = 0; j < dataGridView.ColumnCount; j++)
                        {
                            if (!dataGridView.Columns[j].Visible)
                                continue;
                            if (!firsed)
                                myCommand.CommandText += ",";
                            myCommand.CommandText += "@" + dataGridView.Columns[j].Name;
                            String value2 = "";

                            value2 = dataGridView.Rows[i].Cells[j].FormattedValue.ToString();

                            myCommand.Parameters.Add("@" + dataGridView.Columns[j].Name, System.Data.OleDb.OleDbType.VarWChar, value2.Length).Value = value2;
                            firsed = false;
                        }

                        myCommand.CommandText += ")";
                        // Insert a row
                        myCommand.ExecuteNonQuery();
                    }
                    KryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("parentTableForm", "exportComplet", "exportComplet") + " " + sfd.FileName, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    KryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("parentTableForm", "exportError", "exportError"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the name keeps the failed file from being opened below.
                    sfd.FileName = "";
                }
                finally
                {
                    if (myCommand != null)
                    {
                        myCommand.Dispose();
                        myCommand = null;
                    }
                    if (myConnection != null)
                    {
                        myConnection.Close();
                        myConnection.Dispose();
                        myConnection = null;
                    }
                    GC.Collect();
                    Application.DoEvents();
                }
            }

            // Opens the workbook with its associated program. A cancelled dialog leaves an empty
            // name, so nothing opens. `Sleep` then blocks the calling thread for three seconds.
            if (File.Exists(sfd.FileName))
            {
                Process.Start(new ProcessStartInfo(sfd.FileName));
                System.Threading.Thread.Sleep(3000);
            }
            sfd.Dispose();
            sfd = null;
        }

        /// <summary>
        /// Every newly added grid row gets the height that `CalculateRowHeight` computes for its
        /// index, so rows added in bulk are sized too.
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
                dataGridView.Rows[e.RowIndex + i].Height = CalculateRowHeight(e.RowIndex + i);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
