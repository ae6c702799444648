namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	partial class frmDodajPomiarowca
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
			this.groupPodpis = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.ribbonButtonWczytajPodpis = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonUsunPodpis = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.groupSkanUprawnien = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.ribbonButtonWczytajSkan = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.ribbonButtonUsunSkan = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.labelImie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxImie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelDataUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dateTimePickerDataUprawnien = new System.Windows.Forms.DateTimePicker();
			this.labelPodpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBoxPodpis = new System.Windows.Forms.PictureBox();
			this.labelSkanUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBoxSkanUprawnien = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPodpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSkanUprawnien)).BeginInit();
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
			this.KryptonRibbon.Size = new System.Drawing.Size(564, 115);
			this.KryptonRibbon.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
			this.groupOK,
			this.groupPodpis,
			this.groupSkanUprawnien});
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
			// groupPodpis
			// 
			this.groupPodpis.DialogBoxLauncher = false;
			this.groupPodpis.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple2});
			this.groupPodpis.Tag = "groupPodpis";
			this.groupPodpis.TextLine1 = "groupPodpis";
			// 
			// kryptonRibbonGroupTriple2
			// 
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.ribbonButtonWczytajPodpis,
			this.ribbonButtonUsunPodpis});
			// 
			// ribbonButtonWczytajPodpis
			// 
			this.ribbonButtonWczytajPodpis.ImageLarge = global::LannoTro.Properties.Resources.signature_32;
			this.ribbonButtonWczytajPodpis.Tag = "ribbonButtonWczytajPodpis";
			this.ribbonButtonWczytajPodpis.TextLine1 = "ribbonButtonWczytajPodpis";
			this.ribbonButtonWczytajPodpis.Click += new System.EventHandler(this.ribbonButtonWczytajPodpis_Click);
			// 
			// ribbonButtonUsunPodpis
			// 
			this.ribbonButtonUsunPodpis.ImageLarge = global::LannoTro.Properties.Resources.delete_32;
			this.ribbonButtonUsunPodpis.ImageSmall = global::LannoTro.Properties.Resources.delete_16;
			this.ribbonButtonUsunPodpis.Tag = "ribbonButtonUsunPodpis";
			this.ribbonButtonUsunPodpis.TextLine1 = "ribbonButtonUsunPodpis";
			this.ribbonButtonUsunPodpis.Click += new System.EventHandler(this.ribbonButtonUsunPodpis_Click);
			// 
			// groupSkanUprawnien
			// 
			this.groupSkanUprawnien.DialogBoxLauncher = false;
			this.groupSkanUprawnien.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
			this.kryptonRibbonGroupTriple3});
			this.groupSkanUprawnien.Tag = "groupSkanUprawnien";
			this.groupSkanUprawnien.TextLine1 = "groupSkanUprawnien";
			// 
			// kryptonRibbonGroupTriple3
			// 
			this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
			this.ribbonButtonWczytajSkan,
			this.ribbonButtonUsunSkan});
			// 
			// ribbonButtonWczytajSkan
			// 
			this.ribbonButtonWczytajSkan.ImageLarge = global::LannoTro.Properties.Resources.add_32;
			this.ribbonButtonWczytajSkan.ImageSmall = global::LannoTro.Properties.Resources.add_16;
			this.ribbonButtonWczytajSkan.Tag = "ribbonButtonWczytajSkan";
			this.ribbonButtonWczytajSkan.TextLine1 = "ribbonButtonWczytajSkan";
			this.ribbonButtonWczytajSkan.Click += new System.EventHandler(this.ribbonButtonWczytajSkan_Click);
			// 
			// ribbonButtonUsunSkan
			// 
			this.ribbonButtonUsunSkan.ImageLarge = global::LannoTro.Properties.Resources.delete_32;
			this.ribbonButtonUsunSkan.ImageSmall = global::LannoTro.Properties.Resources.delete_16;
			this.ribbonButtonUsunSkan.Tag = "ribbonButtonUsunSkan";
			this.ribbonButtonUsunSkan.TextLine1 = "ribbonButtonUsunSkan";
			this.ribbonButtonUsunSkan.Click += new System.EventHandler(this.ribbonButtonUsunSkan_Click);
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.pictureBoxSkanUprawnien);
			this.kryptonPanel1.Controls.Add(this.labelSkanUprawnien);
			this.kryptonPanel1.Controls.Add(this.pictureBoxPodpis);
			this.kryptonPanel1.Controls.Add(this.labelPodpis);
			this.kryptonPanel1.Controls.Add(this.dateTimePickerDataUprawnien);
			this.kryptonPanel1.Controls.Add(this.labelDataUprawnien);
			this.kryptonPanel1.Controls.Add(this.textBoxStanowisko);
			this.kryptonPanel1.Controls.Add(this.labelStanowisko);
			this.kryptonPanel1.Controls.Add(this.textBoxNrUprawnien);
			this.kryptonPanel1.Controls.Add(this.labelNrUprawnien);
			this.kryptonPanel1.Controls.Add(this.textBoxAdres);
			this.kryptonPanel1.Controls.Add(this.labelAdres);
			this.kryptonPanel1.Controls.Add(this.textBoxNazwisko);
			this.kryptonPanel1.Controls.Add(this.labelNazwisko);
			this.kryptonPanel1.Controls.Add(this.textBoxImie);
			this.kryptonPanel1.Controls.Add(this.labelImie);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 115);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(564, 470);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// labelImie
			// 
			this.labelImie.Location = new System.Drawing.Point(12, 15);
			this.labelImie.Name = "labelImie";
			this.labelImie.Size = new System.Drawing.Size(140, 20);
			this.labelImie.TabIndex = 0;
			this.labelImie.Tag = "labelImie";
			this.labelImie.Text = "labelImie";
			// 
			// textBoxImie
			// 
			this.textBoxImie.Location = new System.Drawing.Point(160, 12);
			this.textBoxImie.Name = "textBoxImie";
			this.textBoxImie.Size = new System.Drawing.Size(390, 20);
			this.textBoxImie.TabIndex = 1;
			// 
			// labelNazwisko
			// 
			this.labelNazwisko.Location = new System.Drawing.Point(12, 45);
			this.labelNazwisko.Name = "labelNazwisko";
			this.labelNazwisko.Size = new System.Drawing.Size(140, 20);
			this.labelNazwisko.TabIndex = 2;
			this.labelNazwisko.Tag = "labelNazwisko";
			this.labelNazwisko.Text = "labelNazwisko";
			// 
			// textBoxNazwisko
			// 
			this.textBoxNazwisko.Location = new System.Drawing.Point(160, 42);
			this.textBoxNazwisko.Name = "textBoxNazwisko";
			this.textBoxNazwisko.Size = new System.Drawing.Size(390, 20);
			this.textBoxNazwisko.TabIndex = 3;
			// 
			// labelAdres
			// 
			this.labelAdres.Location = new System.Drawing.Point(12, 75);
			this.labelAdres.Name = "labelAdres";
			this.labelAdres.Size = new System.Drawing.Size(140, 20);
			this.labelAdres.TabIndex = 4;
			this.labelAdres.Tag = "labelAdres";
			this.labelAdres.Text = "labelAdres";
			// 
			// textBoxAdres
			// 
			this.textBoxAdres.Location = new System.Drawing.Point(160, 72);
			this.textBoxAdres.Name = "textBoxAdres";
			this.textBoxAdres.Size = new System.Drawing.Size(390, 20);
			this.textBoxAdres.TabIndex = 5;
			// 
			// labelNrUprawnien
			// 
			this.labelNrUprawnien.Location = new System.Drawing.Point(12, 105);
			this.labelNrUprawnien.Name = "labelNrUprawnien";
			this.labelNrUprawnien.Size = new System.Drawing.Size(140, 20);
			this.labelNrUprawnien.TabIndex = 6;
			this.labelNrUprawnien.Tag = "labelNrUprawnien";
			this.labelNrUprawnien.Text = "labelNrUprawnien";
			// 
			// textBoxNrUprawnien
			// 
			this.textBoxNrUprawnien.Location = new System.Drawing.Point(160, 102);
			this.textBoxNrUprawnien.Name = "textBoxNrUprawnien";
			this.textBoxNrUprawnien.Size = new System.Drawing.Size(390, 20);
			this.textBoxNrUprawnien.TabIndex = 7;
			// 
			// labelStanowisko
			// 
			this.labelStanowisko.Location = new System.Drawing.Point(12, 135);
			this.labelStanowisko.Name = "labelStanowisko";
			this.labelStanowisko.Size = new System.Drawing.Size(140, 20);
			this.labelStanowisko.TabIndex = 8;
			this.labelStanowisko.Tag = "labelStanowisko";
			this.labelStanowisko.Text = "labelStanowisko";
			// 
			// textBoxStanowisko
			// 
			this.textBoxStanowisko.Location = new System.Drawing.Point(160, 132);
			this.textBoxStanowisko.Name = "textBoxStanowisko";
			this.textBoxStanowisko.Size = new System.Drawing.Size(390, 20);
			this.textBoxStanowisko.TabIndex = 9;
			// 
			// labelDataUprawnien
			// 
			this.labelDataUprawnien.Location = new System.Drawing.Point(12, 165);
			this.labelDataUprawnien.Name = "labelDataUprawnien";
			this.labelDataUprawnien.Size = new System.Drawing.Size(140, 20);
			this.labelDataUprawnien.TabIndex = 10;
			this.labelDataUprawnien.Tag = "labelDataUprawnien";
			this.labelDataUprawnien.Text = "labelDataUprawnien";
			// 
			// dateTimePickerDataUprawnien
			// 
			this.dateTimePickerDataUprawnien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDataUprawnien.Location = new System.Drawing.Point(160, 162);
			this.dateTimePickerDataUprawnien.Name = "dateTimePickerDataUprawnien";
			this.dateTimePickerDataUprawnien.ShowCheckBox = true;
			this.dateTimePickerDataUprawnien.Size = new System.Drawing.Size(160, 20);
			this.dateTimePickerDataUprawnien.TabIndex = 11;
			// 
			// labelPodpis
			// 
			this.labelPodpis.Location = new System.Drawing.Point(12, 195);
			this.labelPodpis.Name = "labelPodpis";
			this.labelPodpis.Size = new System.Drawing.Size(140, 20);
			this.labelPodpis.TabIndex = 12;
			this.labelPodpis.Tag = "labelPodpis";
			this.labelPodpis.Text = "labelPodpis";
			// 
			// pictureBoxPodpis
			// 
			this.pictureBoxPodpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxPodpis.Location = new System.Drawing.Point(160, 192);
			this.pictureBoxPodpis.Name = "pictureBoxPodpis";
			this.pictureBoxPodpis.Size = new System.Drawing.Size(390, 100);
			this.pictureBoxPodpis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxPodpis.TabIndex = 13;
			this.pictureBoxPodpis.TabStop = false;
			// 
			// labelSkanUprawnien
			// 
			this.labelSkanUprawnien.Location = new System.Drawing.Point(12, 305);
			this.labelSkanUprawnien.Name = "labelSkanUprawnien";
			this.labelSkanUprawnien.Size = new System.Drawing.Size(140, 20);
			this.labelSkanUprawnien.TabIndex = 14;
			this.labelSkanUprawnien.Tag = "labelSkanUprawnien";
			this.labelSkanUprawnien.Text = "labelSkanUprawnien";
			// 
			// pictureBoxSkanUprawnien
			// 
			this.pictureBoxSkanUprawnien.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSkanUprawnien.Location = new System.Drawing.Point(160, 302);
			this.pictureBoxSkanUprawnien.Name = "pictureBoxSkanUprawnien";
			this.pictureBoxSkanUprawnien.Size = new System.Drawing.Size(390, 155);
			this.pictureBoxSkanUprawnien.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxSkanUprawnien.TabIndex = 15;
			this.pictureBoxSkanUprawnien.TabStop = false;
			// 
			// frmDodajPomiarowca
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 585);
			this.Controls.Add(this.kryptonPanel1);
			this.Controls.Add(this.KryptonRibbon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDodajPomiarowca";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDodajPomiarowca";
			this.Load += new System.EventHandler(this.frmDodajPomiarowca_Load);
			this.Shown += new System.EventHandler(this.frmDodajPomiarowca_Shown);
			((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPodpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSkanUprawnien)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private ComponentFactory.Krypton.Ribbon.KryptonRibbon KryptonRibbon;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupOK;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
		internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOK;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCancel;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPodpis;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonWczytajPodpis;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonUsunPodpis;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupSkanUprawnien;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonWczytajSkan;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonUsunSkan;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelImie;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxImie;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwisko;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwisko;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNrUprawnien;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNrUprawnien;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelStanowisko;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxStanowisko;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataUprawnien;
		private System.Windows.Forms.DateTimePicker dateTimePickerDataUprawnien;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPodpis;
		private System.Windows.Forms.PictureBox pictureBoxPodpis;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSkanUprawnien;
		private System.Windows.Forms.PictureBox pictureBoxSkanUprawnien;
	}
}
