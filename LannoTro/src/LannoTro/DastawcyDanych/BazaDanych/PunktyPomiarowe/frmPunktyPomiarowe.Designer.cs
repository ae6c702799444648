namespace LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    partial class frmPunktyPomiarowe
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
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPunkt = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonPunkt = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.listBoxPunkty = new System.Windows.Forms.ListBox();
            this.labelNazwaPunktu = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwaPunktu = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.flowPunktPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDodajPunkt = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunPunkt = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelIlosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxNumeruj = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.tableLayoutGrupa = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonGrupa = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.listBoxGrupy = new System.Windows.Forms.ListBox();
            this.labelNazwaGrupy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwaGrupy = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelElementy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxElementy = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.flowGrupaPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDodajGrupe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunGrupe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowOpcje = new System.Windows.Forms.FlowLayoutPanel();
            this.labelRodzaj = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxRodzaj = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxAddAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxFillOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxStandardRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.flowPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutPunkt.SuspendLayout();
            this.flowPunktPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).BeginInit();
            this.tableLayoutGrupa.SuspendLayout();
            this.flowGrupaPrzyciski.SuspendLayout();
            this.flowOpcje.SuspendLayout();
            this.flowPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.Controls.Add(this.tableLayoutPunkt, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutGrupa, 1, 0);
            this.tableLayoutMain.Controls.Add(this.flowOpcje, 0, 1);
            this.tableLayoutMain.Controls.Add(this.flowPrzyciski, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(640, 480);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // tableLayoutPunkt
            // 
            this.tableLayoutPunkt.ColumnCount = 2;
            this.tableLayoutPunkt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPunkt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPunkt.Controls.Add(this.radioButtonPunkt, 0, 0);
            this.tableLayoutPunkt.Controls.Add(this.listBoxPunkty, 0, 1);
            this.tableLayoutPunkt.Controls.Add(this.labelNazwaPunktu, 0, 2);
            this.tableLayoutPunkt.Controls.Add(this.textBoxNazwaPunktu, 1, 2);
            this.tableLayoutPunkt.Controls.Add(this.flowPunktPrzyciski, 0, 3);
            this.tableLayoutPunkt.Controls.Add(this.labelIlosc, 0, 4);
            this.tableLayoutPunkt.Controls.Add(this.numericIlosc, 1, 4);
            this.tableLayoutPunkt.Controls.Add(this.checkBoxNumeruj, 0, 5);
            this.tableLayoutPunkt.Controls.Add(this.numericStart, 1, 5);
            this.tableLayoutPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPunkt.Name = "tableLayoutPunkt";
            this.tableLayoutPunkt.RowCount = 6;
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPunkt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPunkt.TabIndex = 0;
            // 
            // radioButtonPunkt
            // 
            this.tableLayoutPunkt.SetColumnSpan(this.radioButtonPunkt, 2);
            this.radioButtonPunkt.Name = "radioButtonPunkt";
            this.radioButtonPunkt.TabIndex = 0;
            this.radioButtonPunkt.Values.Text = "One point for several rows";
            this.radioButtonPunkt.Click += new System.EventHandler(this.radioButtonPunkt_Click);
            // 
            // listBoxPunkty
            // 
            this.tableLayoutPunkt.SetColumnSpan(this.listBoxPunkty, 2);
            this.listBoxPunkty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPunkty.IntegralHeight = false;
            this.listBoxPunkty.Name = "listBoxPunkty";
            this.listBoxPunkty.TabIndex = 1;
            this.listBoxPunkty.SelectedIndexChanged += new System.EventHandler(this.listBoxPunkty_SelectedIndexChanged);
            this.listBoxPunkty.DoubleClick += new System.EventHandler(this.listBoxPunkty_DoubleClick);
            // 
            // labelNazwaPunktu
            // 
            this.labelNazwaPunktu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNazwaPunktu.Name = "labelNazwaPunktu";
            this.labelNazwaPunktu.TabIndex = 2;
            this.labelNazwaPunktu.Values.Text = "Name:";
            // 
            // textBoxNazwaPunktu
            // 
            this.textBoxNazwaPunktu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwaPunktu.Name = "textBoxNazwaPunktu";
            this.textBoxNazwaPunktu.TabIndex = 3;
            this.textBoxNazwaPunktu.TextChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // flowPunktPrzyciski
            // 
            this.flowPunktPrzyciski.AutoSize = true;
            this.tableLayoutPunkt.SetColumnSpan(this.flowPunktPrzyciski, 2);
            this.flowPunktPrzyciski.Controls.Add(this.buttonDodajPunkt);
            this.flowPunktPrzyciski.Controls.Add(this.buttonUsunPunkt);
            this.flowPunktPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPunktPrzyciski.Name = "flowPunktPrzyciski";
            this.flowPunktPrzyciski.TabIndex = 4;
            // 
            // buttonDodajPunkt
            // 
            this.buttonDodajPunkt.AutoSize = true;
            this.buttonDodajPunkt.Name = "buttonDodajPunkt";
            this.buttonDodajPunkt.TabIndex = 0;
            this.buttonDodajPunkt.Values.Image = LannoTro.Properties.Resources.add_16;
            this.buttonDodajPunkt.Values.Text = "Add to dictionary";
            this.buttonDodajPunkt.Click += new System.EventHandler(this.buttonDodajPunkt_Click);
            // 
            // buttonUsunPunkt
            // 
            this.buttonUsunPunkt.AutoSize = true;
            this.buttonUsunPunkt.Name = "buttonUsunPunkt";
            this.buttonUsunPunkt.TabIndex = 1;
            this.buttonUsunPunkt.Values.Image = LannoTro.Properties.Resources.delete_16;
            this.buttonUsunPunkt.Values.Text = "Delete";
            this.buttonUsunPunkt.Click += new System.EventHandler(this.buttonUsunPunkt_Click);
            // 
            // labelIlosc
            // 
            this.labelIlosc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIlosc.Name = "labelIlosc";
            this.labelIlosc.TabIndex = 5;
            this.labelIlosc.Values.Text = "Number of points:";
            // 
            // numericIlosc
            // 
            this.numericIlosc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIlosc.Name = "numericIlosc";
            this.numericIlosc.Size = new System.Drawing.Size(80, 22);
            this.numericIlosc.TabIndex = 6;
            this.numericIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIlosc.ValueChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // checkBoxNumeruj
            // 
            this.checkBoxNumeruj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxNumeruj.Name = "checkBoxNumeruj";
            this.checkBoxNumeruj.TabIndex = 7;
            this.checkBoxNumeruj.Values.Text = "Number from:";
            this.checkBoxNumeruj.CheckedChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // numericStart
            // 
            this.numericStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericStart.Name = "numericStart";
            this.numericStart.Size = new System.Drawing.Size(80, 22);
            this.numericStart.TabIndex = 8;
            this.numericStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tableLayoutGrupa
            // 
            this.tableLayoutGrupa.ColumnCount = 2;
            this.tableLayoutGrupa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutGrupa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutGrupa.Controls.Add(this.radioButtonGrupa, 0, 0);
            this.tableLayoutGrupa.Controls.Add(this.listBoxGrupy, 0, 1);
            this.tableLayoutGrupa.Controls.Add(this.labelNazwaGrupy, 0, 2);
            this.tableLayoutGrupa.Controls.Add(this.textBoxNazwaGrupy, 1, 2);
            this.tableLayoutGrupa.Controls.Add(this.labelElementy, 0, 3);
            this.tableLayoutGrupa.Controls.Add(this.textBoxElementy, 1, 3);
            this.tableLayoutGrupa.Controls.Add(this.flowGrupaPrzyciski, 0, 4);
            this.tableLayoutGrupa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutGrupa.Name = "tableLayoutGrupa";
            this.tableLayoutGrupa.RowCount = 5;
            this.tableLayoutGrupa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGrupa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutGrupa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGrupa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGrupa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGrupa.TabIndex = 1;
            // 
            // radioButtonGrupa
            // 
            this.tableLayoutGrupa.SetColumnSpan(this.radioButtonGrupa, 2);
            this.radioButtonGrupa.Name = "radioButtonGrupa";
            this.radioButtonGrupa.TabIndex = 0;
            this.radioButtonGrupa.Values.Text = "Group of points";
            this.radioButtonGrupa.Click += new System.EventHandler(this.radioButtonGrupa_Click);
            // 
            // listBoxGrupy
            // 
            this.tableLayoutGrupa.SetColumnSpan(this.listBoxGrupy, 2);
            this.listBoxGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxGrupy.IntegralHeight = false;
            this.listBoxGrupy.Name = "listBoxGrupy";
            this.listBoxGrupy.TabIndex = 1;
            this.listBoxGrupy.SelectedIndexChanged += new System.EventHandler(this.listBoxGrupy_SelectedIndexChanged);
            this.listBoxGrupy.DoubleClick += new System.EventHandler(this.listBoxGrupy_DoubleClick);
            // 
            // labelNazwaGrupy
            // 
            this.labelNazwaGrupy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNazwaGrupy.Name = "labelNazwaGrupy";
            this.labelNazwaGrupy.TabIndex = 2;
            this.labelNazwaGrupy.Values.Text = "Group:";
            // 
            // textBoxNazwaGrupy
            // 
            this.textBoxNazwaGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwaGrupy.Name = "textBoxNazwaGrupy";
            this.textBoxNazwaGrupy.TabIndex = 3;
            this.textBoxNazwaGrupy.TextChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // labelElementy
            // 
            this.labelElementy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelElementy.Name = "labelElementy";
            this.labelElementy.TabIndex = 4;
            this.labelElementy.Values.Text = "Points\r\n(one a line):";
            // 
            // textBoxElementy
            // 
            this.textBoxElementy.AcceptsReturn = true;
            this.textBoxElementy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxElementy.Multiline = true;
            this.textBoxElementy.Name = "textBoxElementy";
            this.textBoxElementy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxElementy.Size = new System.Drawing.Size(200, 90);
            this.textBoxElementy.TabIndex = 5;
            this.textBoxElementy.TextChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // flowGrupaPrzyciski
            // 
            this.flowGrupaPrzyciski.AutoSize = true;
            this.tableLayoutGrupa.SetColumnSpan(this.flowGrupaPrzyciski, 2);
            this.flowGrupaPrzyciski.Controls.Add(this.buttonDodajGrupe);
            this.flowGrupaPrzyciski.Controls.Add(this.buttonUsunGrupe);
            this.flowGrupaPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowGrupaPrzyciski.Name = "flowGrupaPrzyciski";
            this.flowGrupaPrzyciski.TabIndex = 6;
            // 
            // buttonDodajGrupe
            // 
            this.buttonDodajGrupe.AutoSize = true;
            this.buttonDodajGrupe.Name = "buttonDodajGrupe";
            this.buttonDodajGrupe.TabIndex = 0;
            this.buttonDodajGrupe.Values.Image = LannoTro.Properties.Resources.add_16;
            this.buttonDodajGrupe.Values.Text = "Add to dictionary";
            this.buttonDodajGrupe.Click += new System.EventHandler(this.buttonDodajGrupe_Click);
            // 
            // buttonUsunGrupe
            // 
            this.buttonUsunGrupe.AutoSize = true;
            this.buttonUsunGrupe.Name = "buttonUsunGrupe";
            this.buttonUsunGrupe.TabIndex = 1;
            this.buttonUsunGrupe.Values.Image = LannoTro.Properties.Resources.delete_16;
            this.buttonUsunGrupe.Values.Text = "Delete";
            this.buttonUsunGrupe.Click += new System.EventHandler(this.buttonUsunGrupe_Click);
            // 
            // flowOpcje
            // 
            this.flowOpcje.AutoSize = true;
            this.tableLayoutMain.SetColumnSpan(this.flowOpcje, 2);
            this.flowOpcje.Controls.Add(this.labelRodzaj);
            this.flowOpcje.Controls.Add(this.comboBoxRodzaj);
            this.flowOpcje.Controls.Add(this.checkBoxAddAsNewRow);
            this.flowOpcje.Controls.Add(this.checkBoxFillOnlyEmpty);
            this.flowOpcje.Controls.Add(this.checkBoxStandardRow);
            this.flowOpcje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowOpcje.Name = "flowOpcje";
            this.flowOpcje.TabIndex = 2;
            // 
            // labelRodzaj
            // 
            this.labelRodzaj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRodzaj.Name = "labelRodzaj";
            this.labelRodzaj.TabIndex = 0;
            this.labelRodzaj.Values.Text = "New entries are:";
            // 
            // comboBoxRodzaj
            // 
            this.comboBoxRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowOpcje.SetFlowBreak(this.comboBoxRodzaj, true);
            this.comboBoxRodzaj.Name = "comboBoxRodzaj";
            this.comboBoxRodzaj.Size = new System.Drawing.Size(160, 21);
            this.comboBoxRodzaj.TabIndex = 1;
            // 
            // checkBoxAddAsNewRow
            // 
            this.checkBoxAddAsNewRow.Checked = true;
            this.checkBoxAddAsNewRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.flowOpcje.SetFlowBreak(this.checkBoxAddAsNewRow, true);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.TabIndex = 2;
            this.checkBoxAddAsNewRow.Values.Text = "Insert as new rows (else overwrite the rows below)";
            // 
            // checkBoxFillOnlyEmpty
            // 
            this.flowOpcje.SetFlowBreak(this.checkBoxFillOnlyEmpty, true);
            this.checkBoxFillOnlyEmpty.Name = "checkBoxFillOnlyEmpty";
            this.checkBoxFillOnlyEmpty.TabIndex = 3;
            this.checkBoxFillOnlyEmpty.Values.Text = "Fill only empty cells";
            this.checkBoxFillOnlyEmpty.CheckedChanged += new System.EventHandler(this.kontrolka_Changed);
            // 
            // checkBoxStandardRow
            // 
            this.checkBoxStandardRow.Name = "checkBoxStandardRow";
            this.checkBoxStandardRow.TabIndex = 4;
            this.checkBoxStandardRow.Values.Text = "Enter a standard row for the new rows";
            // 
            // flowPrzyciski
            // 
            this.flowPrzyciski.AutoSize = true;
            this.tableLayoutMain.SetColumnSpan(this.flowPrzyciski, 2);
            this.flowPrzyciski.Controls.Add(this.buttonCancel);
            this.flowPrzyciski.Controls.Add(this.buttonOK);
            this.flowPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPrzyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowPrzyciski.Name = "flowPrzyciski";
            this.flowPrzyciski.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 38);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmPunktyPomiarowe
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tableLayoutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPunktyPomiarowe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Measuring points";
            this.Load += new System.EventHandler(this.frmPunktyPomiarowe_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tableLayoutPunkt.ResumeLayout(false);
            this.tableLayoutPunkt.PerformLayout();
            this.flowPunktPrzyciski.ResumeLayout(false);
            this.flowPunktPrzyciski.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).EndInit();
            this.tableLayoutGrupa.ResumeLayout(false);
            this.tableLayoutGrupa.PerformLayout();
            this.flowGrupaPrzyciski.ResumeLayout(false);
            this.flowGrupaPrzyciski.PerformLayout();
            this.flowOpcje.ResumeLayout(false);
            this.flowOpcje.PerformLayout();
            this.flowPrzyciski.ResumeLayout(false);
            this.flowPrzyciski.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonPunkt;
        private System.Windows.Forms.ListBox listBoxPunkty;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwaPunktu;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwaPunktu;
        private System.Windows.Forms.FlowLayoutPanel flowPunktPrzyciski;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNumeruj;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericStart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutGrupa;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonGrupa;
        private System.Windows.Forms.ListBox listBoxGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwaGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwaGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelElementy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxElementy;
        private System.Windows.Forms.FlowLayoutPanel flowGrupaPrzyciski;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajGrupe;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunGrupe;
        private System.Windows.Forms.FlowLayoutPanel flowOpcje;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRodzaj;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxRodzaj;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillOnlyEmpty;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxStandardRow;
        private System.Windows.Forms.FlowLayoutPanel flowPrzyciski;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
    }
}
