/*
 * Copies the grid's selection into a DataTable wrapped in ClibboardData, puts it on the Windows
 * clipboard under a format name that records the selection mode, and pastes such data or rows of
 * text back into the protocol table. Copy and Cut both build the table through
 * FillDataToClipboard, and Cut then deletes the selected rows in full-row mode. Each paste method
 * turns source rows into column-name-to-value dictionaries and hands them to protocolTable to
 * insert, append or update. The grid's row count is then raised to match, and the current cell
 * moves to the row after the start. Only the first write of a paste passes the undo label; later
 * writes pass null. AnalizaSchowka reports which known clipboard format is present, so a caller
 * can choose the matching paste method.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class parentTableForm
    {
        /// <summary>
        /// Builds the clipboard payload from the current selection, or returns null when no row was
        /// copied so that callers leave the clipboard alone. In full-row mode the table has every
        /// grid column in grid order, and the rows come in ascending grid order. In cell mode it
        /// has one row per touched grid row, holding only the selected columns plus the row-type
        /// column. The cut flag deletes rows only in the full-row branch.
        /// </summary>
        private ClibboardData FillDataToClipboard(bool cut)
        {
            ClibboardData r = new ClibboardData();
            r.typProtokolu = this.protocolTable.TypProtokolu;
            System.Data.DataTable dt = new System.Data.DataTable();
            // Paired with EndLoadData at the end, so notifications, index upkeep and constraints
            // stay off while columns and rows are filled.
            dt.BeginLoadData();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                r.sposobZaznaczenia = DataGridViewSelectionMode.FullRowSelect;
                // One DataColumn per grid column, in the same order, so a row can later be filled
                // by position with dr[r3] matching grid column r3.
                for (int i = 0; i < dataGridView.Columns.Count; i++)
                {
                    DataColumn dc = new DataColumn();
                    ColumnSetup tag = (ColumnSetup)dataGridView.Columns[i].Tag;
                    dc.ColumnName = tag.columnName;
                    // The cell-selection branch stores these two under "Prefix" and "Unit".
                    // ExtendedProperties keys are case-sensitive, so a reader must use the
                    // spelling of the branch that built the table.
                    dc.ExtendedProperties.Add("prefix", tag.prefix);
                    dc.ExtendedProperties.Add("unit", tag.unit);
                    dc.ExtendedProperties.Add("typ", tag.typ);
                    dc.ExtendedProperties.Add("dataSource", tag.dataSource);
                    // Always true in this branch and always false in the cell branch, so it tells
                    // which selection mode produced a column.
                    dc.ExtendedProperties.Add("selected", true);
                    dc.ExtendedProperties.Add("hint", tag.hint);
                    dc.ExtendedProperties.Add("visible", tag.visible);
                    // Stored as the inverse of canEdit; PastFromLannoTroAnotherTable compares its
                    // string form with true.ToString() and skips columns set to true.
                    dc.ExtendedProperties.Add("readonly", !tag.canEdit);
                    dt.Columns.Add(dc);
                }
                // SelectedRows is not kept in grid order, so the indexes are collected and sorted.
                // Rows selected as 5, 2, 3 are copied as 2, 3, 5.
                List<int> ls = new List<int>();
                for (int r2 = 0; r2 < dataGridView.SelectedRows.Count; r2++)
                {
                    ls.Add(dataGridView.SelectedRows[r2].Index);
                }
                ls.Sort();
                for (int r2 = 0; r2 < ls.Count; r2++)
                {
                    // Each value is read by column position from the grid row at the sorted index.
                    DataRow dr = dt.NewRow();
                    for (int r3 = 0; r3 < dataGridView.Columns.Count; r3++)
                    {
                        dr[r3] = dataGridView.Rows[ls[r2]].Cells[r3].Value;
                    }
                    dt.Rows.Add(dr);
                }
                // Deleting comes after every value has been read, so the copy reflects the rows as
                // they were before removal.
                if (cut)
                {
                    DeleteRows();
                }
            }
            else
            {
                r.sposobZaznaczenia = DataGridViewSelectionMode.CellSelect;

                // Maps a grid row index to the grid column indexes to copy from it. The sorted
                // keys make rows come out top to bottom whatever order the cells were selected in.
                SortedDictionary<int, List<int>> sd = new SortedDictionary<int, List<int>>();
                // Set as soon as any touched row has row-type value 2. Those rows are copied with
                // every column, so the table then needs all grid columns.
                bool completeTitleRow = false;
                for (int r2 = 0; r2 < dataGridView.SelectedCells.Count; r2++)
                {
                    // The first time a row is seen, its row-type column is queued with it, so
                    // every copied row carries its type and paste can tell title rows from data
                    // rows.
                    if (!sd.ContainsKey(dataGridView.SelectedCells[r2].RowIndex))
                    {
                        sd.Add(dataGridView.SelectedCells[r2].RowIndex, new List<int>());

                        object o = protocolTable.ValueNeed(dataGridView.SelectedCells[r2].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);

                        if (o is long && (long)o == 2)
                        {
                            completeTitleRow = true;
                        }
                        sd[dataGridView.SelectedCells[r2].RowIndex].Add(dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Index);
                    }
                    // The Contains check keeps each column once per row, even when a fuse group
                    // already pulled it in.
                    if (!sd[dataGridView.SelectedCells[r2].RowIndex].Contains(dataGridView.SelectedCells[r2].ColumnIndex))
                    {
                        sd[dataGridView.SelectedCells[r2].RowIndex].Add(dataGridView.SelectedCells[r2].ColumnIndex);

                        // A fuse cell never travels alone: selecting any column of a fuse group
                        // adds every column listed in that group's semicolon-separated entry. For
                        // example an entry "F1;F2;F3;" with only F2 selected yields F1, F2 and F3.
                        if (((ColumnSetup)dataGridView.Columns[dataGridView.SelectedCells[r2].ColumnIndex].Tag).typ == ColumnSetup.EnumTypKolumny.Fuses)
                        {
                            int fg = protocolTable.GetFuseGroupNumber(dataGridView.Columns[dataGridView.SelectedCells[r2].ColumnIndex].DataPropertyName);
                            List<string> ls = new List<string>(protocolTable.grupyFuse[fg].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                            for (int r3 = 0; r3 < ls.Count; r3++)
                            {
                                // Group entries are looked up as grid column names, so the string
                                // in grupyFuse must match the grid column's Name.
                                int fi = dataGridView.Columns[ls[r3]].Index;
                                if (!sd[dataGridView.SelectedCells[r2].RowIndex].Contains(fi))
                                {
                                    sd[dataGridView.SelectedCells[r2].RowIndex].Add(fi);
                                }
                            }
                        }
                    }
                }
                // All columns are added in grid order, named by DataPropertyName, so rows of type
                // 2 can be filled by position. The tag lookup further down then uses these names
                // as grid column names, which relies on each column's Name equalling its
                // DataPropertyName.
                if (completeTitleRow)
                {
                    for (int r2 = 0; r2 < dataGridView.Columns.Count; r2++)
                    {
                        dt.Columns.Add(dataGridView.Columns[r2].DataPropertyName);
                    }
                }

                // Iterates rows in ascending grid index because sd is a SortedDictionary.
                foreach (KeyValuePair<int, List<int>> kvp in sd)
                {
                    object typRow = protocolTable.ValueNeed(kvp.Key, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                    // Safe to fill by position: whenever such a row is in sd, completeTitleRow was
                    // set and every grid column already exists in dt.
                    if (typRow is long && (long)typRow == 2)
                    {
                        dt.Rows.Add(dt.NewRow());
                        for (int r2 = 0; r2 < dataGridView.Columns.Count; r2++)
                        {
                            dt.Rows[dt.Rows.Count - 1][r2] = dataGridView[r2, kvp.Key].Value;
                        }
                    }
                    else
                    {
                        // Column indexes are sorted, and a column is added to dt the first time
                        // any row uses it, so dt's column order follows first use. Take row-type
                        // column 0, row 3 with columns 2 and 5, and row 4 with column 1: dt's
                        // columns come out as 0, 2, 5, 1, and row 3 has no value in column 1.
                        kvp.Value.Sort();
                        dt.Rows.Add(dt.NewRow());
                        for (int r3 = 0; r3 < kvp.Value.Count; r3++)
                        {
                            if (!dt.Columns.Contains(dataGridView.Columns[kvp.Value[r3]].DataPropertyName))
                            {
                                dt.Columns.Add(dataGridView.Columns[kvp.Value[r3]].DataPropertyName);
                            }
                            dt.Rows[dt.Rows.Count - 1][dataGridView.Columns[kvp.Value[r3]].DataPropertyName] = dataGridView[kvp.Value[r3], kvp.Key].Value;
                        }
                    }

                }
                // Metadata for every collected column is taken from the grid column of the same
                // name; the cell branch marks each as not selected.
                for (int r2 = 0; r2 < dt.Columns.Count; r2++)
                {
                    DataColumn dc = dt.Columns[r2];
                    ColumnSetup tag = (ColumnSetup)dataGridView.Columns[dt.Columns[r2].ColumnName].Tag;

                    dc.ExtendedProperties.Add("Prefix", tag.prefix);
                    dc.ExtendedProperties.Add("Unit", tag.unit);
                    dc.ExtendedProperties.Add("typ", tag.typ);
                    dc.ExtendedProperties.Add("dataSource", tag.dataSource);
                    dc.ExtendedProperties.Add("selected", false);
                    dc.ExtendedProperties.Add("hint", tag.hint);
                    dc.ExtendedProperties.Add("visible", tag.visible);
                    dc.ExtendedProperties.Add("readonly", !tag.canEdit);
                    // Only affects rows created after this point; the rows already in dt keep what
                    // was put in them.
                    dc.DefaultValue = null;
                }
            }

            // These four columns are dropped whichever branch built the table. The Contains checks
            // matter because DataColumnCollection.Remove throws for a name that is not present.
            if (dt.Columns.Contains("TABk_1_ID"))
            {
                dt.Columns.Remove("TABk_1_ID");
            }
            if (dt.Columns.Contains("TAB_Index"))
            {
                dt.Columns.Remove("TAB_Index");
            }
            if (dt.Columns.Contains("TAB_TreID"))
            {
                dt.Columns.Remove("TAB_TreID");
            }
            if (dt.Columns.Contains("TAB_1"))
            {
                dt.Columns.Remove("TAB_1");
            }
            dt.EndLoadData();
            r.tabela = dt;
            // An empty selection yields no rows, and returning null makes Copy and Cut skip the
            // clipboard entirely.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Places the selection on the clipboard under a format name ending in the selection mode.
        /// The existing clipboard contents are cleared first, and only when there is something to
        /// copy.
        /// </summary>
        internal void Copy()
        {
            this.Cursor = Cursors.WaitCursor;
            ClibboardData clipboardData = this.FillDataToClipboard(false);
            if (clipboardData != null)
            {
                Clipboard.Clear();
                // FillDataToClipboard only sets CellSelect or FullRowSelect, so the default case
                // is not reached with its output.
                switch (clipboardData.sposobZaznaczenia)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        Clipboard.SetData("LannoTro.protocolData.CellSelect", clipboardData);
                        break;
                    case DataGridViewSelectionMode.FullRowSelect:
                        Clipboard.SetData("LannoTro.protocolData.FullRowSelect", clipboardData);
                        break;
                    default:
                        break;
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same as Copy except that FillDataToClipboard is told to cut, so in full-row mode the
        /// selected rows are deleted before the data reaches the clipboard.
        /// </summary>
        internal void Cut()
        {
            this.Cursor = Cursors.WaitCursor;
            ClibboardData clipboardData = this.FillDataToClipboard(true);
            if (clipboardData != null)
            {
                Clipboard.Clear();
                // Stored under the same format names as Copy, which Past and AnalizaSchowka read.
                Clipboard.SetData("LannoTro.protocolData." + clipboardData.sposobZaznaczenia, clipboardData);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pastes a ClibboardData table either by inserting rows or by overwriting existing rows
        /// from the current cell on. Insertion runs when the data is full-row or either new-row
        /// flag is set. In that mode, runs of serie rows between title rows are inserted as
        /// generated rows overwritten by column name, and each title row is inserted with only its
        /// title text. Overwriting pastes values by position into visible editable columns starting
        /// at the current column.
        /// </summary>
        private void PastFromLannoTroAnotherTable(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                string nazwaCofnij = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");

                // Any one of the three conditions picks the insertion path; the non-short-circuit
                // | only evaluates plain bools here.
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect | pastAsNewRow | pastOnEnd)
                {
                    int posWlkslTyt = 0;
                    int iloscWlkslZ = 0;

                    // Inserting before a row needs CurrentCell, so an empty grid or missing
                    // current cell forces appending at the end.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }



                    for (int r = 0; r < dane.tabela.Rows.Count; r++)
                    {
                        // The type is compared as text against the enum's numeric value, so the
                        // check works whatever type the cell holds.
                        string typ = dane.tabela.Rows[r][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        if (typ == ((int)ProtocolTableBase.rowType.serie).ToString())
                        {
                            // Only serie rows are counted into the pending run; other non-title
                            // row types are neither counted nor inserted in this mode.
                            iloscWlkslZ++;
                        }
                        // A run is written when a title row closes it or when the source ends. For
                        // source types serie, serie, title, serie: at the title, a run of 2
                        // starting at source row 0 is written, the title is inserted and the next
                        // run starts at 3. At the last row, a run of 1 is written.
                        if (typ == ((int)ProtocolTableBase.rowType.TitleRow).ToString() || r == dane.tabela.Rows.Count - 1)
                        {
                            if (iloscWlkslZ > 0)
                            {
                                List<Dictionary<string, object>> ls;
                                if (pastOnEnd)
                                {
                                    ls = protocolTable.GenerateDefaultDataToNewRowOnEnd(iloscWlkslZ, GetWarunkiOgolne());
                                }
                                else
                                {
                                    // The insertion point is the current row moved down by
                                    // posWlkslTyt, the source index where the run starts.
                                    ls = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex + posWlkslTyt, iloscWlkslZ, GetWarunkiOgolne());
                                }

                                int licznik = 0;
                                for (int r2 = posWlkslTyt; r2 < posWlkslTyt + iloscWlkslZ; r2++)
                                {
                                    for (int r3 = 0; r3 < ls.Count; r3++)
                                    {
                                        for (int r4 = 0; r4 < dane.tabela.Columns.Count; r4++)
                                        {
                                            // Only columns that exist in the grid and are not
                                            // marked read-only replace the generated defaults;
                                            // other columns keep the generated value.
                                            if (dataGridView.Columns.Contains(dane.tabela.Columns[r4].ColumnName))
                                            {
                                                if (dane.tabela.Columns[r4].ExtendedProperties["readonly"].ToString() != true.ToString())
                                                {
                                                    // Removing before Add replaces the default value,
                                                    // because Dictionary.Add throws on an existing key.
                                                    if (ls[r3].ContainsKey(dane.tabela.Columns[r4].ColumnName))
                                                    {
                                                        ls[r3].Remove(dane.tabela.Columns[r4].ColumnName);
                                                    }
                                                    ls[r3].Add(dane.tabela.Columns[r4].ColumnName, dane.tabela.Rows[posWlkslTyt + r3][r4]);
                                                }
                                            }
                                        }
                                        licznik++;
                                    }
                                }
                                if (pastOnEnd)
                                {
                                    protocolTable.AddDataRowToEnd(ls, nazwaCofnij);
                                }
                                else
                                {
                                    protocolTable.InsertDataRow(null, ls, nazwaCofnij);
                                }
                                protocolTable.ReLoadRow();
                                // From here on writes pass null instead of the label, so only the
                                // first write of the paste carries it.
                                nazwaCofnij = null;

                            }
                        }
                        if (typ == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                        {
                            Dictionary<string, object> dv = new Dictionary<string, object>();
                            // The inserted title row takes only its title text from the source;
                            // its other values come from the DictionaryForTitleRow helpers.
                            dv.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[r][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());

                            if (pastOnEnd)
                            {
                                dv = protocolTable.DictionaryForTitleRowOnEnd(dv);
                            }
                            else
                            {
                                dv = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex + r, dv);
                            }

                            protocolTable.InsertDataRow(null, dv, nazwaCofnij);

                            protocolTable.ReLoadRow();
                            nazwaCofnij = null;

                            // The next run starts right after this title row, and its count
                            // restarts at zero.
                            posWlkslTyt = r + 1;
                            iloscWlkslZ = 0;
                        }
                    }
                    // The grid gains as many rows as the source had, to match what was written
                    // through protocolTable. The current cell moves to the first row after the old
                    // current row and only that row is selected; without a current row the rows
                    // are appended.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.tabela.Rows.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.Rows.Add(dane.tabela.Rows.Count);
                    }
                }
                else
                {
                    // In overwrite mode a title row cannot be the target; the user gets a message
                    // and nothing is written.
                    int rI = dataGridView.CurrentCell.RowIndex;
                    if (protocolTable.GetRowType(rI) == ProtocolTableBase.rowType.TitleRow)
                    {
                        KryptonMessageBox.Show(FindForm(), Application.ProductName, Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    for (int r = 0; r < dane.tabela.Rows.Count; r++)
                    {
                        string typ = dane.tabela.Rows[r][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        // The target row's type is read again for every source row because rI
                        // moves down as rows are pasted or inserted.
                        string typDocelowy = ((int)(long)protocolTable.GetRowType(rI)).ToString();
                        if (typ == typDocelowy)
                        {
                            Dictionary<string, object> data = new Dictionary<string, object>();

                            // Set only after the paste ran past the last row. The appended row
                            // then starts from generated defaults instead of an empty dictionary.
                            if (pastAsNewRow & pastOnEnd)
                            {
                                data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                            }

                            // Values go in by position, not by name. The first value lands in the
                            // current column whichever kind it is, and each later one in the next
                            // visible editable grid column. Source columns not marked visible are
                            // skipped. With grid columns A editable, B hidden, C read-only and D
                            // editable, starting at A, values v1, v2, v3 give A=v1, D=v2, and v3
                            // is dropped once the columns run out.
                            int cI = dataGridView.CurrentCell.ColumnIndex;
                            for (int r2 = 0; r2 < dane.tabela.Columns.Count; r2++)
                            {
                                if ((bool)dane.tabela.Columns[r2].ExtendedProperties["visible"])
                                {
                                    if (data.ContainsKey(dataGridView.Columns[cI].DataPropertyName))
                                    {
                                        data.Remove(dataGridView.Columns[cI].DataPropertyName);
                                    }
                                    data.Add(dataGridView.Columns[cI].DataPropertyName, dane.tabela.Rows[r][r2]);
                                    do
                                    {
                                        cI++;
                                        if (cI < dataGridView.Columns.Count && dataGridView.Columns[cI].Visible)
                                        {
                                            if (((ColumnSetup)dataGridView.Columns[cI].Tag).canEdit)
                                            {
                                                break;
                                            }
                                        }
                                    } while (cI < dataGridView.Columns.Count);
                                    if (cI >= dataGridView.Columns.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Appending adds the row and tops the grid up to ReLoadRow's count;
                            // otherwise target row rI is updated in place, with pastIfEmpty passed
                            // through.
                            if (pastOnEnd & pastOnEnd)
                            {
                                protocolTable.AddDataRowToEnd(data, nazwaCofnij);
                                int rC = protocolTable.ReLoadRow();
                                if (rC != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(rC - dataGridView.Rows.Count);
                                }
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(rI, data, pastIfEmpty, null, nazwaCofnij);
                            }
                            rI++;
                            nazwaCofnij = null;
                            // Once rI reaches the protocol table's row count, every remaining
                            // source row is appended.
                            if (rI >= (int)protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                        else
                        {
                            // A source title row that does not match the target type is inserted
                            // as a new title row before rI. rI then moves on so the same target
                            // row stays next in line.
                            if (typ == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                            {
                                Dictionary<string, object> dv = new Dictionary<string, object>();
                                dv.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[r][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                                dv = protocolTable.DictionaryForTitleRowOnBefore(rI, dv);

                                protocolTable.InsertDataRow(null, dv, nazwaCofnij);
                                nazwaCofnij = null;
                                rI++;
                                int rC = protocolTable.ReLoadRow();
                                if (rC != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(rC - dataGridView.Rows.Count);
                                }
                                if (rI >= (int)protocolTable.RowCount)
                                {
                                    pastAsNewRow = true;
                                    pastOnEnd = true;
                                }
                            }
                            else
                            {
                                // A data row of another type than the target is not merged but
                                // inserted before rI, or appended, and filled by the same
                                // positional column walk.
                                Dictionary<string, object> data;
                                if (pastOnEnd)
                                {
                                    data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                                }
                                else
                                {
                                    data = protocolTable.GenerateDefaultDataToNewDataRowBefore(rI, 1)[0];
                                }

                                int cI = dataGridView.CurrentCell.ColumnIndex;
                                for (int r2 = 0; r2 < dane.tabela.Columns.Count; r2++)
                                {
                                    if ((bool)dane.tabela.Columns[r2].ExtendedProperties["visible"])
                                    {
                                        if (data.ContainsKey(dataGridView.Columns[cI].DataPropertyName))
                                        {
                                            data.Remove(dataGridView.Columns[cI].DataPropertyName);
                                        }
                                        data.Add(dataGridView.Columns[cI].DataPropertyName, dane.tabela.Rows[r][r2]);
                                        do
                                        {
                                            cI++;
                                            if (cI < dataGridView.Columns.Count && dataGridView.Columns[cI].Visible)
                                            {
                                                if (((ColumnSetup)dataGridView.Columns[cI].Tag).canEdit)
                                                {
                                                    break;
                                                }
                                            }
                                        } while (cI < dataGridView.Columns.Count);
                                        if (cI >= dataGridView.Columns.Count)
                                        {
                                            break;
                                        }
                                    }
                                }
                                protocolTable.InsertDataRow(null, data, nazwaCofnij);
                                nazwaCofnij = null;
                                rI++;
                                int rC = protocolTable.ReLoadRow();
                                if (rC != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(rC - dataGridView.Rows.Count);
                                }
                                if (rI >= (int)protocolTable.RowCount)
                                {
                                    pastAsNewRow = true;
                                    pastOnEnd = true;
                                }
                            }
                        }
                    }
                    // After pasting, the current cell moves to the row below the original current
                    // row, clamped to the last row. That row alone is selected and the grid is
                    // repainted.
                    rI = dataGridView.CurrentRow.Index + 1;
                    if (rI >= dataGridView.Rows.Count)
                    {
                        rI = dataGridView.Rows.Count - 1;
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[rI].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the paste and is logged; rows already written through
                // protocolTable are not undone here.
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Returns the first known format present, checked in this order: full-row protocol data,
        /// cell protocol data, plain Unicode text, otherwise "Unknown". Full-row data therefore
        /// wins when several formats are present.
        /// </summary>
        internal string AnalizaSchowka()
        {
            string[] formaty = Clipboard.GetDataObject().GetFormats();
            if (Array.IndexOf(formaty, "LannoTro.protocolData.FullRowSelect") > -1)
            {
                return "LannoTro.protocolData.FullRowSelect";
            }
            else if (Array.IndexOf(formaty, "LannoTro.protocolData.CellSelect") > -1)
            {
                return "LannoTro.protocolData.CellSelect";
            }
            else if (Array.IndexOf(formaty, "UnicodeText") > -1)
            {
                return "UnicodeText";
            }
            else
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Pastes a ClibboardData table, collecting consecutive non-title source rows into a
        /// pending run of k rows that starts at source row posWkslStart. A run is written when a
        /// title row is reached in the source or the target, when the source ends, or when
        /// overwriting reaches the grid's last row. Values are matched by column name. Title rows
        /// are inserted, never written over, so in overwrite mode they push target rows down.
        /// </summary>
        private void PastFromLannoTro(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            // With no current cell, e.g. in an empty table, the index starts past the last row,
            // so the paste appends, as the other paste paths do.
            int rId = dataGridView.Rows.Count;
            if (dataGridView.CurrentCell != null)
            {
                rId = dataGridView.CurrentCell.RowIndex;
            }
            bool wklej;
            int posWkslStart = 0;
            int k = 0;
            string nazwaCofnij = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
            int r = 0;
            bool blokadaIfKolejna = false;
            while (r < dane.tabela.Rows.Count)
            {
                wklej = false;
                string typ = dane.tabela.Rows[r][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                // Once rId is past the grid's last row, the rest of the paste appends.
                if (rId >= dataGridView.Rows.Count)
                {
                    pastAsNewRow = true;
                    pastOnEnd = true;
                }
                if (typ == ((int)(ProtocolTableBase.rowType.TitleRow)).ToString())
                {
                    wklej = true;
                }
                if (!pastAsNewRow)
                {
                    // When overwriting reaches a title row in the target, the pending run is
                    // written over the rows before it, and blokadaIfKolejna switches the paste to
                    // inserting after that write, so the title row is not written over and the
                    // rest goes in before it. With no pending run the switch is made at once.
                    if (((int)(long)protocolTable.GetRowType(rId + k)).ToString() == ((int)(ProtocolTableBase.rowType.TitleRow)).ToString())
                    {
                        wklej = true;
                        blokadaIfKolejna = true;
                        if (k == 0) pastAsNewRow = true;
                    }
                    else if (rId + k >= dataGridView.Rows.Count - 1)
                    {
                        k++;
                        wklej = true;
                        r++;
                    }
                }

                // An ordinary row only joins the pending run; only the last source row forces a
                // write here.
                if (!wklej)
                {
                    k++;
                    if (r == dane.tabela.Rows.Count - 1)
                    {
                        wklej = true;
                        // Moving r past the end ends the loop after this write. posWkslStart still
                        // points at the start of the run that is copied below.
                        r++;
                    }
                    else
                    {
                        r++;
                        continue;
                    }
                }
                List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
                // With k zero nothing is pending, e.g. at a title row that directly follows
                // another write.
                if (k > 0)
                {
                    // Inserting starts from generated default rows. Updating starts from empty
                    // dictionaries, so only the pasted columns change in the target rows.
                    if (pastAsNewRow)
                    {
                        if (pastOnEnd)
                        {
                            data = protocolTable.GenerateDefaultDataToNewRowOnEnd(k, GetWarunkiOgolne());
                        }
                        else
                        {
                            data = protocolTable.GenerateDefaultDataToNewDataRowBefore(rId, k, GetWarunkiOgolne());
                        }
                    }
                    else
                    {
                        for (int r2 = 0; r2 < k; r2++)
                        {
                            data.Add(new Dictionary<string, object>());
                        }
                    }

                    for (int r2 = 0; r2 < data.Count; r2++)
                    {
                        for (int r3 = 0; r3 < dane.tabela.Columns.Count; r3++)
                        {
                            // Only columns the grid also has are copied, and the six special
                            // columns from SpecyficzneKolumny are skipped, so the target keeps or
                            // generates its own values for them.
                            if (dataGridView.Columns.Contains(dane.tabela.Columns[r3].ColumnName))
                            {
                                if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID)
                                {
                                    if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index)
                                    {
                                        if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                                        {
                                            if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo)
                                            {
                                                if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena)
                                                {
                                                    if (dane.tabela.Columns[r3].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                                                    {
                                                        if (data[r2].ContainsKey(dane.tabela.Columns[r3].ColumnName))
                                                        {
                                                            data[r2].Remove(dane.tabela.Columns[r3].ColumnName);
                                                        }
                                                        // Source row posWkslStart + r2 fills the r2-th
                                                        // written row, matched by column name. In overwrite
                                                        // mode from rId 2 with source types serie, serie,
                                                        // title, serie: rows 2 and 3 are updated, the title
                                                        // is inserted before row 4, and the last source row
                                                        // updates row 5.
                                                        data[r2].Add(dane.tabela.Columns[r3].ColumnName, dane.tabela.Rows[posWkslStart + r2][dane.tabela.Columns[r3].ColumnName]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (data.Count > 0)
                    {
                        if (pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(data, nazwaCofnij);
                            protocolTable.ReLoadRow();
                            // Appended rows are added to the grid directly, and rId moves to the
                            // last row.
                            dataGridView.Rows.Add(data.Count);
                            rId = dataGridView.Rows.Count - 1;
                        }
                        else
                        {
                            if (pastAsNewRow)
                            {
                                protocolTable.InsertDataRow(null, data, nazwaCofnij);
                                // The grid only grows when ReLoadRow reports more rows than it
                                // shows. rId moves past the inserted rows so the next write lands
                                // after them.
                                if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(data.Count);
                                }
                                rId += data.Count;
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(rId, data, pastIfEmpty, nazwaCofnij);
                                rId += data.Count;
                                if (blokadaIfKolejna)
                                {
                                    pastAsNewRow = true;
                                    blokadaIfKolejna = false;
                                }
                            }
                        }
                        // The next run starts at r, the first source row not yet written. When a
                        // target title row caused this write, r was not advanced, so that source
                        // row is read again in insert mode.
                        k = 0;
                        posWkslStart = r;
                        nazwaCofnij = null;
                    }
                    data.Clear();
                    data = null;
                }
                // Title rows get the generated title-row values, overwritten by every
                // grid-matching source column except the six special ones.
                if (typ == ((int)(ProtocolTableBase.rowType.TitleRow)).ToString())
                {
                    Dictionary<string, object> dv = new Dictionary<string, object>();
                    if (pastOnEnd)
                    {
                        dv = protocolTable.DictionaryForTitleRowOnEnd(null);
                    }
                    else
                    {
                        dv = protocolTable.DictionaryForTitleRowOnBefore(rId, null);
                    }

                    for (int r2 = 0; r2 < dane.tabela.Columns.Count; r2++)
                    {
                        if (dataGridView.Columns.Contains(dane.tabela.Columns[r2].ColumnName))
                        {
                            if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID)
                            {
                                if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index)
                                {
                                    if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                                    {
                                        if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo)
                                        {
                                            if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena)
                                            {
                                                if (dane.tabela.Columns[r2].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                                                {
                                                    if (dv.ContainsKey(dane.tabela.Columns[r2].ColumnName))
                                                    {
                                                        dv.Remove(dane.tabela.Columns[r2].ColumnName);
                                                    }
                                                    dv.Add(dane.tabela.Columns[r2].ColumnName, dane.tabela.Rows[r][dane.tabela.Columns[r2].ColumnName]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    protocolTable.InsertDataRow(null, dv, nazwaCofnij);
                    if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                    {
                        dataGridView.Rows.Add(1);
                    }
                    // rId moves past the new title row, and r consumes it, so the next run starts
                    // after it in both source and target.
                    rId++;
                    r++;
                    k = 0;
                    posWkslStart = r;
                    nazwaCofnij = null;
                }
            }
            // Reads CurrentRow and CurrentCell, so this relies on the grid having a current cell
            // once the paste is done. The move is the same as in the other paste methods.
            rId = dataGridView.CurrentRow.Index + 1;
            if (rId >= dataGridView.Rows.Count)
            {
                rId = dataGridView.Rows.Count - 1;
            }
            dataGridView.CurrentCell = dataGridView.Rows[rId].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.Refresh();
        }
        /// <summary>
        /// Pastes rows of text cells, given as a jagged string array, into the protocol table. With
        /// either new-row flag set, it generates one default row per text row and fills it from the
        /// current column rightward. All rows then go in with one insert or append call, and the
        /// grid gains the same number of rows. Otherwise it overwrites existing rows from the
        /// current row down, switching to appending once it passes the last row.
        /// </summary>
        private void PastFromText(string[][] dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                string nazwaCofnij = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                if (pastAsNewRow | pastOnEnd)
                {
                    // Inserting before a row needs CurrentCell, so an empty grid or missing
                    // current cell forces appending.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }
                    List<Dictionary<string, object>> ls;
                    if (pastOnEnd)
                    {
                        ls = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.Length, GetWarunkiOgolne());
                    }
                    else
                    {
                        ls = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.Length, GetWarunkiOgolne());
                    }

                    for (int r = 0; r < ls.Count; r++)
                    {
                        // Every text row restarts at the current column. Cells then step through
                        // visible editable columns, and extra cells are dropped when the columns
                        // run out: ["a","b","c"] with editable visible columns A and D from A
                        // gives A=a, D=b.
                        int cI = dataGridView.CurrentCell.ColumnIndex;
                        for (int r2 = 0; r2 < dane[r].Length; r2++)
                        {
                            if (ls[r].ContainsKey(dataGridView.Columns[cI].DataPropertyName))
                            {
                                ls[r].Remove(dataGridView.Columns[cI].DataPropertyName);
                            }
                            ls[r].Add(dataGridView.Columns[cI].DataPropertyName, dane[r][r2]);
                            do
                            {
                                cI++;
                                if (cI < dataGridView.Columns.Count && dataGridView.Columns[cI].Visible)
                                {
                                    if (((ColumnSetup)dataGridView.Columns[cI].Tag).canEdit)
                                    {
                                        break;
                                    }
                                }
                            } while (cI < dataGridView.Columns.Count);
                            if (cI >= dataGridView.Columns.Count)
                            {
                                break;
                            }
                        }
                    }
                    if (pastOnEnd)
                    {
                        protocolTable.AddDataRowToEnd(ls, nazwaCofnij);
                    }
                    else
                    {
                        protocolTable.InsertDataRow(null, ls, nazwaCofnij);
                    }
                    // The whole batch was written in one call, so it carries the undo label once.
                    protocolTable.ReLoadRow();

                    nazwaCofnij = null;
                    // The grid gains one row per text row. The current cell moves to the first new
                    // row and only that row is selected; without a current row the rows are
                    // appended.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.Length);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.Rows.Add(dane.Length);
                    }
                }
                else
                {
                    // In overwrite mode a title row cannot be the target; the user gets a message
                    // and nothing is written.
                    int rI = dataGridView.CurrentCell.RowIndex;
                    if (protocolTable.GetRowType(rI) == ProtocolTableBase.rowType.TitleRow)
                    {
                        KryptonMessageBox.Show(FindForm(), Application.ProductName, Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    for (int r = 0; r < dane.Length; r++)
                    {
                        // An empty dictionary means the update changes only the pasted columns;
                        // appended rows start from generated defaults instead.
                        Dictionary<string, object> data = new Dictionary<string, object>();

                        if (pastAsNewRow & pastOnEnd)
                        {
                            data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                        }

                        int cI = dataGridView.CurrentCell.ColumnIndex;
                        for (int r2 = 0; r2 < dane[r].Length; r2++)
                        {
                            // A cell landing on a non-editable column is dropped, not shifted, and
                            // the next cell goes to the next editable column.
                            // The text replaces the defaults of a row appended past the end.
                            if (((ColumnSetup)dataGridView.Columns[cI].Tag).canEdit)
                            {
                                data[dataGridView.Columns[cI].DataPropertyName] = dane[r][r2];
                            }
                            do
                            {
                                cI++;
                                if (cI < dataGridView.Columns.Count && dataGridView.Columns[cI].Visible)
                                {
                                    if (((ColumnSetup)dataGridView.Columns[cI].Tag).canEdit)
                                    {
                                        break;
                                    }
                                }
                            } while (cI < dataGridView.Columns.Count);
                            if (cI >= dataGridView.Columns.Count)
                            {
                                break;
                            }
                        }
                        // Appending adds the row and tops the grid up to ReLoadRow's count;
                        // otherwise row rI is updated in place, with pastIfEmpty passed through.
                        if (pastOnEnd & pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(data, nazwaCofnij);
                            int rC = protocolTable.ReLoadRow();
                            if (rC != dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(rC - dataGridView.Rows.Count);
                            }
                        }
                        else
                        {
                            protocolTable.UpdateDataRow(rI, data, pastIfEmpty, null, nazwaCofnij);
                        }
                        rI++;
                        nazwaCofnij = null;
                        // Past the protocol table's last row, every remaining text row is
                        // appended.
                        if (rI >= (int)protocolTable.RowCount)
                        {
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                    }
                    // The current cell moves to the row below the original current row, clamped to
                    // the last row. That row alone is selected and the grid is repainted.
                    rI = dataGridView.CurrentRow.Index + 1;
                    if (rI >= dataGridView.Rows.Count)
                    {
                        rI = dataGridView.Rows.Count - 1;
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[rI].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the paste and is logged; rows already written are not undone
                // here.
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }
    }
}
