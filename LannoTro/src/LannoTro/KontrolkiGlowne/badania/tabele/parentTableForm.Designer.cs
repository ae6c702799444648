using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LannoTro.DastawcyDanych;
using LannoTro.DastawcyDanych.Protocol;
using System.Data;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        #region Kod generowany przez program

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parentTableForm));
            this.PanelGorny = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.controlTableInformation1 = new AlvaDor.KontrolkiGlowne.badania.tabele.controlTableInformation();
            this.dataGridView = new LannoTro.DataGridViewPE5();
            this.MainGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.panelStaticSetting = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.trackBarZoom = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonZoom1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZoomMinus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZoomPlus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.opuzniacz = new System.Windows.Forms.Timer(this.components);
            this.parentTableFormDataGridViewcontextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuRenumerateRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contexMenuCopy = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuCut = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuPast = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDelete = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDouble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDoubleMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEndMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuUp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDown = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup.Panel)).BeginInit();
            this.MainGroup.Panel.SuspendLayout();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AutoSize = true;
            this.PanelGorny.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.PanelGorny.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelGorny.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.PanelGorny.Location = new System.Drawing.Point(3, 3);
            this.PanelGorny.Name = "PanelGorny";
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.controlTableInformation1);
            this.PanelGorny.Size = new System.Drawing.Size(583, 155);
            this.PanelGorny.TabIndex = 0;
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::LannoTro.Properties.Resources.i_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup1.UniqueName = "buttonSpecHeaderGroup1";
            // 
            // controlTableInformation1
            // 
            this.controlTableInformation1.AutoSize = true;
            this.controlTableInformation1.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlTableInformation1.Location = new System.Drawing.Point(0, 0);
            this.controlTableInformation1.Name = "controlTableInformation1";
            this.controlTableInformation1.Size = new System.Drawing.Size(581, 128);
            this.controlTableInformation1.TabIndex = 0;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Location = new System.Drawing.Point(3, 203);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 18;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(583, 323);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellEndEdit);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseDown);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.kryptonDataGridView1_CellPainting);
            this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView_CellToolTipTextNeeded);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValueNeeded);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValuePushed);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.CurrentCellChanged += new System.EventHandler(this.dataGridView_CurrentCellChanged);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.kryptonDataGridView1_DataError);
            this.dataGridView.RowHeightInfoNeeded += new System.Windows.Forms.DataGridViewRowHeightInfoNeededEventHandler(this.kryptonDataGridView1_RowHeightInfoNeeded);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            // 
            // MainGroup
            // 
            this.MainGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroup.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormStrong;
            this.MainGroup.Location = new System.Drawing.Point(0, 0);
            this.MainGroup.Name = "MainGroup";
            // 
            // MainGroup.Panel
            // 
            this.MainGroup.Panel.Controls.Add(this.dataGridView);
            this.MainGroup.Panel.Controls.Add(this.panelStaticSetting);
            this.MainGroup.Panel.Controls.Add(this.kryptonPanel1);
            this.MainGroup.Panel.Controls.Add(this.PanelGorny);
            this.MainGroup.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.MainGroup.Size = new System.Drawing.Size(595, 579);
            this.MainGroup.TabIndex = 3;
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStaticSetting.Location = new System.Drawing.Point(3, 158);
            this.panelStaticSetting.Name = "panelStaticSetting";
            this.panelStaticSetting.Size = new System.Drawing.Size(583, 45);
            this.panelStaticSetting.TabIndex = 4;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.Controls.Add(this.trackBarZoom);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.buttonZoom1);
            this.kryptonPanel1.Controls.Add(this.buttonZoomMinus);
            this.kryptonPanel1.Controls.Add(this.buttonZoomPlus);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 526);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel1.Size = new System.Drawing.Size(583, 44);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarZoom.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.trackBarZoom.DrawBackground = true;
            this.trackBarZoom.LargeChange = 2;
            this.trackBarZoom.Location = new System.Drawing.Point(340, 16);
            this.trackBarZoom.Maximum = 8;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(212, 25);
            this.trackBarZoom.TabIndex = 0;
            this.trackBarZoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarZoom.TrackBarSize = ComponentFactory.Krypton.Toolkit.PaletteTrackBarSize.Small;
            this.trackBarZoom.Value = 3;
            this.trackBarZoom.ValueChanged += new System.EventHandler(this.trackBarZoom_ValueChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel1.Location = new System.Drawing.Point(407, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(27, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "1:1";
            // 
            // buttonZoom1
            // 
            this.buttonZoom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoom1.AutoSize = true;
            this.buttonZoom1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoom1.Enabled = false;
            this.buttonZoom1.Location = new System.Drawing.Point(268, 3);
            this.buttonZoom1.Name = "buttonZoom1";
            this.buttonZoom1.Size = new System.Drawing.Size(38, 38);
            this.buttonZoom1.TabIndex = 3;
            this.buttonZoom1.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoom1.Values.Image")));
            this.buttonZoom1.Values.Text = "";
            this.buttonZoom1.Click += new System.EventHandler(this.buttonZoom1_Click);
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomMinus.AutoSize = true;
            this.buttonZoomMinus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomMinus.Location = new System.Drawing.Point(312, 9);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomMinus.TabIndex = 2;
            this.buttonZoomMinus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Values.Image")));
            this.buttonZoomMinus.Values.Text = "";
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomPlus.AutoSize = true;
            this.buttonZoomPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomPlus.Location = new System.Drawing.Point(558, 9);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomPlus.TabIndex = 1;
            this.buttonZoomPlus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Values.Image")));
            this.buttonZoomPlus.Values.Text = "";
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // parentTableFormDataGridViewcontextMenu
            // 
            this.parentTableFormDataGridViewcontextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5,
            this.kryptonContextMenuSeparator3,
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItems2,
            this.kryptonContextMenuSeparator2,
            this.kryptonContextMenuItems4});
            this.parentTableFormDataGridViewcontextMenu.Tag = "parentTableFormDataGridViewcontextMenu";
            this.parentTableFormDataGridViewcontextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.parentTableFormDataGridViewcontextMenu_Opening);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuRenumerateRow});
            this.kryptonContextMenuItems5.Visible = false;
            // 
            // contextMenuRenumerateRow
            // 
            this.contextMenuRenumerateRow.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuRenumerateRow.Image")));
            this.contextMenuRenumerateRow.Tag = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Text = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Click += new System.EventHandler(this.contextMenuRenumerateRow_Click);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contexMenuCopy,
            this.contextMenuCut,
            this.contextMenuPast,
            this.contextMenuDelete});
            // 
            // contexMenuCopy
            // 
            this.contexMenuCopy.Image = ((System.Drawing.Image)(resources.GetObject("contexMenuCopy.Image")));
            this.contexMenuCopy.Tag = "contexMenuCopy";
            this.contexMenuCopy.Text = "contexMenuCopy";
            this.contexMenuCopy.Click += new System.EventHandler(this.contexMenuCopy_Click);
            // 
            // contextMenuCut
            // 
            this.contextMenuCut.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCut.Image")));
            this.contextMenuCut.Tag = "contextMenuCut";
            this.contextMenuCut.Text = "contextMenuCut";
            this.contextMenuCut.Click += new System.EventHandler(this.contextMenuCut_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuPast.Image")));
            this.contextMenuPast.Tag = "contextMenuPast";
            this.contextMenuPast.Text = "contextMenuPast";
            this.contextMenuPast.Click += new System.EventHandler(this.contextMenuPast_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDelete.Image")));
            this.contextMenuDelete.Tag = "contextMenuDelete";
            this.contextMenuDelete.Text = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDouble});
            // 
            // contextMenuDouble
            // 
            this.contextMenuDouble.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDouble.Image")));
            this.contextMenuDouble.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.contextMenuDouble.SplitSubMenu = true;
            this.contextMenuDouble.Tag = "contextMenuDouble";
            this.contextMenuDouble.Text = "contextMenuDouble";
            this.contextMenuDouble.Click += new System.EventHandler(this.contextMenuDouble_Click);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDoubleMany,
            this.contextMenuDoubleOnEnd,
            this.contextMenuDoubleOnEndMany});
            // 
            // contextMenuDoubleMany
            // 
            this.contextMenuDoubleMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleMany.Image")));
            this.contextMenuDoubleMany.Tag = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Text = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Click += new System.EventHandler(this.contextMenuDoubleMany_Click);
            // 
            // contextMenuDoubleOnEnd
            // 
            this.contextMenuDoubleOnEnd.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEnd.Image")));
            this.contextMenuDoubleOnEnd.Tag = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Text = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Click += new System.EventHandler(this.contextMenuDoubleOnEnd_Click);
            // 
            // contextMenuDoubleOnEndMany
            // 
            this.contextMenuDoubleOnEndMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEndMany.Image")));
            this.contextMenuDoubleOnEndMany.Tag = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Text = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Click += new System.EventHandler(this.contextMenuDoubleOnEndMany_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuUp,
            this.contextMenuDown});
            // 
            // contextMenuUp
            // 
            this.contextMenuUp.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuUp.Image")));
            this.contextMenuUp.Tag = "contextMenuUp";
            this.contextMenuUp.Text = "contextMenuUp";
            this.contextMenuUp.Click += new System.EventHandler(this.contextMenuUp_Click);
            // 
            // contextMenuDown
            // 
            this.contextMenuDown.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDown.Image")));
            this.contextMenuDown.Tag = "contextMenuDown";
            this.contextMenuDown.Text = "contextMenuDown";
            this.contextMenuDown.Click += new System.EventHandler(this.contextMenuDown_Click);
            // 
            // parentTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainGroup);
            this.Name = "parentTableForm";
            this.Size = new System.Drawing.Size(595, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup.Panel)).EndInit();
            this.MainGroup.Panel.ResumeLayout(false);
            this.MainGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup)).EndInit();
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Waluje rozmiary

        class RowSetup
        {
            internal int referedHeight = 2;
            public RowSetup(int defaultSize)
            {
                this.referedHeight = defaultSize;
            }
        }

        protected class RowsHeaderHeight
        {
            private int height;
            public int Height
            {
                get { return height; }
                set { if (this.height < value) this.height = value; }
            }

            public void Clear()
            {
                this.MultiLine.Clear();
                this.height = 0;
            }

            public void Normalize()
            {
                if (this.MultiLine.Count > 0)
                {
                    int suma = 0;
                    for (int in1 = 0; in1 < this.MultiLine.Count; in1++)
                    {
                        this.MultiLine[in1] += 5;
                        suma += this.MultiLine[in1];
                    }

                    this.MultiLine.Add((this.height - suma) + 5);
                }
            }

            public List<int> MultiLine = new List<int>();
        }

        #endregion

        /// <summary>
        /// Payload stored on the clipboard: the protocol type of the source table, the selection
        /// mode it was copied in, and the copied rows.
        /// </summary>
        [Serializable]
        class ClibboardData
        {
            internal TableAndElements typProtokolu;
            internal DataTable tabela;
            internal DataGridViewSelectionMode sposobZaznaczenia;
        }
    }
}
