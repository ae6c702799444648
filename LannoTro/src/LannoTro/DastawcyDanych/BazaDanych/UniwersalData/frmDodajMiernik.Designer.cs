namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	partial class frmDodajMiernik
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
			this.KryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
			this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
			this.groupOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.ribbonButtonOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.groupSwiadectwo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.ribbonButtonWczytajSwiadectwo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonUsunSwiadectwo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxTyp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelMaxValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxMaxValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelPrecision = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxPrecision = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelCalibrationDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dateTimePickerCalibrationDate = new System.Windows.Forms.DateTimePicker();
			this.labelNextCalibrationDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dateTimePickerNextCalibrationDate = new System.Windows.Forms.DateTimePicker();
			this.labelCalibrationNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxCalibrationNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelCalibrationLabolatory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxCalibrationLabolatory = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBoxSwiadectwo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSwiadectwo)).BeginInit();
			this.SuspendLayout();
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
			this.KryptonRibbon.Size = new System.Drawing.Size(640, 115);
			this.KryptonRibbon.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
			this.groupOK,
			this.groupSwiadectwo});
			this.tabMain.Tag = "tabMain";
			this.tabMain.Text = "tabMain";
			// 
			// groupOK
			// 
			this.groupOK.DialogBoxLauncher = false;
			this.groupOK.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple1});
			this.groupOK.Tag = "groupOK";
			this.groupOK.TextLine1 = "groupOK";
			// 
			// kryptonRibbonGroupTriple1
			// 
			this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.ribbonButtonOK,
			this.ribbonButtonCancel});
			// 
			// ribbonButtonOK
			// 
			this.ribbonButtonOK.ImageLarge = global::LannoTro.Properties.Resources.ok_32;
			this.ribbonButtonOK.ImageSmall = global::LannoTro.Properties.Resources.ok_16;
			this.ribbonButtonOK.Tag = "ribbonButtonOK";
			this.ribbonButtonOK.TextLine1 = "ribbonButtonOK";
			this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
			// 
			// ribbonButtonCancel
			// 
			this.ribbonButtonCancel.ImageLarge = global::LannoTro.Properties.Resources.close_32;
			this.ribbonButtonCancel.Tag = "ribbonButtonCancel";
			this.ribbonButtonCancel.TextLine1 = "ribbonButtonCancel";
			this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
			// 
			// groupSwiadectwo
			// 
			this.groupSwiadectwo.DialogBoxLauncher = false;
			this.groupSwiadectwo.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple2});
			this.groupSwiadectwo.Tag = "groupSwiadectwo";
			this.groupSwiadectwo.TextLine1 = "groupSwiadectwo";
			// 
			// kryptonRibbonGroupTriple2
			// 
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.ribbonButtonWczytajSwiadectwo,
			this.ribbonButtonUsunSwiadectwo});
			// 
			// ribbonButtonWczytajSwiadectwo
			// 
			this.ribbonButtonWczytajSwiadectwo.ImageLarge = global::LannoTro.Properties.Resources.add_32;
			this.ribbonButtonWczytajSwiadectwo.ImageSmall = global::LannoTro.Properties.Resources.add_16;
			this.ribbonButtonWczytajSwiadectwo.Tag = "ribbonButtonWczytajSwiadectwo";
			this.ribbonButtonWczytajSwiadectwo.TextLine1 = "ribbonButtonWczytajSwiadectwo";
			this.ribbonButtonWczytajSwiadectwo.Click += new System.EventHandler(this.ribbonButtonWczytajSwiadectwo_Click);
			// 
			// ribbonButtonUsunSwiadectwo
			// 
			this.ribbonButtonUsunSwiadectwo.ImageLarge = global::LannoTro.Properties.Resources.delete_32;
			this.ribbonButtonUsunSwiadectwo.ImageSmall = global::LannoTro.Properties.Resources.delete_16;
			this.ribbonButtonUsunSwiadectwo.Tag = "ribbonButtonUsunSwiadectwo";
			this.ribbonButtonUsunSwiadectwo.TextLine1 = "ribbonButtonUsunSwiadectwo";
			this.ribbonButtonUsunSwiadectwo.Click += new System.EventHandler(this.ribbonButtonUsunSwiadectwo_Click);
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 115);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(640, 305);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxTyp, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelSN, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxSN, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelMaxValue, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.textBoxMaxValue, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelPrecision, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.textBoxPrecision, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelCalibrationDate, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePickerCalibrationDate, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelNextCalibrationDate, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePickerNextCalibrationDate, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.labelCalibrationNumber, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.textBoxCalibrationNumber, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.labelCalibrationLabolatory, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.textBoxCalibrationLabolatory, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.labelSwiadectwo, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureBoxSwiadectwo, 2, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(640, 305);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// labelName
			// 
			this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelName.Name = "labelName";
			this.labelName.TabIndex = 0;
			this.labelName.Text = "labelName";
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.TabIndex = 1;
			// 
			// labelTyp
			// 
			this.labelTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelTyp.Name = "labelTyp";
			this.labelTyp.TabIndex = 2;
			this.labelTyp.Text = "labelTyp";
			// 
			// textBoxTyp
			// 
			this.textBoxTyp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTyp.Name = "textBoxTyp";
			this.textBoxTyp.TabIndex = 3;
			// 
			// labelSN
			// 
			this.labelSN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelSN.Name = "labelSN";
			this.labelSN.TabIndex = 4;
			this.labelSN.Text = "labelSN";
			// 
			// textBoxSN
			// 
			this.textBoxSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSN.Name = "textBoxSN";
			this.textBoxSN.TabIndex = 5;
			// 
			// labelMaxValue
			// 
			this.labelMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelMaxValue.Name = "labelMaxValue";
			this.labelMaxValue.TabIndex = 6;
			this.labelMaxValue.Text = "labelMaxValue";
			// 
			// textBoxMaxValue
			// 
			this.textBoxMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMaxValue.Name = "textBoxMaxValue";
			this.textBoxMaxValue.TabIndex = 7;
			// 
			// labelPrecision
			// 
			this.labelPrecision.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelPrecision.Name = "labelPrecision";
			this.labelPrecision.TabIndex = 8;
			this.labelPrecision.Text = "labelPrecision";
			// 
			// textBoxPrecision
			// 
			this.textBoxPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPrecision.Name = "textBoxPrecision";
			this.textBoxPrecision.TabIndex = 9;
			// 
			// labelCalibrationDate
			// 
			this.labelCalibrationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCalibrationDate.Name = "labelCalibrationDate";
			this.labelCalibrationDate.TabIndex = 10;
			this.labelCalibrationDate.Text = "labelCalibrationDate";
			// 
			// dateTimePickerCalibrationDate
			// 
			this.dateTimePickerCalibrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerCalibrationDate.Name = "dateTimePickerCalibrationDate";
			this.dateTimePickerCalibrationDate.ShowCheckBox = true;
			this.dateTimePickerCalibrationDate.TabIndex = 11;
			// 
			// labelNextCalibrationDate
			// 
			this.labelNextCalibrationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNextCalibrationDate.Name = "labelNextCalibrationDate";
			this.labelNextCalibrationDate.TabIndex = 12;
			this.labelNextCalibrationDate.Text = "labelNextCalibrationDate";
			// 
			// dateTimePickerNextCalibrationDate
			// 
			this.dateTimePickerNextCalibrationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerNextCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerNextCalibrationDate.Name = "dateTimePickerNextCalibrationDate";
			this.dateTimePickerNextCalibrationDate.ShowCheckBox = true;
			this.dateTimePickerNextCalibrationDate.TabIndex = 13;
			// 
			// labelCalibrationNumber
			// 
			this.labelCalibrationNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCalibrationNumber.Name = "labelCalibrationNumber";
			this.labelCalibrationNumber.TabIndex = 14;
			this.labelCalibrationNumber.Text = "labelCalibrationNumber";
			// 
			// textBoxCalibrationNumber
			// 
			this.textBoxCalibrationNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCalibrationNumber.Name = "textBoxCalibrationNumber";
			this.textBoxCalibrationNumber.TabIndex = 15;
			// 
			// labelCalibrationLabolatory
			// 
			this.labelCalibrationLabolatory.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCalibrationLabolatory.Name = "labelCalibrationLabolatory";
			this.labelCalibrationLabolatory.TabIndex = 16;
			this.labelCalibrationLabolatory.Text = "labelCalibrationLabolatory";
			// 
			// textBoxCalibrationLabolatory
			// 
			this.textBoxCalibrationLabolatory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCalibrationLabolatory.Name = "textBoxCalibrationLabolatory";
			this.textBoxCalibrationLabolatory.TabIndex = 17;
			// 
			// labelSwiadectwo
			// 
			this.labelSwiadectwo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelSwiadectwo.Name = "labelSwiadectwo";
			this.labelSwiadectwo.TabIndex = 18;
			this.labelSwiadectwo.Text = "labelSwiadectwo";
			// 
			// pictureBoxSwiadectwo
			// 
			this.pictureBoxSwiadectwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSwiadectwo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxSwiadectwo.Name = "pictureBoxSwiadectwo";
			this.tableLayoutPanel1.SetRowSpan(this.pictureBoxSwiadectwo, 9);
			this.pictureBoxSwiadectwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxSwiadectwo.TabIndex = 19;
			this.pictureBoxSwiadectwo.TabStop = false;
			// 
			// frmDodajMiernik
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.Controls.Add(this.kryptonPanel1);
			this.Controls.Add(this.KryptonRibbon);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(560, 440);
			this.Name = "frmDodajMiernik";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDodajMiernik";
			this.Load += new System.EventHandler(this.frmDodajMiernik_Load);
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSwiadectwo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private ComponentFactory.Krypton.Ribbon.KryptonRibbon KryptonRibbon;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupOK;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOK;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCancel;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupSwiadectwo;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonWczytajSwiadectwo;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonUsunSwiadectwo;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTyp;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSN;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSN;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMaxValue;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMaxValue;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPrecision;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPrecision;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCalibrationDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerCalibrationDate;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNextCalibrationDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerNextCalibrationDate;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCalibrationNumber;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCalibrationNumber;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCalibrationLabolatory;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCalibrationLabolatory;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSwiadectwo;
		private System.Windows.Forms.PictureBox pictureBoxSwiadectwo;
	}
}
