namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	partial class frmPomiarowcy
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPomiarowcy));
			this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.KryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
			this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
			this.groupSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.buttonSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.groupFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.labelFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.textBox1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
			this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.ribbonButtonDodajOsobe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonEdytujOsobe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonUsunOsobe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
			this.dataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
			this.dataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridView1.Location = new System.Drawing.Point(0, 115);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersWidth = 4;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.RowTemplate.Height = 50;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(956, 267);
			this.dataGridView1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
			this.dataGridView1.StateCommon.HeaderColumn.Content.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.dataGridView1.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.dataGridView1.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.dataGridView1.StateCommon.HeaderColumn.Content.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Character;
			this.dataGridView1.TabIndex = 1;
			this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
			this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
			this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			// 
			// KryptonRibbon
			// 
			this.KryptonRibbon.InDesignHelperMode = true;
			this.KryptonRibbon.Name = "KryptonRibbon";
			this.KryptonRibbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
			this.KryptonRibbon.QATUserChange = false;
			this.KryptonRibbon.RibbonAppButton.AppButtonShowRecentDocs = false;
			this.KryptonRibbon.RibbonAppButton.AppButtonVisible = false;
			this.KryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
			this.tabMain});
			this.KryptonRibbon.SelectedTab = this.tabMain;
			this.KryptonRibbon.ShowMinimizeButton = false;
			this.KryptonRibbon.Size = new System.Drawing.Size(956, 115);
			this.KryptonRibbon.TabIndex = 2;
			// 
			// tabMain
			// 
			this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
			this.groupSelect,
			this.groupFind,
			this.groupEdit});
			this.tabMain.Tag = "tabMain";
			this.tabMain.Text = "tabMain";
			// 
			// groupSelect
			// 
			this.groupSelect.DialogBoxLauncher = false;
			this.groupSelect.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple1});
			this.groupSelect.Tag = "groupSelect";
			this.groupSelect.TextLine1 = "groupSelect";
			// 
			// kryptonRibbonGroupTriple1
			// 
			this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.buttonSelect});
			// 
			// buttonSelect
			// 
			this.buttonSelect.ImageLarge = global::LannoTro.Properties.Resources.ok_32;
			this.buttonSelect.ImageSmall = global::LannoTro.Properties.Resources.ok_16;
			this.buttonSelect.Tag = "buttonSelect";
			this.buttonSelect.TextLine1 = "buttonSelect";
			this.buttonSelect.Click += new System.EventHandler(this.ribbonButtonSelect_Click);
			// 
			// groupFind
			// 
			this.groupFind.DialogBoxLauncher = false;
			this.groupFind.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupLines1});
			this.groupFind.Tag = "groupFind";
			this.groupFind.TextLine1 = "groupFind";
			// 
			// kryptonRibbonGroupLines1
			// 
			this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.labelFind,
			this.textBox1});
			// 
			// labelFind
			// 
			this.labelFind.ImageSmall = ((System.Drawing.Image)(resources.GetObject("labelFind.ImageSmall")));
			this.labelFind.Tag = "labelFind";
			this.labelFind.TextLine1 = "labelFind";
			// 
			// textBox1
			// 
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// groupEdit
			// 
			this.groupEdit.DialogBoxLauncher = false;
			this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple2});
			this.groupEdit.Tag = "groupEdit";
			this.groupEdit.TextLine1 = "groupEdit";
			// 
			// kryptonRibbonGroupTriple2
			// 
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.ribbonButtonDodajOsobe,
			this.ribbonButtonEdytujOsobe,
			this.ribbonButtonUsunOsobe});
			// 
			// ribbonButtonDodajOsobe
			// 
			this.ribbonButtonDodajOsobe.ImageLarge = global::LannoTro.Properties.Resources.add_32;
			this.ribbonButtonDodajOsobe.ImageSmall = global::LannoTro.Properties.Resources.add_16;
			this.ribbonButtonDodajOsobe.Tag = "ribbonButtonDodajOsobe";
			this.ribbonButtonDodajOsobe.TextLine1 = "ribbonButtonDodajOsobe";
			this.ribbonButtonDodajOsobe.Click += new System.EventHandler(this.ribbonButtonDodajOsobe_Click);
			// 
			// ribbonButtonEdytujOsobe
			// 
			this.ribbonButtonEdytujOsobe.ImageLarge = global::LannoTro.Properties.Resources.edit_32;
			this.ribbonButtonEdytujOsobe.ImageSmall = global::LannoTro.Properties.Resources.edit_16;
			this.ribbonButtonEdytujOsobe.Tag = "ribbonButtonEdytujOsobe";
			this.ribbonButtonEdytujOsobe.TextLine1 = "ribbonButtonEdytujOsobe";
			this.ribbonButtonEdytujOsobe.Click += new System.EventHandler(this.ribbonButtonEdytujOsobe_Click);
			// 
			// ribbonButtonUsunOsobe
			// 
			this.ribbonButtonUsunOsobe.ImageLarge = global::LannoTro.Properties.Resources.delete_32;
			this.ribbonButtonUsunOsobe.ImageSmall = global::LannoTro.Properties.Resources.delete_16;
			this.ribbonButtonUsunOsobe.Tag = "ribbonButtonUsunOsobe";
			this.ribbonButtonUsunOsobe.TextLine1 = "ribbonButtonUsunOsobe";
			this.ribbonButtonUsunOsobe.Click += new System.EventHandler(this.ribbonButtonUsunOsobe_Click);
			// 
			// frmPomiarowcy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(956, 382);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.KryptonRibbon);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(520, 420);
			this.Name = "frmPomiarowcy";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmPomiarowcy";
			this.Shown += new System.EventHandler(this.frmPomiarowcy_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView1;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbon KryptonRibbon;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupSelect;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSelect;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFind;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel labelFind;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox textBox1;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonDodajOsobe;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonEdytujOsobe;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonUsunOsobe;
	}
}
