/*
 * The form lists the meters attached to one report table, picked by a report id and a table type,
 * and lets the user add and delete them. Load fills the grid through
 * metersOfProtocolTable.GetMeters. Add copies rows chosen in the meter catalogue through
 * AddMeterts, and Delete removes the selected rows by MIEk_1_ID through DeleteMeter. After either
 * change the grid is bound again to a fresh query. Every query uses the same two fields set by the
 * constructor as its filter, and changes are saved at once.
 */
using AlvaDor;
using AlvaDor.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;

namespace AlvaDor.KontrolkiGlowne.badania.tabele {
    internal class frmTableProtocolMeters : ComponentFactory.Krypton.Toolkit.KryptonForm {
        /// <summary>
        /// _TREk_1_ID and _tableTyp are the only filter used by every GetMeters, AddMeterts call in
        /// this form; Load reads them, so they must be set before the form is shown.
        /// </summary>
        private long _TREk_1_ID;
        private TableAndElements _tableTyp;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;

        /// <summary>
        /// This constructor only builds the controls; used alone, the fields keep 0 and the enum's
        /// default value, and Load queries that pair.
        /// </summary>
        internal frmTableProtocolMeters() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls first, then records the filter that Load will
        /// use.
        /// </summary>
        internal frmTableProtocolMeters(long TREk_1_ID, TableAndElements tableTyp): this() {
            this._TREk_1_ID = TREk_1_ID;
            this._tableTyp = tableTyp;
        }


        private void frmTableProtocolMeters_Load(object sender, EventArgs e) {
            // The window is made 50 px narrower than the main form and moved 50 px right of its
            // left edge, so it stays inside the main form horizontally.
            this.Width = Program.mainForm.Width - 50;
            this.Left = Program.mainForm.Left + 50;

            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, "frmTableProtocolMeters");
            Program.bazaDanych.WczytajKolumny(ref this.kryptonDataGridView1, "MIERNIKI", "frmMierniki");
            // Only the catalogue's columns are shown, not the table's own MIE_TreID,
            // MIE_ProtocolTyp and MIE_Index.
            this.kryptonDataGridView1.AutoGenerateColumns = false;


            // GetMeters returns an empty table when its query throws, so a failed load shows an
            // empty grid and no error.
            this.kryptonDataGridView1.DataSource = Program.protokol.metersOfProtocolTable.GetMeters(this._TREk_1_ID, this._tableTyp);

            // The plain WinForms panel takes its back colour from the current Krypton palette so
            // it matches the themed controls around it.
            this.tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }
        private void buttonClose_Click(object sender, EventArgs e) {
            // Closing always returns OK. Adds and deletes are already written to the database, so
            // the caller has nothing to commit.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonAdd_Click(object sender, EventArgs e) {
            // The list is replaced through the out argument. When WybierzMiernik returns false
            // nothing is added and the grid is not refreshed.
            List<DataRow> mierniki = new List<DataRow>();

            // WybierzMiernik fills the list with catalogue rows. Each row is copied into this
            // report table as a snapshot, so later edits to the catalogue do not change meters
            // already attached.
            if(frmMierniki.WybierzMiernik(out mierniki)) { //user wybrał miernik
                // If the chosen list is empty the loop never runs, the id stays -1, and after the
                // refresh no row is selected.
                long Minek_1_ID = -1;

                // A catalogue meter may have no calibration dates; they stay empty in the copy.
                for(int i = 0; i < mierniki.Count; i++) {
                    // Text fields go through ToString, so a DBNull value is stored as an empty
                    // string rather than NULL. Dates go through as, so any value that is not a
                    // boxed DateTime becomes null.
                    Minek_1_ID = Program.protokol.metersOfProtocolTable.AddMeterts(_TREk_1_ID, _tableTyp,
                        mierniki[i]["MIE_Name"].ToString(),
                         mierniki[i]["MIE_Typ"].ToString(),
                          mierniki[i]["MIE_SN"].ToString(),
                           mierniki[i]["MIE_MaxValue"].ToString(),
                            mierniki[i]["MIE_Precision"].ToString(),
                             mierniki[i]["MIE_CalibrationDate"] as DateTime?,
                              mierniki[i]["MIE_NextCalibrationDate"] as DateTime?,
                               mierniki[i]["MIE_CalibrationNumber"].ToString(),
                                mierniki[i]["MIE_CalibrationLabolatory"].ToString()
                        );
                }


                //Odśwież i zaznacz ostatni dodany
                this.kryptonDataGridView1.SuspendLayout();
                // The selection is cleared after the data source is replaced, since binding selects
                // the first row again; only the last added row is then picked.
                this.kryptonDataGridView1.DataSource = Program.protokol.metersOfProtocolTable.GetMeters(_TREk_1_ID, _tableTyp);
                this.kryptonDataGridView1.ClearSelection();

                //Zaznacz ostatni dodany
                for(int i = 0; i < this.kryptonDataGridView1.Rows.Count; i++) {
                    // Minek_1_ID holds only the id returned by the last insert, so only the last
                    // added meter gets selected. If that insert failed it is -1 and no row
                    // matches.
                    if(this.kryptonDataGridView1.Rows[i].Cells["MIEk_1_ID"].Value.ToString() == Minek_1_ID.ToString()) {
                        // The grid selects whole rows, so the row itself is selected.
                        // FirstDisplayedCell is not used: under Mono it is always null.
                        this.kryptonDataGridView1.Rows[i].Selected = true;
                        // MIEk_1_ID is the primary key, so at most one row can match and the
                        // search stops there.
                        break;
                    }
                }

                // This pairs with the SuspendLayout above; both sit inside the same if block, so
                // they run only when meters were chosen.
                this.kryptonDataGridView1.ResumeLayout();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            // Nothing is deleted unless the user answers Yes; both texts come from
            // Program.interfaceLang under this form's section.
            if(MessageBox.Show(Program.interfaceLang.ReadString("frmTableProtocolMeters", "confirmDelete", "confirmDelete"), Program.interfaceLang.ReadString("frmTableProtocolMeters", "buttonDelete", "buttonDelete"), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                // The -1 start value is overwritten by each TryParse, so it is only a placeholder
                // for the out argument.
                long MIEk_1_ID = -1;
                // SelectedRows stays the same during the loop because deletes go straight to the
                // database and the grid is not rebound until afterwards.
                for(int i = 0; i < this.kryptonDataGridView1.SelectedRows.Count; i++) {
                    // Rows whose id cell does not parse as a long are skipped without notice. Each
                    // delete runs on its own, so a failure partway leaves the earlier rows
                    // deleted.
                    if(long.TryParse(this.kryptonDataGridView1.SelectedRows[i].Cells["MIEk_1_ID"].Value.ToString(), out MIEk_1_ID)) {
                        Program.protokol.metersOfProtocolTable.DeleteMeter(MIEk_1_ID);
                    }
                }

                // The grid is reloaded from the database instead of removing rows locally, so it
                // shows what the delete actually left behind.
                this.kryptonDataGridView1.SuspendLayout();
                this.kryptonDataGridView1.ClearSelection();
                this.kryptonDataGridView1.DataSource = Program.protokol.metersOfProtocolTable.GetMeters(_TREk_1_ID, _tableTyp);
                this.kryptonDataGridView1.ResumeLayout();
            }
        }

        /// <summary>
        /// components is never assigned in this class, so the null check skips it; base.Dispose
        /// still disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid spans all three columns of the stretching top row and the buttons sit in the
        /// auto-sized row below. The third column takes the spare width so the right-anchored Close
        /// button sits at the far edge. The grid is read-only with full-row selection, which the
        /// add and delete handlers rely on.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonDataGridView1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(997, 499);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(3, 458);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(103, 38);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Values.Image = LannoTro.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Location = new System.Drawing.Point(112, 458);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(116, 38);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Values.Image = LannoTro.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new System.Drawing.Point(884, 458);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(110, 38);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.kryptonDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonDataGridView1, 3);
            this.kryptonDataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.kryptonDataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.kryptonDataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(3, 3);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.RowHeadersWidth = 4;
            this.kryptonDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(991, 449);
            this.kryptonDataGridView1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.kryptonDataGridView1.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonDataGridView1.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonDataGridView1.TabIndex = 3;
            // 
            // frmTableProtocolMeters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 499);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTableProtocolMeters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmTableProtocolMeters";
            this.Load += new EventHandler(this.frmTableProtocolMeters_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
