namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class tableR08Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR08Form));
            this.tableR08WarunkiOgolne1 = new tableR08WarunkiOgolne();
            this.headerGroupAutoFill = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDelta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOffset = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonF1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button3F = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comboBoxUnitValue = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxUnitOffset = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.numericUpDownIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxAddAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxFillName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAddOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.button3F1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPrintObwodyEtykiety = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRound = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelZakonczenie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxZakonczenie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            this.panelStaticSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill.Panel)).BeginInit();
            this.headerGroupAutoFill.Panel.SuspendLayout();
            this.headerGroupAutoFill.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Margin = new System.Windows.Forms.Padding(4);
            this.PanelGorny.Size = new System.Drawing.Size(842, 155);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.AutoSize = true;
            this.panelStaticSetting.Controls.Add(this.tableLayoutPanel2);
            this.panelStaticSetting.Margin = new System.Windows.Forms.Padding(4);
            this.panelStaticSetting.Size = new System.Drawing.Size(842, 296);
            // 
            // tableR08WarunkiOgolne1
            // 
            this.tableR08WarunkiOgolne1.AutoSize = true;
            this.tableR08WarunkiOgolne1.Location = new System.Drawing.Point(5, 5);
            this.tableR08WarunkiOgolne1.Margin = new System.Windows.Forms.Padding(5);
            this.tableR08WarunkiOgolne1.Name = "tableR08WarunkiOgolne1";
            this.tableR08WarunkiOgolne1.Size = new System.Drawing.Size(238, 61);
            this.tableR08WarunkiOgolne1.TabIndex = 0;
            this.tableR08WarunkiOgolne1.Resize += new System.EventHandler(this.tableR08WarunkiOgolne1_Resize);
            // 
            // headerGroupAutoFill
            // 
            this.headerGroupAutoFill.AutoSize = true;
            this.headerGroupAutoFill.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.headerGroupAutoFill.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.headerGroupAutoFill.HeaderVisibleSecondary = false;
            this.headerGroupAutoFill.Location = new System.Drawing.Point(251, 3);
            this.headerGroupAutoFill.Name = "headerGroupAutoFill";
            this.headerGroupAutoFill.Panel.Controls.Add(this.tableLayoutPanel1);
            this.tableLayoutPanel2.SetRowSpan(this.headerGroupAutoFill, 3);
            this.headerGroupAutoFill.Size = new System.Drawing.Size(494, 203);
            this.headerGroupAutoFill.TabIndex = 2;
            this.headerGroupAutoFill.Tag = "headerGroupAutoFill";
            this.headerGroupAutoFill.ValuesPrimary.Heading = "headerGroupAutoFill";
            this.headerGroupAutoFill.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("headerGroupAutoFill.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup1.UniqueName = "FF5277D110FE47A091B3315D542B5CAB";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDelta, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOffset, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonF1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonF2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonF3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.button3F, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnitValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnitOffset, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownIlosc, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAddAsNewRow, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxFillName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAddOnEnd, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.button3F1, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(488, 175);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelValue
            // 
            this.labelValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelValue.Location = new System.Drawing.Point(94, 5);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(67, 20);
            this.labelValue.TabIndex = 0;
            this.labelValue.Tag = "labelValue";
            this.labelValue.Values.Text = "labelValue";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxValue.Location = new System.Drawing.Point(167, 3);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(69, 23);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelDelta
            // 
            this.labelDelta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDelta.Location = new System.Drawing.Point(96, 35);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(65, 20);
            this.labelDelta.TabIndex = 2;
            this.labelDelta.Tag = "labelDelta";
            this.labelDelta.Values.Text = "labelDelta";
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset.Location = new System.Drawing.Point(167, 33);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(69, 23);
            this.textBoxOffset.TabIndex = 3;
            // 
            // buttonF1
            // 
            this.buttonF1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buttonF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF1.AutoSize = true;
            this.buttonF1.Location = new System.Drawing.Point(308, 3);
            this.buttonF1.Name = "buttonF1";
            this.buttonF1.Size = new System.Drawing.Size(93, 24);
            this.buttonF1.TabIndex = 6;
            this.buttonF1.Tag = "buttonF1";
            this.buttonF1.Values.Image = global::LannoTro.Properties.Resources.ok_16;
            this.buttonF1.Values.Text = "buttonF1";
            this.buttonF1.Click += new System.EventHandler(this.buttonF1_Click);
            // 
            // buttonF2
            // 
            this.buttonF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF2.AutoSize = true;
            this.buttonF2.Location = new System.Drawing.Point(308, 33);
            this.buttonF2.Name = "buttonF2";
            this.buttonF2.Size = new System.Drawing.Size(93, 24);
            this.buttonF2.TabIndex = 7;
            this.buttonF2.Tag = "buttonF2";
            this.buttonF2.Values.Image = global::LannoTro.Properties.Resources.ok_16;
            this.buttonF2.Values.Text = "buttonF2";
            this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
            // 
            // buttonF3
            // 
            this.buttonF3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF3.AutoSize = true;
            this.buttonF3.Location = new System.Drawing.Point(308, 63);
            this.buttonF3.Name = "buttonF3";
            this.buttonF3.Size = new System.Drawing.Size(93, 24);
            this.buttonF3.TabIndex = 8;
            this.buttonF3.Tag = "buttonF3";
            this.buttonF3.Values.Image = global::LannoTro.Properties.Resources.ok_16;
            this.buttonF3.Values.Text = "buttonF3";
            this.buttonF3.Click += new System.EventHandler(this.buttonF3_Click);
            // 
            // button3F
            // 
            this.button3F.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3F.AutoSize = true;
            this.button3F.Location = new System.Drawing.Point(308, 101);
            this.button3F.Name = "button3F";
            this.tableLayoutPanel1.SetRowSpan(this.button3F, 2);
            this.button3F.Size = new System.Drawing.Size(93, 71);
            this.button3F.TabIndex = 9;
            this.button3F.Tag = "button3F";
            this.button3F.Values.Image = global::LannoTro.Properties.Resources.ok_32;
            this.button3F.Values.Text = "button3F";
            this.button3F.Click += new System.EventHandler(this.button3F_Click);
            // 
            // comboBoxUnitValue
            // 
            this.comboBoxUnitValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitValue.DropDownWidth = 60;
            this.comboBoxUnitValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitValue.Location = new System.Drawing.Point(242, 4);
            this.comboBoxUnitValue.Name = "comboBoxUnitValue";
            this.comboBoxUnitValue.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitValue.TabIndex = 10;
            // 
            // comboBoxUnitOffset
            // 
            this.comboBoxUnitOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitOffset.DropDownWidth = 60;
            this.comboBoxUnitOffset.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitOffset.Location = new System.Drawing.Point(242, 34);
            this.comboBoxUnitOffset.Name = "comboBoxUnitOffset";
            this.comboBoxUnitOffset.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitOffset.TabIndex = 11;
            // 
            // numericUpDownIlosc
            // 
            this.numericUpDownIlosc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownIlosc.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.numericUpDownIlosc.Location = new System.Drawing.Point(167, 101);
            this.numericUpDownIlosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIlosc.Name = "numericUpDownIlosc";
            this.numericUpDownIlosc.Size = new System.Drawing.Size(69, 22);
            this.numericUpDownIlosc.TabIndex = 12;
            this.numericUpDownIlosc.Tag = "numericUpDownIlosc";
            this.numericUpDownIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxAddAsNewRow
            // 
            this.checkBoxAddAsNewRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddAsNewRow.Checked = true;
            this.checkBoxAddAsNewRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddAsNewRow.Location = new System.Drawing.Point(3, 102);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Size = new System.Drawing.Size(158, 20);
            this.checkBoxAddAsNewRow.TabIndex = 4;
            this.checkBoxAddAsNewRow.Tag = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Values.Text = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAddAsNewRow_CheckedChanged);
            // 
            // checkBoxFillName
            // 
            this.checkBoxFillName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFillName.Location = new System.Drawing.Point(3, 69);
            this.checkBoxFillName.Name = "checkBoxFillName";
            this.checkBoxFillName.Size = new System.Drawing.Size(122, 20);
            this.checkBoxFillName.TabIndex = 14;
            this.checkBoxFillName.Tag = "checkBoxFillName";
            this.checkBoxFillName.Values.Text = "checkBoxFillName";
            // 
            // checkBoxAddOnEnd
            // 
            this.checkBoxAddOnEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddOnEnd.Checked = true;
            this.checkBoxAddOnEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddOnEnd.Location = new System.Drawing.Point(20, 140);
            this.checkBoxAddOnEnd.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.checkBoxAddOnEnd.Name = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Size = new System.Drawing.Size(134, 20);
            this.checkBoxAddOnEnd.TabIndex = 5;
            this.checkBoxAddOnEnd.Tag = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Values.Text = "checkBoxAddOnEnd";
            // 
            // button3F1
            // 
            this.button3F1.AllowDrop = true;
            this.button3F1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3F1.AutoSize = true;
            this.button3F1.Location = new System.Drawing.Point(431, 3);
            this.button3F1.Name = "button3F1";
            this.button3F1.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.tableLayoutPanel1.SetRowSpan(this.button3F1, 3);
            this.button3F1.Size = new System.Drawing.Size(30, 92);
            this.button3F1.TabIndex = 15;
            this.button3F1.Tag = "button3F1";
            this.button3F1.Values.Image = global::LannoTro.Properties.Resources.ok3x1_24;
            this.button3F1.Values.Text = "button3F1";
            this.button3F1.Click += new System.EventHandler(this.button3F1_Click);
            // 
            // buttonPrintObwodyEtykiety
            // 
            this.buttonPrintObwodyEtykiety.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintObwodyEtykiety.AutoSize = true;
            this.buttonPrintObwodyEtykiety.Location = new System.Drawing.Point(3, 74);
            this.buttonPrintObwodyEtykiety.Name = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Size = new System.Drawing.Size(242, 38);
            this.buttonPrintObwodyEtykiety.TabIndex = 4;
            this.buttonPrintObwodyEtykiety.Tag = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintObwodyEtykiety.Values.Image")));
            this.buttonPrintObwodyEtykiety.Values.Text = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Click += new System.EventHandler(this.buttonPrintObwodyEtykiety_Click);
            // 
            // kryptonButtonRound
            // 
            this.kryptonButtonRound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonRound.AutoSize = true;
            this.kryptonButtonRound.Location = new System.Drawing.Point(3, 118);
            this.kryptonButtonRound.Name = "kryptonButtonRound";
            this.kryptonButtonRound.Size = new System.Drawing.Size(242, 24);
            this.kryptonButtonRound.TabIndex = 6;
            this.kryptonButtonRound.Values.Text = "kryptonButtonRound";
            this.kryptonButtonRound.Click += new System.EventHandler(this.kryptonButtonRound_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.tableR08WarunkiOgolne1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.headerGroupAutoFill, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonButtonRound, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonPrintObwodyEtykiety, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelZakonczenie, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxZakonczenie, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.kryptonButton1, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.kryptonButton2, 2, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(842, 296);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // labelZakonczenie
            // 
            this.labelZakonczenie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZakonczenie.Location = new System.Drawing.Point(141, 212);
            this.labelZakonczenie.Name = "labelZakonczenie";
            this.labelZakonczenie.Size = new System.Drawing.Size(104, 20);
            this.labelZakonczenie.TabIndex = 7;
            this.labelZakonczenie.Values.Text = "labelZakonczenie";
            // 
            // textBoxZakonczenie
            // 
            this.textBoxZakonczenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxZakonczenie.Location = new System.Drawing.Point(251, 212);
            this.textBoxZakonczenie.Multiline = true;
            this.textBoxZakonczenie.Name = "textBoxZakonczenie";
            this.tableLayoutPanel2.SetRowSpan(this.textBoxZakonczenie, 2);
            this.textBoxZakonczenie.Size = new System.Drawing.Size(560, 81);
            this.textBoxZakonczenie.TabIndex = 8;
            this.textBoxZakonczenie.TextChanged += new System.EventHandler(this.textBoxZakonczenie_TextChanged);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.Location = new System.Drawing.Point(817, 212);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton1.TabIndex = 9;
            this.kryptonButton1.Values.Image = global::LannoTro.Properties.Resources.default_save_16;
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.AutoSize = true;
            this.kryptonButton2.Location = new System.Drawing.Point(817, 240);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton2.TabIndex = 10;
            this.kryptonButton2.Values.Image = global::LannoTro.Properties.Resources.default_load_16;
            this.kryptonButton2.Values.Text = "";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // tableR08Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tableR08Form";
            this.Size = new System.Drawing.Size(854, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).EndInit();
            this.panelStaticSetting.ResumeLayout(false);
            this.panelStaticSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill.Panel)).EndInit();
            this.headerGroupAutoFill.Panel.ResumeLayout(false);
            this.headerGroupAutoFill.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill)).EndInit();
            this.headerGroupAutoFill.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private tableR08WarunkiOgolne tableR08WarunkiOgolne1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup headerGroupAutoFill;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelValue;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddOnEnd;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3F;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitValue;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrintObwodyEtykiety;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3F1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRound;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelZakonczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxZakonczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
    }
}
