/*
 * Shows a plan table as an editable grid in virtual mode, where the grid holds only a row count
 * and every cell value is read from and written back to a ProtocolTablePlan object. The
 * constructor taking TRE_ID creates the protocol, loads the column layout and rows, then applies
 * the print style settings that the paint handlers later read. Cell painting branches on a per-row
 * type read from the protocol: rows of type 1 are drawn as data cells, and other rows are filled
 * with title colors. For rows of type 2, RowPostPaint then draws one title text across the whole
 * row. The Add and Delete buttons change the protocol first or together with the grid, then call
 * ReLoadRow, and keep the grid's row count in step by inserting or removing single grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.zalaczniki;
using LannoTro.Wydruki;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;


namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    internal class TablePlan : ControlZalacznik
    {
        #region ... Variables
               
		/// <summary>
		/// Source of all cell values, row types and edits; it stays null when the control is built
		/// with the parameterless constructor.
		/// </summary>
		ProtocolTablePlan protocol;

        /// <summary>
        /// Null until SetStylDataGridView runs; the paint handlers read its fonts and colors.
        /// </summary>
        protected TableStylSetting ustawieniaStylu;

        private System.ComponentModel.IContainer components = null;
        private DataGridViewPE5 dataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        #endregion

        #region ... Constructors
        /// <summary>
        /// Parameterless form used by the designer; when designTime is set, the label, palette
        /// color and language loading are skipped.
        /// </summary>
        public TablePlan()
        {
            InitializeComponent();
            _TypZalacznika = ZalcznikiType.TablePlan;
            if (!designTime)
            {
                _label = ProtocolZalaczniki.ZalacznikLabel(_TypZalacznika);
                this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                ReloadLang();
            }
        }

        public TablePlan(int TRE_ID) : this()
        {
            _treeID = TRE_ID;
            // The protocol must exist before LoadData, because RefreshTableData asks it for the
            // row count, and before SetStylDataGridView, which reads its TypProtokolu.
            protocol = new ProtocolTablePlan(TRE_ID);
            LoadData();
            SetStylDataGridView();

        }
        #endregion

        #region ... Methods

        protected void SetStylDataGridView()
        {
            // Editing stays on so that CellValuePushed fires and sends edits to the protocol.
            dataGridView.ReadOnly = false;

            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            //Pobiera informacje jalie ustawienie stylu dla wydruków pomiarów
            ustawieniaStylu = new TableStylSetting(protocol.TypProtokolu, false, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));


            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            dataGridView.AutoResizeColumnHeadersHeight();
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorNagowkaTlo;
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Selection colors below are the OK text and background swapped, so a selected cell
            // shows inverted colors.
            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;


        }


        internal override void ReloadLang()
        {
            // Loads interface texts for all child controls, including the two button captions.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
        }

        public override void LoadData()
        {
            // A ref argument must match the parameter type exactly, so the DataGridViewPE5 field
            // is passed through a local typed as DataGridView.
            DataGridView dataGridArg = dataGridView;
            Program.bazaDanych.WczytajKolumny(ref dataGridArg, "TablePlan", "TablePlan");
            RefreshTableData();
        }

        internal void RefreshTableData()
        {
            // Rebuilds the grid's rows from the protocol: it clears them, asks ReLoadRow for the
            // count and adds that many empty rows, whose values come later from CellValueNeeded.
            dataGridView.SuspendLayout();
            this.dataGridView.Rows.Clear();
            int newRows = protocol.ReLoadRow();
            // Rows.Add with a count of zero is avoided, so an empty protocol leaves the grid
            // empty.
            if (newRows > 0)
            {
                this.dataGridView.Rows.Add(newRows);                
            }
            // Each row is sized to its content once, because rows cannot be resized by the user.
            for (int a = 0; a < dataGridView.Rows.Count; a++)
            {
                dataGridView.AutoResizeRow(a, DataGridViewAutoSizeRowMode.AllCells);
            }
            dataGridView.ResumeLayout();
        }

        public override void SaveData(bool AutoCreateUndo)
        {
        }
        #endregion

        #region ... DataGridView events

        /// <summary>
        /// Draws a column header with the header back color, a grid-colored frame and wrapped
        /// centered text. The rectangle is shifted one pixel up and left so the frame lines overlap
        /// the previous cell's edge.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void PaintNaglowekKolumny(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            //naglowek
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            //tlo
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);

            //ramka
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), rect);

            //tekst
            string wartosc = (string)e.FormattedValue;
            if (wartosc != null)
            {
                TextFormatFlags flag = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;

                TextRenderer.DrawText(e.Graphics, wartosc, sender.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, sender.ColumnHeadersDefaultCellStyle.ForeColor, flag);
            }
        }
        /// <summary>
        /// Draws a row header as a plain box in the column header back color, with no text;
        /// subclasses may override it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            //naglowek
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);

            //tlo
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);

            //ramka
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), rect);
            e.Graphics.Flush();
        }

        /// <summary>
        /// Hook for subclasses to give a cell its own background; here it returns Color.Empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return Color.Empty;
        }
        /// <summary>
        /// Supplies the text and background colors for a data cell; both end up as the style's OK
        /// colors.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            // wygląd komórek pokazujących wynik 
            backgroundColor = GetCellColorBack(e);
            textColor = ustawieniaStylu.KolorPomiarowTextOK;
            backgroundColor = ustawieniaStylu.KolorPomiarowTloOK;

        }
        /// <summary>
        /// Paints every cell itself and sets Handled, except calibration document cells. Header
        /// cells (index -1) go to the header painters, rows of type 1 are drawn as data, and every
        /// other row is only filled with a title color.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //ustawienia graficzne
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            // Single-bit grid-fit text avoids antialiasing for faster redraws of many cells.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            //nagłówek labele kolumn
            if (e.RowIndex == -1)
            {
                PaintNaglowekKolumny((DataGridView)sender, e);
                e.Handled = true;
                return;
            }
            //nagłówek labele wierszy
            if (e.ColumnIndex == -1)
            {
                PaintNaglowekWiersza((DataGridView)sender, e);
                e.Handled = true;
                return;
            }
            // Row type is read from the protocol by row index, not from the grid, and is compared
            // as a long.
            object typWiersza = protocol.ValueNeed(e.RowIndex, protocol.SpecyficzneKolumny.ColumnNameRowTyp);
            if ((typWiersza  is long) && (((long)typWiersza) == 1))
            {
                // The calibration document column is left to the grid's default painting. A byte
                // array over 256 bytes raises the row to at least 100 pixels, so a row of 40
                // pixels becomes 100 while one of 120 stays as it is.
                if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_CalibrationDocument")
                {
                    if ((e.Value is byte[]) && ((byte[])e.Value).Length > 256)
                    {
                        Rectangle cel = e.CellBounds;
                        if (cel.Height < 100)
                        {
                            dataGridView.Rows[e.RowIndex].Height = 100;
                        }
                    }
                    e.Handled = false;
                    return;
                }
                if (e.FormattedValue != null)
                {
                    // NoPrefix keeps an ampersand in the value as plain text instead of an
                    // underline marker.
                    TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;
                    Size cellSize = TextRenderer.MeasureText(e.FormattedValue.ToString(),
                        e.CellStyle.Font, e.CellBounds.Size, flags);

                    int width = (int)cellSize.Height;
                    Color palnetcol;
                    Color tlo;

                    SetColorForRow(e, out palnetcol, out tlo);

                    Rectangle rect = e.CellBounds;


                    //tlo
                    if ((e.State & DataGridViewElementStates.Selected) == 0)
                    {
                        e.CellStyle.ForeColor = palnetcol;
                        e.CellStyle.BackColor = tlo;
                        e.Graphics.FillRectangle(new SolidBrush(e.CellStyle.BackColor), rect);
                    }
                    else
                    {
                        e.CellStyle.ForeColor = tlo;
                        e.CellStyle.BackColor = palnetcol;
                        e.CellStyle.SelectionForeColor = tlo;
                        e.CellStyle.SelectionBackColor = palnetcol;
                        e.Graphics.FillRectangle(new SolidBrush(e.CellStyle.SelectionBackColor), rect);
                    }

                    // ramka
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);

                    //tekst
                    object wartosc = e.FormattedValue;
                    // Right-aligned columns add the Right flag, which takes precedence over the
                    // horizontal centering already in the flags.
                    if (wartosc != null && wartosc.ToString() != "")
                    {
                        if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            flags = flags | TextFormatFlags.Right;
                        }
                        TextRenderer.DrawText(e.Graphics, wartosc.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, flags);
                    }
                    // Read-only columns, other than combo box columns, get a 150-alpha white
                    // overlay that lightens the whole cell.
                    if (dataGridView.Columns[e.ColumnIndex].ReadOnly && !(dataGridView.Columns[e.ColumnIndex] is  DataGridViewComboBoxColumn))
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                }
                else
                {
                    // With no formatted value, only the background is painted, selected or not
                    // according to the cell state.
                    e.PaintBackground(e.CellBounds, (((int)e.State & (int)DataGridViewElementStates.Selected) > 0));
                }
                e.Handled = true;
                return;

            }
           
            // Rows of any other type get a flat fill: title text color when selected, title
            // background otherwise. For type 2 rows the text is added afterwards by RowPostPaint.
            e.Handled = true;
            Color colorDown;
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                colorDown = ustawieniaStylu.KolorTitleText;
                    
            }
            else
            {
                colorDown = ustawieniaStylu.KolorTitleTlo;
            }
            e.Graphics.FillRectangle(new SolidBrush(colorDown), e.CellBounds);
            return;
        }
        /// <summary>
        /// After a type 2 row is painted, draws its ColumnTitleText value once across all visible
        /// columns, so the title is not cut at column borders.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex <= -1) 
                return;
            object typWiersza = protocol.ValueNeed(e.RowIndex, protocol.SpecyficzneKolumny.ColumnNameRowTyp);
            if ((typWiersza is long) && (((long)typWiersza) == 2))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                Font nameFont = new Font(ustawieniaStylu.CzcionkaTytul.Name, ustawieniaStylu.CzcionkaTytul.Size, ustawieniaStylu.CzcionkaTytul.Style);
                // The width is the total of the visible column widths minus the horizontal scroll
                // offset, plus one pixel.
                Rectangle rect = new Rectangle(new Point(dataGridView.RowHeadersWidth, e.RowBounds.Top), new Size(dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dataGridView.HorizontalScrollingOffset + 1 + 0, e.RowBounds.Height));
                string currentText = dataGridView.Rows[e.RowIndex].Cells[protocol.SpecyficzneKolumny.ColumnTitleText].FormattedValue.ToString();
                TextFormatFlags flags = TextFormatFlags.VerticalCenter |  TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;
                int strSize = TextRenderer.MeasureText(currentText, nameFont, rect.Size, flags).Height;
                Color backcolor;
                Color foreColor;

                // Selected rows get text in KolorTitleTlo on KolorTitleText and unselected rows
                // the reverse; this matches the fill laid down in CellPainting. The two variables
                // go to DrawText's foreground and background arguments in that order.
                if (((e.State & DataGridViewElementStates.Selected) != 0) || dataGridView.Rows[e.RowIndex].Selected)
                {
                    backcolor = ustawieniaStylu.KolorTitleTlo;
                    foreColor = ustawieniaStylu.KolorTitleText;
                }
                else
                {
                    backcolor = ustawieniaStylu.KolorTitleText;
                    foreColor = ustawieniaStylu.KolorTitleTlo;
                }


                // The text box is moved left by the scroll offset so the title scrolls with the
                // columns, and the clip starts at the row header edge so the text never covers the
                // headers. Example: header width 40, offset 30, columns 500 give rect X 40 and
                // width 471, rectDgv X 10 and width 501, and a clip of X 40 and width 501 - (1 +
                // 40 - 10) = 470.
                Rectangle rectDgv = new Rectangle(rect.Left - dataGridView.HorizontalScrollingOffset, rect.Top, rect.Width + dataGridView.HorizontalScrollingOffset, rect.Height);
                RectangleF rectText = rectDgv;
                rectText.Width = rectText.Width - (1 + dataGridView.RowHeadersWidth - rectText.X);
                rectText.X = dataGridView.RowHeadersWidth;
                // The previous clip is saved and put back so later painting of the row is not
                // limited to the title box.
                RectangleF oldClip = e.Graphics.ClipBounds;
                e.Graphics.SetClip(rectText);
                TextRenderer.DrawText(e.Graphics, currentText, nameFont, rectDgv, backcolor, foreColor, flags);
                e.Graphics.SetClip(oldClip);
            }
            else
                return;

        }
        #endregion

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Without a protocol the cell stays empty.
            if (protocol == null)
            {
                return;//!< Do nothing.
            }
            // Values are looked up by the column's DataPropertyName, which the column layout
            // loaded in LoadData sets.
            e.Value=protocol.ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].DataPropertyName);

        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {

            // With no current cell both buttons are off; buttonDelete_Click relies on this, as it
            // reads CurrentCell without a check.
            if (dataGridView.CurrentCell == null)
            {//!<brak zaznaczonego wiersza ( odznancza przycisk dodaj i usuń
                buttonAdd.Enabled = false;
                buttonDelete.Enabled = false;
            }
            else
            {
                //!< Podświetla przycisk dodaj i usuń
                buttonAdd.Enabled = true;
                // Only rows the protocol marks as DataRow can be deleted; Add is allowed on any
                // row.
                buttonDelete.Enabled = (protocol.GetRowType(dataGridView.CurrentCell.RowIndex) == ProtocolTableBase.rowType.DataRow);
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // DateTime values are shown as short dates in the current culture.
            if (e.Value is DateTime)
            {
                e.Value = ((DateTime)e.Value).ToShortDateString();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Has the protocol create one row of default values and insert it with an undo label, then
        /// reloads the protocol. A single grid row is added after the current cell's row, or after
        /// the last row when there is no current cell.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            int selectRow = -1;
            if (dataGridView.Rows.Count > 0)
            {
                if (dataGridView.CurrentCell != null)
                {
                    selectRow = dataGridView.CurrentCell.RowIndex;
                }
                else
                {
                    selectRow = dataGridView.Rows.Count-1;
                }

            }
            Dictionary<string, object> srcData = new Dictionary<string, object>();
            List<Dictionary<string, object>> newData = protocol.GenerateDefaultDataToNewRowOnEnd(1, srcData);

            string Undolabel = Program.Lang.ReadString("Undo", "AddPlanRow", "AddPlanRow");

            protocol.InsertDataRow((List<string>)null, newData, Undolabel);
            protocol.ReLoadRow();

            // Inserts only if the protocol now has more rows than the insert position. Example: on
            // an empty grid selectRow is -1, so with a protocol count of 1 the row goes in at
            // index 0.
            if (protocol.RowCount > (selectRow + 1))
            {
                dataGridView.Rows.Insert(selectRow + 1, 1);
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// An attached handler, even an empty one, stops the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // Remembers the current column (X) and row (Y) so the cursor can be put back after the
            // delete.
            Point lastPos = new Point( dataGridView.CurrentCell.ColumnIndex,dataGridView.CurrentCell.RowIndex);
            List<ProtocolClassTableAndElements.paraIdTypWiersza> selectRow = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();

            // The grid selects cells, not rows, so the rows are those of the selected cells, in
            // grid order. The grid has no id columns; the ids come from the protocol.
            List<int> wiersze = new List<int>();
            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
            {
                if (!wiersze.Contains(cell.RowIndex)) wiersze.Add(cell.RowIndex);
            }
            wiersze.Sort();
                    for (int f = 0; f < wiersze.Count; f ++)
                    {

                        ProtocolClassTableAndElements.paraIdTypWiersza elem = new ProtocolClassTableAndElements.paraIdTypWiersza();
                        // Id and index are read from the protocol now, while the grid's row
                        // indexes still match the protocol's rows before deletion.
                        elem.id = Convert.ToInt64(protocol.ValueNeed(wiersze[f], protocol.SpecyficzneKolumny.ColumnNameTABk_1_ID));
                        elem.index = Convert.ToInt64(protocol.ValueNeed(wiersze[f], protocol.SpecyficzneKolumny.ColumnNameTAB_Index));
                        elem.rowIndex = wiersze[f];
                        elem.typ = protocol.GetRowType(wiersze[f]);
                        selectRow.Add(elem);
                    }
            string label = Program.Lang.ReadString("Undo", "DeletePlanRow", "DeletePlanRow");
            // Grid rows are removed from the highest index down, so each removal leaves the lower
            // indexes valid. Example: for rows 2 and 5, row 5 goes first, then row 2.
            for (int r = (selectRow.Count - 1); r > -1; r--)
            {
                dataGridView.Rows.RemoveAt(selectRow[r].rowIndex);

            }
            protocol.DeleteRows( selectRow, null, label);
            protocol.ReLoadRow();
            // The saved row is clamped to the new last row. Example: with three rows left and Y of
            // 4, Y becomes 2. When no rows remain, no current cell is set.
            if (lastPos.Y > dataGridView.Rows.Count-1)
            {
                lastPos.Y= dataGridView.Rows.Count -1;
            }
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, true);
                dataGridView.CurrentCell = dataGridView.Rows[lastPos.Y].Cells[lastPos.X];
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Each edit goes to the protocol with its own undo label.
            protocol.ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].DataPropertyName, e.Value, Program.interfaceLang.ReadString("TablePlan", "undoEdit", "undoEdit"));

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// VirtualMode is set here, which makes the grid call CellValueNeeded and CellValuePushed
        /// instead of storing values itself. MultiSelect is off, so SelectedCells usually holds the
        /// single current cell.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new DataGridViewPE5();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Location = new System.Drawing.Point(3, 47);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(488, 318);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(494, 368);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(103, 38);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Values.Image = global::LannoTro.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Location = new System.Drawing.Point(112, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(116, 38);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Values.Image = global::LannoTro.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // TablePlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TablePlan";
            this.Size = new System.Drawing.Size(494, 368);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
