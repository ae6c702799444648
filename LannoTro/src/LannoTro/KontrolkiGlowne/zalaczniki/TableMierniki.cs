/*
 * Shows and edits the meter list of one protocol tree in a virtual-mode grid, pulling every cell
 * from a ProtocolTableMierniki on demand and pushing each edit back to it with an undo label.
 * SetSource must run first: it creates the protocol object that LoadData, RefreshTableData and
 * both buttons use. RefreshTableData only sets the row count, and the grid then asks
 * CellValueNeeded for each visible cell. Scans in the image column are decoded once per row and
 * cached until the next refresh or disposal. Add and Delete write to the protocol and then reload
 * the whole grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// The protocol's list of meters used (the twin of TablePlan): a grid on the
    /// ProtocolTableMierniki table. Add copies meters picked from the catalogue into the list,
    /// Delete removes the rows of the selected cells. Every change is written at once.
    /// </summary>
    internal class TableMierniki : ControlZalacznik
    {
        #region ... Variables

        /// <summary>
        /// Stays null until SetSource; CellValueNeeded checks for that, and the other members
        /// expect it to be set.
        /// </summary>
        ProtocolTableMierniki protocol;

        /// <summary>
        /// Certificate scans already decoded for the document column, by row.
        /// </summary>
        private readonly Dictionary<int, Image> obrazy = new Dictionary<int, Image>();

        /// <summary>
        /// Catalogue column copied into each table column (the name goes to the title column).
        /// </summary>
        private static readonly string[,] kolumnyKatalogu = new string[,]
        {
            { "MIE_Typ", "TAB_Typ" },
            { "MIE_SN", "TAB_SN" },
            { "MIE_MaxValue", "TAB_MaxValue" },
            { "MIE_Precision", "TAB_Precision" },
            { "MIE_CalibrationDate", "TAB_CalibrationDate" },
            { "MIE_NextCalibrationDate", "TAB_NextCalibrationDate" },
            { "MIE_CalibrationNumber", "TAB_CalibrationNumber" },
            { "MIE_CalibrationLabolatory", "TAB_CalibrationLabolatory" },
            { "MIE_CalibrationDocument", "TAB_CalibrationDocument" },
        };

        /// <summary>
        /// Filled by InitializeComponent; Delete starts disabled and the grid is in virtual mode,
        /// so rows change only through the two buttons.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewPE5 dataGridView;
        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        #endregion

        #region ... Constructors
        public TableMierniki()
        {
            InitializeComponent();
            // Lets the base class report this panel as the meters attachment through
            // TypZalacznika.
            _TypZalacznika = ZalcznikiType.Mierniki;
            if (!designTime)
            {
                _label = Program.interfaceLang.ReadString("TableMierniki", "TableMierniki", "TableMierniki");
                this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                ReloadLang();
            }
        }
        #endregion

        #region ... Methods

        /// <summary>
        /// Opens the meter list of the tree id and shows it.
        /// </summary>
        internal void SetSource(int TRE_ID)
        {
            _treeID = TRE_ID;
            protocol = new ProtocolTableMierniki(TRE_ID);
            LoadData();
        }

        /// <summary>
        /// Builds the columns from the program's "TableMierniki" column set and reads the rows.
        /// The document column shows the scan, so it is not edited in the grid.
        /// </summary>
        public override void LoadData()
        {
            DataGridView dataGridArg = dataGridView;
            // The ref argument must be a variable of exactly DataGridView type, so the
            // DataGridViewPE5 field is passed through a local.
            Program.bazaDanych.WczytajKolumny(ref dataGridArg, "TableMierniki", "TableMierniki");
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                if (kolumna is DataGridViewImageColumn kolumnaObrazu)
                {
                    kolumnaObrazu.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    // A null NullValue leaves rows without a scan blank instead of showing the
                    // grid's default missing-image picture.
                    kolumnaObrazu.DefaultCellStyle.NullValue = null;
                    kolumnaObrazu.ReadOnly = true;
                }
            }
            RefreshTableData();
        }

        internal void RefreshTableData()
        {
            // The cache is keyed by row index, and indexes change after any reload, so every image
            // is disposed and the cache emptied before rows are rebuilt.
            foreach (Image obraz in obrazy.Values)
            {
                if (obraz != null) obraz.Dispose();
            }
            obrazy.Clear();
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();
            // ReLoadRow returns the row count. In virtual mode the rows carry no values, which
            // CellValueNeeded supplies later.
            int newRows = protocol.ReLoadRow();
            // Rows.Add(int) rejects a count below one, so an empty list leaves the grid with no
            // rows.
            if (newRows > 0)
            {
                dataGridView.Rows.Add(newRows);
            }
            dataGridView.ResumeLayout();
            // After Rows.Clear the current cell may be gone, so the Delete button is updated here.
            UstawPrzyciski();
        }

        /// <summary>
        /// Nothing to do: every edit, addition and deletion is written to the protocol at once.
        /// </summary>
        public override void SaveData(bool AutoCreateUndo)
        {
        }

        /// <summary>
        /// Delete needs a current cell.
        /// </summary>
        private void UstawPrzyciski()
        {
            buttonDelete.Enabled = dataGridView.CurrentCell != null;
        }
        #endregion

        #region ... DataGridView events

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (protocol == null)
            {
                return;
            }
            // Columns are matched to protocol fields by DataPropertyName, as set by the loaded
            // column set.
            object wartosc = protocol.ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].DataPropertyName);
            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                // The image column gets a decoded Image instead of raw bytes; a non-byte value
                // turns into null through the as cast.
                wartosc = Obraz(e.RowIndex, wartosc as byte[]);
            }
            e.Value = wartosc;
        }

        /// <summary>
        /// The scan of the row as an image; null without one (256 bytes or fewer count as none, as
        /// in the printout) or when it cannot be read.
        /// </summary>
        private Image Obraz(int wiersz, byte[] dane)
        {
            Image obraz;
            // A null result is cached as well, so a missing or unreadable scan is not decoded
            // again on every repaint. For example, a 200-byte value is stored as null the first
            // time and returned from the cache afterwards.
            if (!obrazy.TryGetValue(wiersz, out obraz))
            {
                obraz = null;
                if (dane != null && dane.Length > 256)
                {
                    try
                    {
                        // The stream stays open while the image is in use, as GDI+ needs it.
                        obraz = Image.FromStream(new System.IO.MemoryStream(dane));
                    }
                    catch { obraz = null; }
                }
                obrazy.Add(wiersz, obraz);
            }
            return obraz;
        }

        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Each edit goes straight to the protocol as its own undo step, which is why SaveData
            // has nothing to write.
            protocol.ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].DataPropertyName, e.Value, Program.interfaceLang.ReadString("TableMierniki", "undoEdit", "undoEdit"));
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is DateTime)
            {
                // Dates show in the current culture's short date form without the time part.
                e.Value = ((DateTime)e.Value).ToShortDateString();
                e.FormattingApplied = true;
            }
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Copies the meters picked in the catalogue to the end of the list, as one undo step.
        /// Each row keeps the catalogue data as they were when it was added.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            List<DataRow> mierniki;
            // Returns when the picker is cancelled or returns no meters, so nothing is inserted
            // and the grid is not reloaded.
            if (!frmMierniki.WybierzMiernik(out mierniki) || mierniki.Count == 0)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The returned list is indexed in step with the picked meters: entry i becomes the new
            // row for mierniki[i].
            List<Dictionary<string, object>> newData = protocol.GenerateDefaultDataToNewRowOnEnd(mierniki.Count, new Dictionary<string, object>());
            for (int i = 0; i < mierniki.Count; i++)
            {
                newData[i][protocol.SpecyficzneKolumny.ColumnTitleText] = mierniki[i]["MIE_Name"];
                for (int k = 0; k < kolumnyKatalogu.GetLength(0); k++)
                {
                    // Column 0 of kolumnyKatalogu is the catalogue field and column 1 is the table
                    // field it fills.
                    newData[i][kolumnyKatalogu[k, 1]] = mierniki[i][kolumnyKatalogu[k, 0]];
                }
            }
            protocol.InsertDataRow((List<string>)null, newData, Program.interfaceLang.ReadString("Undo", "SelectMeterToProtocol", "SelectMeterToProtocol"));
            // The inserted rows change the row count, so the grid is rebuilt from the protocol.
            RefreshTableData();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Deletes the rows that have a selected cell, as one undo step, and keeps the cursor near
        /// where it was.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            Point lastPos = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            List<int> wiersze = new List<int>();
            // With cell selection several cells can share a row, so each row index is kept only
            // once.
            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
            {
                if (!wiersze.Contains(cell.RowIndex)) wiersze.Add(cell.RowIndex);
            }
            // Falls back to the current cell's row if the selection holds no cells.
            if (wiersze.Count == 0) wiersze.Add(lastPos.Y);
            wiersze.Sort();
            List<ProtocolClassTableAndElements.paraIdTypWiersza> selectRow = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
            foreach (int wiersz in wiersze)
            {
                // Each row is identified by its index, its parent and index ids from the protocol,
                // and its row type.
                selectRow.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(wiersz,
                    Convert.ToInt64(protocol.ValueNeed(wiersz, protocol.SpecyficzneKolumny.ColumnNameTABk_1_ID)),
                    Convert.ToInt64(protocol.ValueNeed(wiersz, protocol.SpecyficzneKolumny.ColumnNameTAB_Index)),
                    protocol.GetRowType(wiersz)));
            }
            protocol.DeleteRows(selectRow, null, Program.interfaceLang.ReadString("Undo", "DeleteMeterToProtocol", "DeleteMeterToProtocol"));
            RefreshTableData();
            if (dataGridView.Rows.Count > 0)
            {
                // Keeps the old column and clamps the row to the new last row. For example, with 5
                // rows, current row 4 and rows 3 and 4 deleted, 3 rows remain and Min(4, 2) puts
                // the cursor on row 2.
                dataGridView.CurrentCell = dataGridView.Rows[Math.Min(lastPos.Y, dataGridView.Rows.Count - 1)].Cells[lastPos.X];
            }
            Cursor = Cursors.Default;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The cached images are owned by this control and are disposed only on a disposing
                // call.
                foreach (Image obraz in obrazy.Values)
                {
                    if (obraz != null) obraz.Dispose();
                }
                obrazy.Clear();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridViewPE5();
            this.tableLayoutPanel1 = new TableLayoutPanel();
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
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView, 2);
            this.dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.Location = new Point(3, 47);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(488, 318);
            this.dataGridView.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.dataGridView.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.dataGridView.TabIndex = 0;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(494, 368);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(103, 38);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Values.Image = LannoTro.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new Point(112, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(116, 38);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Values.Image = LannoTro.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // TableMierniki
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TableMierniki";
            this.Size = new Size(494, 368);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
