/*
 * Handles keyboard, mouse and context-menu editing of the protocol grid, and takes readings sent
 * from measurement windows into the table. Key presses are routed by the current row's type and by
 * the ColumnSetup stored in the column's Tag: title rows get a dialog, fuse, checkbox, combo and
 * measuring-point columns get their own editors, and other columns get in-place text editing.
 * After an edit ends, SzukajKolejnejKomurkiDoEdycji can move to the next editable cell and restart
 * editing through the shared opuzniacz timer. The zoom tick also uses that timer, so handlers are
 * detached before each reuse. Two data windows get this form's methods as delegates while it is
 * registered, and DodajPomiarZMiernika turns meter readings into rows appended to protocolTable.
 */
using ComponentFactory.Krypton.Navigator;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using System.Windows.Forms;
using System.Linq;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.KontrolkiGlowne.importDanych;
using System.Data;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class parentTableForm : childUserControl
    {
        #region kontrolka dataGridView

        /// <summary>
        /// Besides real key presses, this handler is called directly with char 13 by double-click
        /// and by the delayed edit start, so Enter means "open the editor for this cell". Almost
        /// every path sets e.Handled so the grid's own key handling does not also act on the key.
        /// </summary>
        void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    // With no current cell there is nothing to edit, so the key is swallowed.
                    e.Handled = true;
                    return;
                }

                bool becauseEnter = false;// to wylacza zaznaczenie w komurce
                string enterChar = null;// jezeli nie jest nulem to wstawia tego chara w komurke po wcisnieciu klawisza

                // The row type is looked up in protocolTable by grid row index, so grid rows and
                // table rows must stay aligned.
                int rowIndex = dataGridView.CurrentCell.RowIndex;

                // Test czy rodzaj komórki to nagłowek grupy
                if (protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.TitleRow)
                {
                    // Title rows react only to Enter. Any other key reaches the return below
                    // without setting e.Handled.
                    if (e.KeyChar == (char)13)
                    {//wciśnięcie klawisza enter
                        // The dialog gets the row's current title text and symbol. A null result
                        // skips the update, but the grid is still refreshed.
                        Dictionary<string, object> wyniki = frmEditTitleRow.EditTitle(
                            dataGridView.Rows[rowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString(),
                            dataGridView.Rows[rowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString(),
                            protocolTable,
                            kontrolkaWarunkowOgolnych);

                        if (wyniki != null)
                        {
                            // The Yes answer becomes the flag that tells UpdateTitleRow to apply
                            // the new parameters to the group's measurements as well.
                            bool zmienParametryGrupyPomiarow = KryptonMessageBox.Show(
                                this.FindForm(),
                                Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup"),
                                protocolTable.ProtocolTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes;

                            // sekcja stays null and is passed to UpdateTitleRow as null.
                            string sekcja = null;

                            // Grid layout is suspended and the wait cursor is shown while the
                            // title row and its group are updated. Both are restored right after
                            // the update.
                            dataGridView.SuspendLayout();
                            Cursor = Cursors.WaitCursor;
                            protocolTable.UpdateTitleRow(rowIndex, wyniki, zmienParametryGrupyPomiarow, sekcja);
                            dataGridView.ResumeLayout();
                            Cursor = Cursors.Default;
                        }
                        dataGridView.Refresh();
                    }
                    return;
                }

                // The column's behaviour comes from the ColumnSetup in its Tag, so the cast
                // expects every grid column to carry one.
                ColumnSetup column = (ColumnSetup)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;

                // Read-only columns swallow every key.
                if (!column.canEdit)
                {
                    e.Handled = true;
                    return;
                }

                if (column.typ == ColumnSetup.EnumTypKolumny.Fuses)
                {//jeżeli edytujemy wkłądkę
                    // Fuse columns open the fuse editor on any key, not only on Enter.
                    EditFuse(column);
                    e.Handled = true;
                    return;
                }

                if (column.typ == ColumnSetup.EnumTypKolumny.CheckBox)
                {
                    // A checkbox toggles only on Space or Enter. Other keys are swallowed without
                    // any change.
                    if (e.KeyChar == (char)32 || e.KeyChar == (char)13)
                    {//wciśnięcie klawisza spacji lub enter
                        EditCheckBoxCell();
                    }

                    e.Handled = true;
                    return;
                }

                if (column.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                {
                    // Combo columns open their editor on any key.
                    EditComboBoxCell();
                    e.Handled = true;
                    return;
                }

                // The measuring-point picker opens only on Enter and receives the column's
                // DataPropertyName. Other keys fall through to normal text editing below.
                if (column.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy && e.KeyChar == (char)13)
                {
                    SelectPunktPomiarowy(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
                    e.Handled = true;
                    return;
                }

                // Enter starts editing with becauseEnter true, which is passed to BeginEdit as its
                // select-all argument.
                if (e.KeyChar == (char)13)
                {//wciśnięcie klawisza enter
                    e.Handled = true;
                    becauseEnter = true;
                }
                else if (e.KeyChar == (char)32)
                {//wciśnięcie klawisza spacji

                    // Space starts editing with becauseEnter false and types nothing into the
                    // cell.
                    e.Handled = true;
                }
                else
                {
                    // Any other character starts editing, and the character itself is kept to be
                    // typed into the editor.
                    e.Handled = true;
                    enterChar = e.KeyChar.ToString();
                    becauseEnter = true;
                }
                // BeginEdit has to run first so that EditingControl exists before its text is set.
                dataGridView.BeginEdit(becauseEnter);
                // Only text-box editors receive the stored character. becauseEnter is always true
                // when enterChar is set, so the character replaces the cell's text: typing "7" on
                // a cell holding "230" leaves "7". The caret is then put at the end so the next
                // keys append.
                if (!string.IsNullOrEmpty(enterChar) && dataGridView.EditingControl is TextBoxBase)
                {
                    if (becauseEnter)
                    {
                        dataGridView.EditingControl.Text = enterChar;
                    }
                    else
                    {
                        dataGridView.EditingControl.Text += enterChar;
                    }
                    ((TextBoxBase)dataGridView.EditingControl).SelectionStart = dataGridView.EditingControl.Text.Length;
                }
            }
            catch (Exception ex)
            {
                // Failures in key handling are written to the log rather than shown to the user.
                Logger.WriteError("parentTableForm.dataGridView1_KeyPress: " + ex.Message, true);
            }
        }

        /// <summary>
        /// A double-click on a header (index -1) is ignored. A double-click on a cell acts like
        /// Enter on the current cell.
        /// </summary>
        void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            dataGridView1_KeyPress(sender, new KeyPressEventArgs((char)13));
        }

        void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The menu appears only for right-clicks on cells, not on headers.
            if (e.Button == MouseButtons.Right && e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                parentTableFormDataGridViewcontextMenu.Show(sender);
            }
        }

        private void parentTableFormDataGridViewcontextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copy, Cut and Delete need a current cell, and Paste needs table data on the
            // clipboard. The extra separator and item group are shown only when the current column
            // is the ColumnNo column.
            contexMenuCopy.Enabled = contextMenuCut.Enabled = contextMenuDelete.Enabled = dataGridView.CurrentCell != null;
            contextMenuPast.Enabled = Program.mainForm.ClipboardContainsTableData();
            kryptonContextMenuSeparator3.Visible = kryptonContextMenuItems5.Visible = protocolTable.SpecyficzneKolumny.ColumnNo == dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName;
        }

        private void contexMenuCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void contextMenuCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void contextMenuPast_Click(object sender, EventArgs e)
        {
            Past(1);
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        /// <summary>
        /// The four duplicate actions are handled by the main form's handlers, which receive this
        /// menu's sender and arguments.
        /// </summary>
        private void contextMenuDouble_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleRow_Click(sender, e);
        }

        private void contextMenuDoubleMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleMany_Click(sender, e);
        }

        private void contextMenuDoubleOnEnd_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleToEnd_Click(sender, e);
        }

        private void contextMenuDoubleOnEndMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleManyOnEnd_Click(sender, e);
        }

        /// <summary>
        /// MoveRow(true) is the up move and MoveRow(false) is the down move.
        /// </summary>
        private void contextMenuUp_Click(object sender, EventArgs e)
        {
            MoveRow(true);
        }

        private void contextMenuDown_Click(object sender, EventArgs e)
        {
            MoveRow(false);
        }

        /// <summary>
        /// Renumbers the ColumnNo value of data rows from 1 in grid order and skips other row
        /// types. For example, rows Title, Data, Data, Title, Data get the numbers -, 1, 2, -, 3.
        /// </summary>
        private void contextMenuRenumerateRow_Click(object sender, EventArgs e)
        {
            string undoMsg = Program.interfaceLang.ReadString("Undo", "RenumerationRow", "RenumerationRow");
            // The undo point is created before any value changes, so an exception can roll back
            // the whole renumbering.
            Program.protokol.UNDOSetNewPoint(undoMsg);


            Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            dataGridView.SuspendLayout();
            try
            {
                int nrKomorki = 1;
                Program.mainForm.ShowProgresBar("", dataGridView.Rows.Count);
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.DataRow)
                    {
                        // The undo message goes only with the first pushed value. After that
                        // undoMsg is set to null, so later pushes pass null.
                        protocolTable.ValuePush(i, protocolTable.SpecyficzneKolumny.ColumnNo, nrKomorki, undoMsg);
                        nrKomorki++;
                        undoMsg = null;
                    }
                    Program.mainForm.SetProgresBar(i);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back to the undo point. The code after this block still
                // runs, so the grid is reloaded and the progress bar hidden either way.
                Program.protokol.UNDORollbackLast();
            }
            // The values were written through protocolTable rather than the grid cells, so the
            // grid is reloaded to show them.
            LoadData();
            this.ResumeLayout();
            dataGridView.ResumeLayout();

            Program.mainForm.HideProgresBar();
            Cursor = Cursors.Default;
        }

        #region DataError
        private void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //wyłącza pojawianie się okna z błędem
            e.Cancel = true;
        }
        #endregion DataError
        #endregion kontrolka dataGridView

        #region endEditOnPressEnter
        /// <summary>
        /// Maps the current cell's visible rectangle to screen coordinates by converting its
        /// top-left and bottom-right corners separately. For example, rect (10,20,50,15) in a grid
        /// whose client origin is at screen (100,200) gives (110,220,50,15). A current cell is
        /// required.
        /// </summary>
        Rectangle GetCellRectangleOnScreen()
        {
            Rectangle rect = dataGridView.GetCellDisplayRectangle(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex, true);

            Point locationPoint = dataGridView.PointToScreen(new Point(rect.X, rect.Y));
            Point sizePoint = dataGridView.PointToScreen(new Point(rect.Right, rect.Bottom));
            return new Rectangle(locationPoint.X, locationPoint.Y, sizePoint.X - locationPoint.X, sizePoint.Y - locationPoint.Y);
        }

        /// <summary>
        /// Runs after every cell edit ends and moves to the next cell to edit. Nothing happens
        /// unless the autoFinger setting is on and the grid's endEditOnPressEnter flag is set.
        /// </summary>
        void SzukajKolejnejKomurkiDoEdycji()
        {
            try
            {
                if (!Program.bazaDanych.userProgramSetting.autoFinger.enable)
                    return;
                if (!dataGridView.endEditOnPressEnter)
                    return;

                {
                    // The search starts after the current cell and goes row by row, left to right.
                    // For example, with 5 columns and the current cell at (4,2), the next cell
                    // checked is (0,3).
                    Point oldCellIndex = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
                    // szukaj kolejnej komurki na koncu tabeli

                    bool znalazl = false;
                    while (!znalazl)
                    {
                        oldCellIndex.X = oldCellIndex.X + 1;
                        if (oldCellIndex.X >= dataGridView.Columns.Count)
                        {
                            oldCellIndex.Y = oldCellIndex.Y + 1;
                            oldCellIndex.X = 0;
                            if (oldCellIndex.Y >= dataGridView.Rows.Count)
                            {
                                // Past the last row, one data row is appended and the row count is
                                // checked again.
                                AddNewDataRowInEndTable(1);
                                if (dataGridView.Rows.Count <= oldCellIndex.Y)
                                    return;// jezeli nie wlaczona automatyczna tabela to i tak nic wiecej nie zrobi
                            }

                        }
                        // A cell qualifies when its column is visible and editable. With
                        // goToOnlyEmpty on, its value must also be null or whitespace; otherwise
                        // the scan continues past it.
                        if (dataGridView.Columns[oldCellIndex.X].Visible &&
                            ((ColumnSetup)dataGridView.Columns[oldCellIndex.X].Tag).canEdit)
                        {
                            if (Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty)
                            {
                                if (dataGridView.Rows[oldCellIndex.Y].Cells[oldCellIndex.X].Value == null ||
                                    dataGridView.Rows[oldCellIndex.Y].Cells[oldCellIndex.X].Value.ToString().Trim().Length == 0)
                                    znalazl = true;
                                else
                                    znalazl = false;
                            }
                            else
                            {
                                znalazl = true;
                            }
                        }
                    }

                    // The found cell becomes the current cell even when no edit follows.
                    dataGridView.CurrentCell = dataGridView.Rows[oldCellIndex.Y].Cells[oldCellIndex.X];

                    if (Program.bazaDanych.userProgramSetting.autoFinger.autoEdit)
                    {
                        // Both timer handlers are detached first, so only EditStartZOpuznieniem
                        // fires, once, after 100 ms.
                        opuzniacz.Interval = 100;
                        odepnijWszystkoZOpuzniacza();
                        opuzniacz.Tick += EditStartZOpuznieniem;
                        opuzniacz.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during the search are shown in a message box.
                MessageBox.Show(ex.Message);
            }
            // The early returns above leave endEditOnPressEnter unchanged. Every other path clears
            // it, including after an exception.
            dataGridView.endEditOnPressEnter = false;
        }
        #endregion endEditOnPressEnter

        #region zakładka "ustawienia"

        #region Powiekszenie okna
        /// <summary>
        /// Detaches both timer handlers first, so one Start gives one zoom pass. The zoom track bar
        /// is disabled while columns, style, the first row's height and the header height are
        /// recalculated.
        /// </summary>
        private void opuzniacz_TickZoom(object sender, EventArgs e)
        {
            this.SuspendLayout();
            odepnijWszystkoZOpuzniacza();
            this.Cursor = Cursors.WaitCursor;
            trackBarZoom.Enabled = false;
            UpdateColumnListAndConfig();
            SetStylDataGridView();
            if (dataGridView.Rows.Count > 0)
                dataGridView.UpdateRowHeightInfo(0, true);
            CalculateHeaderRowHeight();
            this.ResumeLayout();
            dataGridView.Update();
            trackBarZoom.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops the timer and removes both handlers. In C#, removing a handler that is not
        /// attached does nothing, so this is safe to call whatever is currently subscribed, and it
        /// prevents a handler from being attached twice.
        /// </summary>
        private void odepnijWszystkoZOpuzniacza()
        {
            opuzniacz.Stop();
            opuzniacz.Tick -= EditStartZOpuznieniem;
            opuzniacz.Tick -= opuzniacz_TickZoom;
        }

        /// <summary>
        /// Fires once. If the user is already editing, it does nothing. Otherwise it simulates
        /// Enter through the key handler, so special columns open their own editors instead of a
        /// text box.
        /// </summary>
        private void EditStartZOpuznieniem(object sender, EventArgs e)
        {
            odepnijWszystkoZOpuzniacza();
            if (dataGridView.IsCurrentCellInEditMode)
                return;
            dataGridView1_KeyPress(dataGridView, new KeyPressEventArgs((char)13));
        }



        #endregion Powiekszenie okna
        #endregion zakładka "ustawienia"

        private void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The move to the next cell runs first, and then the edited row's height is
            // recalculated for its new content.
            SzukajKolejnejKomurkiDoEdycji();
            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }

        #region francaja animacji komurek
        /// <summary>
        /// Selects up to ilosc cells downward in the current column, starting at the current cell
        /// and stopping at the last row. For example, with current row 8 of 10 and ilosc 5, only
        /// rows 8 and 9 are selected. A current cell is required.
        /// </summary>
        private void funkcjaAnimacji(int ilosc, bool onlyEmpty)
        {
            dataGridView.SuspendLayout();
            dataGridView.ClearSelection();
            for (int i = 0; i < ilosc; i++)
            {
                if (dataGridView.CurrentCell.RowIndex + i >= dataGridView.Rows.Count)
                    break;

                dataGridView.Rows[dataGridView.CurrentCell.RowIndex + i].Cells[dataGridView.CurrentCell.ColumnIndex].Selected = true;

            }
            dataGridView.ResumeLayout();
        }
        #endregion francaja animacji komurek

        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Only a single selected cell switches the mode, so multi-cell selections keep their
            // current mode.
            if (dataGridView.SelectedCells.Count == 1)
            {
                // A row-type value of 2L, the value DodajPomiarZMiernika stores under TAB_RowTyp
                // for title rows, switches to full-row selection. The cast needs the stored value
                // to be a boxed long.
                if ((long)protocolTable.ValueNeed(dataGridView.SelectedCells[0].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) == 2L)
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        // The handler is detached while it changes the selection itself, so those
                        // changes don't call it again. It is reattached afterwards.
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Selected = true;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                    // This return skips SetDeleteButton, so the delete button is not updated when
                    // a title row is selected.
                    return;
                }
                else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    // Leaving a title row for a normal row clears the row selection and goes back
                    // to cell selection.
                    dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                    dataGridView.ClearSelection();
                    dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                }
            }
            SetDeleteButton();
        }

        protected virtual void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Only row headers (column -1) get a tooltip.
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                string tootTip = "";
                string rowInfo = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnRowInfo].Value.ToString();
                if (rowInfo.Length > 0)
                {
                    // A row info containing "SS" adds the rowInfoSS text. The marker and line
                    // breaks are then removed before the rest is parsed.
                    if (rowInfo.Contains("SS"))
                    {
                        tootTip = Program.interfaceLang.ReadString("parentTableForm", "rowInfoSS", "rowInfoSS");
                    }
                    rowInfo = rowInfo.Replace("SS", null).Replace("\n", null);
                    if (rowInfo.Length > 0)
                    {
                        // The rest is read as "device:bank/cell", the format DodajPomiarZMiernika
                        // writes. For example, "M1:3/12" fills %1%, %2% and %3% with "M1", "3" and
                        // "12", and this text goes before any SS text.
                        string[] tmp = rowInfo.Split(':');
                        if (tmp.Length == 2)
                        {
                            string device = tmp[0];
                            tmp = tmp[1].Split('/');
                            if (tmp.Length == 2)
                            {
                                string bank = tmp[0];
                                string cell = tmp[1];
                                if (tootTip.Length > 0)
                                    tootTip = "\n\n" + tootTip;
                                tootTip = Program.interfaceLang.ReadString("parentTableForm", "rowInfoMM", "rowInfoMM")
                                    .Replace("%1%", device).Replace("%2%", bank).Replace("%3%", cell) + tootTip;
                            }
                        }
                    }
                    // Whenever the row has any info text, the general rowInfo heading comes first,
                    // even if the text didn't match the format.
                    tootTip = Program.interfaceLang.ReadString("parentTableForm", "rowInfo", "rowInfo") + "\n\n" + tootTip;
                }
                // A non-empty ColumnUwagi value adds the warning text, separated by a blank line.
                if (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString().Length > 0)
                {
                    if (tootTip.Length > 0)
                        tootTip += "\n\n";
                    tootTip += Program.interfaceLang.ReadString("parentTableForm", "rowInfoWorning", "rowInfoWorning");
                }
                e.ToolTipText = tootTip;
            }

        }

        private void dataGridView_Resize(object sender, EventArgs e)
        {
            try
            {
                // Recalculates the first row's height and scrolls the current cell into view.
                // Exceptions from either step are ignored.
                if (dataGridView.Rows.Count > 0)
                    dataGridView.UpdateRowHeightInfo(0, false);
                if (dataGridView.Height > 0)
                    dataGridView.FirstDisplayedCell = dataGridView.CurrentCell;
            }
            catch (Exception)
            {
            }

        }

        private void SetDeleteButton()
        {
            // The main form's delete button is enabled only while there is a current cell.
            bool enable = dataGridView.CurrentCell != null;
            Program.mainForm.SetEnableState("buttonDelete", enable);
        }

        #region komunikacja 
        /// <summary>
        /// Always returns true, so the data windows are always allowed to send.
        /// </summary>
        protected bool CzyMoznaWyslacDane()
        {
            return true;
        }


        /// <summary>
        /// Registers this form's handlers as delegates on both data windows. Each assignment
        /// replaces the previous receiver, so only the last registered form gets the data. The
        /// target column list for values from oknoDanychSS is computed once, here.
        /// </summary>
        protected virtual void ZalogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = DodajPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = WstawPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = NadpiszPomiarClick;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = KopiujKomorkeClick;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = DodajDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = KopiujKomorkiZSS;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = NadpiszDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = WstawDaneZSS;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();

        }

        /// <summary>
        /// Clears every delegate and the column list set at registration, so the data windows no
        /// longer reach this form.
        /// </summary>
        protected virtual void WylogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = null;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = null;
        }

        protected virtual void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Reads, for this protocol type and meter, the "importFrom" mapping from each target
            // column to a semicolon-separated list of source keys. Without a mapping or without
            // readings, nothing is added.
            Dictionary<string, string> daneCoPrzypisac = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");

            if (daneCoPrzypisac != null && daneCoPrzypisac.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                string undoMsg = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // One default row is generated per reading. The loop runs backwards so that
                // RemoveAt below doesn't shift rows not yet visited. Reading ii fills default row
                // ii, so both lists must have the same count.
                List<Dictionary<string, object>> noweDane = (List<Dictionary<string, object>>)protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                for (int ii = noweDane.Count - 1; ii > -1; ii--)
                {
                    bool dymekJestWykorzystywany = false;

                    // A reading marked LannoTro_TitleRow becomes a title row: its row type is set
                    // to 2L and its title text is taken from LannoTro_Text.
                    if (dane.dane[ii].ContainsKey("LannoTro_TitleRow"))
                    {
                        Dictionary<string, object> dd = noweDane[ii];
                        // wykorzystanie nagłówka
                        if (dd.ContainsKey("TAB_RowTyp"))
                        {
                            dd["TAB_RowTyp"] = 2L;
                        }
                        else
                        {
                            dd.Add("TAB_RowTyp", 2L);
                        }
                        dd[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = noweDane[ii][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];

                        dd.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[ii]["LannoTro_Text"]);


                        noweDane[ii] = dd;

                        // korekcja nr komurki
                        for (int iii = ii + 1; iii < noweDane.Count; iii++)
                        {
                            // The title row takes one number slot, so every later row's ColumnNo
                            // goes down by 1. For example, defaults 5, 6, 7 with the title first
                            // become title, 5, 6. The cast needs the value to be a long.
                            if (noweDane[iii].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                noweDane[iii][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)noweDane[iii][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else
                    {
                        // wstawienie danych na wiersz
                        foreach (KeyValuePair<string, string> kvp in daneCoPrzypisac)
                        {
                            string wartoscZImportu = null;

                            // sprawdza czy wartosc jest w danych, jezeli wystepuje kilka
                            // to wybiera ostatnia
                            string[] inpuValue = kvp.Value.Split(new char[] { ';' });
                            // For example, with the mapping "U1;U2" and both keys in the reading,
                            // the value of U2 is kept.
                            for (int cc = 0; cc < inpuValue.Length; cc++)
                            {
                                if (dane.dane[ii].ContainsKey(inpuValue[cc]))
                                {
                                    wartoscZImportu = dane.dane[ii][inpuValue[cc]];
                                }
                            }

                            // A missing or empty value keeps the default. Otherwise the default is
                            // removed first, since Add throws on a duplicate key.
                            if (!string.IsNullOrEmpty(wartoscZImportu))
                            {
                                if (noweDane[ii].ContainsKey(kvp.Key))
                                    noweDane[ii].Remove(kvp.Key);

                                decimal wynik;

                                // A value that parses is stored as a decimal in the default unit.
                                // A ">" value that still parses is parsed again without the ">"
                                // and stored as ">" plus the number converted to the column's
                                // prefix and rounding. If that second parse fails, nothing is
                                // stored for the column.
                                if (KrookooUnit.ParseToDefaultUnit(wartoscZImportu, out wynik))
                                {
                                    if (wartoscZImportu.StartsWith(">"))
                                    {
                                        if (KrookooUnit.ParseToDefaultUnit(wartoscZImportu.Substring(1), out wynik))
                                        {
                                            wartoscZImportu = ">" + KrookooUnit.ConvertFromTo(wynik,
                                                                                            EnumPrefix.NaN, protocolTable.columnOptions[kvp.Key].prefix, protocolTable.columnOptions[kvp.Key].round);
                                            noweDane[ii].Add(kvp.Key, wartoscZImportu);
                                        }
                                    }
                                    else
                                        noweDane[ii].Add(kvp.Key, wynik);
                                }
                                else
                                {
                                    // A value that doesn't parse is trimmed and stored as text,
                                    // and a ">" number inside it is converted the same way.
                                    wartoscZImportu = wartoscZImportu.Trim();
                                    if (wartoscZImportu.StartsWith(">") &&
                                        KrookooUnit.ParseToDefaultUnit(wartoscZImportu.Substring(1), out wynik))
                                    {
                                        wartoscZImportu = ">" + KrookooUnit.ConvertFromTo(wynik,
                                                                                        EnumPrefix.NaN, protocolTable.columnOptions[kvp.Key].prefix, protocolTable.columnOptions[kvp.Key].round);
                                    }

                                    noweDane[ii].Add(kvp.Key, wartoscZImportu);

                                    // For columns in a fuse group, a TAB_FuseType value also gets
                                    // the default fuse name and setup value 2L. A fuse whose name
                                    // and type aren't in the database is added there with this
                                    // value.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // jezeli mam do czytania wkładki
                                        int numer = protocolTable.GetFuseGroupNumber(kvp.Key);
                                        if (numer != -1)
                                        {
                                            // sprawdź czy wkładka jest w bazie danych
                                            string[] listaKolumn = protocolTable.grupyFuse[numer].Split(';');
                                            if (kvp.Key == "TAB_FuseType")
                                            {
                                                noweDane[ii].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                noweDane[ii].Add("TAB_FuseSetup", 2L);
                                            }
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(noweDane[ii]["TAB_FuseName"].ToString(), noweDane[ii][kvp.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                List<string> nowaWkladka = new List<string>();
                                                nowaWkladka.Add(noweDane[ii][kvp.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(noweDane[ii]["TAB_FuseName"].ToString(), LannoTro.DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, nowaWkladka);
                                            }
                                        }
                                    }
                                }
                                // Marks the row as used. Rows where no mapped value was non-empty
                                // are dropped below.
                                dymekJestWykorzystywany = true;
                            }
                        }
                        // Builds "meter:bank/cell" with "—" for a missing bank or cell, the text
                        // the row-header tooltip reads back.
                        StringBuilder dymek = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[ii].ContainsKey("MIE_Bank"))
                        {
                            dymek.Append(dane.dane[ii]["MIE_Bank"] + "/");
                        }
                        else
                        {
                            dymek.Append("—/");
                        }
                        if (dane.dane[ii].ContainsKey("MIE_Cell"))
                        {
                            dymek.Append(dane.dane[ii]["MIE_Cell"]);
                        }
                        else
                        {
                            dymek.Append("—");
                        }
                        if (dymek.Length > 0)
                            noweDane[ii].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, dymek.ToString());

                        if (!dymekJestWykorzystywany)
                        {
                            noweDane.RemoveAt(ii);
                        }
                    }
                }
                // All kept rows are appended in one call with one undo message, and the grid gets
                // the same number of new rows. The current cell moves to the last row in the same
                // column, which needs a current cell beforehand.
                if (noweDane.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(noweDane, undoMsg);
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(noweDane.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }
        #endregion komunikacja
    }

}
