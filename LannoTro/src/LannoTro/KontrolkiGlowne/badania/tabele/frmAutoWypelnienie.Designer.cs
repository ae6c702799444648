namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class frmAutoWypelnienie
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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelKolumna = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelNazwaKolumny = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelWiersze = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panelWiersze = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.radioZaznaczone = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioDoTytulu = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioWszystkieWiersze = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelKomorki = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panelKomorki = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.radioKomorkiWszystkie = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioKomorkiPuste = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioKomorkiWypelnione = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.panelRodzaj = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.radioRodzajWartosc = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioRodzajTekst = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.panelTekst = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelTekst = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTekst = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxTekstNumeracja = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTekstStart = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericTekstStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.radioNumeracjaKomorki = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioNumeracjaWiersze = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.panelWartosc = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelWartosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericWartosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelJednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxDelta = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericDelta = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.comboBoxJednostkaDelta = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panelPunkty = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelPunkt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPunkt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxPunktNumeracja = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelPunktStart = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericPunktStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.panelLista = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelLista = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLista = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panelBezpiecznik = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelBezpiecznik = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelWybranyBezpiecznik = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonWybierzBezpiecznik = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTekstStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPunktStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxJednostkaDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLista)).BeginInit();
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
            this.KryptonRibbon.Size = new System.Drawing.Size(464, 115);
            this.KryptonRibbon.TabIndex = 1;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupOK});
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
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.panelBezpiecznik);
            this.kryptonPanel1.Controls.Add(this.panelLista);
            this.kryptonPanel1.Controls.Add(this.panelPunkty);
            this.kryptonPanel1.Controls.Add(this.panelWartosc);
            this.kryptonPanel1.Controls.Add(this.panelTekst);
            this.kryptonPanel1.Controls.Add(this.panelRodzaj);
            this.kryptonPanel1.Controls.Add(this.panelKomorki);
            this.kryptonPanel1.Controls.Add(this.labelKomorki);
            this.kryptonPanel1.Controls.Add(this.panelWiersze);
            this.kryptonPanel1.Controls.Add(this.labelWiersze);
            this.kryptonPanel1.Controls.Add(this.labelNazwaKolumny);
            this.kryptonPanel1.Controls.Add(this.labelKolumna);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 115);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(464, 420);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // labelKolumna
            // 
            this.labelKolumna.Location = new System.Drawing.Point(12, 12);
            this.labelKolumna.Name = "labelKolumna";
            this.labelKolumna.Size = new System.Drawing.Size(120, 20);
            this.labelKolumna.TabIndex = 0;
            this.labelKolumna.Tag = "labelKolumna";
            this.labelKolumna.Text = "labelKolumna";
            // 
            // labelNazwaKolumny
            // 
            this.labelNazwaKolumny.Location = new System.Drawing.Point(140, 12);
            this.labelNazwaKolumny.Name = "labelNazwaKolumny";
            this.labelNazwaKolumny.Size = new System.Drawing.Size(310, 20);
            this.labelNazwaKolumny.TabIndex = 1;
            // 
            // labelWiersze
            // 
            this.labelWiersze.Location = new System.Drawing.Point(12, 42);
            this.labelWiersze.Name = "labelWiersze";
            this.labelWiersze.Size = new System.Drawing.Size(438, 20);
            this.labelWiersze.TabIndex = 2;
            this.labelWiersze.Tag = "labelWiersze";
            this.labelWiersze.Text = "labelWiersze";
            // 
            // panelWiersze
            // 
            this.panelWiersze.Controls.Add(this.radioWszystkieWiersze);
            this.panelWiersze.Controls.Add(this.radioDoTytulu);
            this.panelWiersze.Controls.Add(this.radioZaznaczone);
            this.panelWiersze.Location = new System.Drawing.Point(24, 62);
            this.panelWiersze.Name = "panelWiersze";
            this.panelWiersze.Size = new System.Drawing.Size(426, 74);
            this.panelWiersze.TabIndex = 3;
            // 
            // radioZaznaczone
            // 
            this.radioZaznaczone.Checked = true;
            this.radioZaznaczone.Location = new System.Drawing.Point(0, 0);
            this.radioZaznaczone.Name = "radioZaznaczone";
            this.radioZaznaczone.TabIndex = 0;
            this.radioZaznaczone.TabStop = true;
            this.radioZaznaczone.Tag = "radioZaznaczone";
            this.radioZaznaczone.Text = "radioZaznaczone";
            // 
            // radioDoTytulu
            // 
            this.radioDoTytulu.Location = new System.Drawing.Point(0, 24);
            this.radioDoTytulu.Name = "radioDoTytulu";
            this.radioDoTytulu.TabIndex = 1;
            this.radioDoTytulu.Tag = "radioDoTytulu";
            this.radioDoTytulu.Text = "radioDoTytulu";
            // 
            // radioWszystkieWiersze
            // 
            this.radioWszystkieWiersze.Location = new System.Drawing.Point(0, 48);
            this.radioWszystkieWiersze.Name = "radioWszystkieWiersze";
            this.radioWszystkieWiersze.TabIndex = 2;
            this.radioWszystkieWiersze.Tag = "radioWszystkieWiersze";
            this.radioWszystkieWiersze.Text = "radioWszystkieWiersze";
            // 
            // labelKomorki
            // 
            this.labelKomorki.Location = new System.Drawing.Point(12, 144);
            this.labelKomorki.Name = "labelKomorki";
            this.labelKomorki.Size = new System.Drawing.Size(438, 20);
            this.labelKomorki.TabIndex = 4;
            this.labelKomorki.Tag = "labelKomorki";
            this.labelKomorki.Text = "labelKomorki";
            // 
            // panelKomorki
            // 
            this.panelKomorki.Controls.Add(this.radioKomorkiWypelnione);
            this.panelKomorki.Controls.Add(this.radioKomorkiPuste);
            this.panelKomorki.Controls.Add(this.radioKomorkiWszystkie);
            this.panelKomorki.Location = new System.Drawing.Point(24, 164);
            this.panelKomorki.Name = "panelKomorki";
            this.panelKomorki.Size = new System.Drawing.Size(426, 74);
            this.panelKomorki.TabIndex = 5;
            // 
            // radioKomorkiWszystkie
            // 
            this.radioKomorkiWszystkie.Checked = true;
            this.radioKomorkiWszystkie.Location = new System.Drawing.Point(0, 0);
            this.radioKomorkiWszystkie.Name = "radioKomorkiWszystkie";
            this.radioKomorkiWszystkie.TabIndex = 0;
            this.radioKomorkiWszystkie.TabStop = true;
            this.radioKomorkiWszystkie.Tag = "radioKomorkiWszystkie";
            this.radioKomorkiWszystkie.Text = "radioKomorkiWszystkie";
            // 
            // radioKomorkiPuste
            // 
            this.radioKomorkiPuste.Location = new System.Drawing.Point(0, 24);
            this.radioKomorkiPuste.Name = "radioKomorkiPuste";
            this.radioKomorkiPuste.TabIndex = 1;
            this.radioKomorkiPuste.Tag = "radioKomorkiPuste";
            this.radioKomorkiPuste.Text = "radioKomorkiPuste";
            // 
            // radioKomorkiWypelnione
            // 
            this.radioKomorkiWypelnione.Location = new System.Drawing.Point(0, 48);
            this.radioKomorkiWypelnione.Name = "radioKomorkiWypelnione";
            this.radioKomorkiWypelnione.TabIndex = 2;
            this.radioKomorkiWypelnione.Tag = "radioKomorkiWypelnione";
            this.radioKomorkiWypelnione.Text = "radioKomorkiWypelnione";
            // 
            // panelRodzaj
            // 
            this.panelRodzaj.Controls.Add(this.radioRodzajTekst);
            this.panelRodzaj.Controls.Add(this.radioRodzajWartosc);
            this.panelRodzaj.Location = new System.Drawing.Point(12, 248);
            this.panelRodzaj.Name = "panelRodzaj";
            this.panelRodzaj.Size = new System.Drawing.Size(438, 24);
            this.panelRodzaj.TabIndex = 6;
            this.panelRodzaj.Visible = false;
            // 
            // radioRodzajWartosc
            // 
            this.radioRodzajWartosc.Checked = true;
            this.radioRodzajWartosc.Location = new System.Drawing.Point(0, 0);
            this.radioRodzajWartosc.Name = "radioRodzajWartosc";
            this.radioRodzajWartosc.TabIndex = 0;
            this.radioRodzajWartosc.TabStop = true;
            this.radioRodzajWartosc.Tag = "radioRodzajWartosc";
            this.radioRodzajWartosc.Text = "radioRodzajWartosc";
            this.radioRodzajWartosc.CheckedChanged += new System.EventHandler(this.radioRodzaj_CheckedChanged);
            // 
            // radioRodzajTekst
            // 
            this.radioRodzajTekst.Location = new System.Drawing.Point(200, 0);
            this.radioRodzajTekst.Name = "radioRodzajTekst";
            this.radioRodzajTekst.TabIndex = 1;
            this.radioRodzajTekst.Tag = "radioRodzajTekst";
            this.radioRodzajTekst.Text = "radioRodzajTekst";
            this.radioRodzajTekst.CheckedChanged += new System.EventHandler(this.radioRodzaj_CheckedChanged);
            // 
            // panelTekst
            // 
            this.panelTekst.Controls.Add(this.radioNumeracjaWiersze);
            this.panelTekst.Controls.Add(this.radioNumeracjaKomorki);
            this.panelTekst.Controls.Add(this.numericTekstStart);
            this.panelTekst.Controls.Add(this.labelTekstStart);
            this.panelTekst.Controls.Add(this.checkBoxTekstNumeracja);
            this.panelTekst.Controls.Add(this.textBoxTekst);
            this.panelTekst.Controls.Add(this.labelTekst);
            this.panelTekst.Location = new System.Drawing.Point(12, 280);
            this.panelTekst.Name = "panelTekst";
            this.panelTekst.Size = new System.Drawing.Size(438, 130);
            this.panelTekst.TabIndex = 7;
            this.panelTekst.Visible = false;
            // 
            // labelTekst
            // 
            this.labelTekst.Location = new System.Drawing.Point(0, 3);
            this.labelTekst.Name = "labelTekst";
            this.labelTekst.Size = new System.Drawing.Size(120, 20);
            this.labelTekst.TabIndex = 0;
            this.labelTekst.Tag = "labelTekst";
            this.labelTekst.Text = "labelTekst";
            // 
            // textBoxTekst
            // 
            this.textBoxTekst.Location = new System.Drawing.Point(128, 0);
            this.textBoxTekst.Name = "textBoxTekst";
            this.textBoxTekst.Size = new System.Drawing.Size(310, 20);
            this.textBoxTekst.TabIndex = 1;
            // 
            // checkBoxTekstNumeracja
            // 
            this.checkBoxTekstNumeracja.Location = new System.Drawing.Point(0, 32);
            this.checkBoxTekstNumeracja.Name = "checkBoxTekstNumeracja";
            this.checkBoxTekstNumeracja.TabIndex = 2;
            this.checkBoxTekstNumeracja.Tag = "checkBoxTekstNumeracja";
            this.checkBoxTekstNumeracja.Text = "checkBoxTekstNumeracja";
            this.checkBoxTekstNumeracja.CheckedChanged += new System.EventHandler(this.checkBoxNumeracja_CheckedChanged);
            // 
            // labelTekstStart
            // 
            this.labelTekstStart.Location = new System.Drawing.Point(16, 59);
            this.labelTekstStart.Name = "labelTekstStart";
            this.labelTekstStart.Size = new System.Drawing.Size(104, 20);
            this.labelTekstStart.TabIndex = 3;
            this.labelTekstStart.Tag = "labelTekstStart";
            this.labelTekstStart.Text = "labelTekstStart";
            // 
            // numericTekstStart
            // 
            this.numericTekstStart.Location = new System.Drawing.Point(128, 56);
            this.numericTekstStart.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericTekstStart.Name = "numericTekstStart";
            this.numericTekstStart.Size = new System.Drawing.Size(90, 20);
            this.numericTekstStart.TabIndex = 4;
            this.numericTekstStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioNumeracjaKomorki
            // 
            this.radioNumeracjaKomorki.Checked = true;
            this.radioNumeracjaKomorki.Location = new System.Drawing.Point(16, 84);
            this.radioNumeracjaKomorki.Name = "radioNumeracjaKomorki";
            this.radioNumeracjaKomorki.TabIndex = 5;
            this.radioNumeracjaKomorki.TabStop = true;
            this.radioNumeracjaKomorki.Tag = "radioNumeracjaKomorki";
            this.radioNumeracjaKomorki.Text = "radioNumeracjaKomorki";
            // 
            // radioNumeracjaWiersze
            // 
            this.radioNumeracjaWiersze.Location = new System.Drawing.Point(16, 106);
            this.radioNumeracjaWiersze.Name = "radioNumeracjaWiersze";
            this.radioNumeracjaWiersze.TabIndex = 6;
            this.radioNumeracjaWiersze.Tag = "radioNumeracjaWiersze";
            this.radioNumeracjaWiersze.Text = "radioNumeracjaWiersze";
            // 
            // panelWartosc
            // 
            this.panelWartosc.Controls.Add(this.comboBoxJednostkaDelta);
            this.panelWartosc.Controls.Add(this.numericDelta);
            this.panelWartosc.Controls.Add(this.checkBoxDelta);
            this.panelWartosc.Controls.Add(this.labelJednostka);
            this.panelWartosc.Controls.Add(this.numericWartosc);
            this.panelWartosc.Controls.Add(this.labelWartosc);
            this.panelWartosc.Location = new System.Drawing.Point(12, 280);
            this.panelWartosc.Name = "panelWartosc";
            this.panelWartosc.Size = new System.Drawing.Size(438, 130);
            this.panelWartosc.TabIndex = 8;
            this.panelWartosc.Visible = false;
            // 
            // labelWartosc
            // 
            this.labelWartosc.Location = new System.Drawing.Point(0, 3);
            this.labelWartosc.Name = "labelWartosc";
            this.labelWartosc.Size = new System.Drawing.Size(120, 20);
            this.labelWartosc.TabIndex = 0;
            this.labelWartosc.Tag = "labelWartosc";
            this.labelWartosc.Text = "labelWartosc";
            // 
            // numericWartosc
            // 
            this.numericWartosc.DecimalPlaces = 3;
            this.numericWartosc.Location = new System.Drawing.Point(128, 0);
            this.numericWartosc.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericWartosc.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericWartosc.Name = "numericWartosc";
            this.numericWartosc.Size = new System.Drawing.Size(120, 20);
            this.numericWartosc.TabIndex = 1;
            // 
            // labelJednostka
            // 
            this.labelJednostka.Location = new System.Drawing.Point(256, 3);
            this.labelJednostka.Name = "labelJednostka";
            this.labelJednostka.Size = new System.Drawing.Size(80, 20);
            this.labelJednostka.TabIndex = 2;
            // 
            // checkBoxDelta
            // 
            this.checkBoxDelta.Location = new System.Drawing.Point(0, 34);
            this.checkBoxDelta.Name = "checkBoxDelta";
            this.checkBoxDelta.TabIndex = 3;
            this.checkBoxDelta.Tag = "checkBoxDelta";
            this.checkBoxDelta.Text = "checkBoxDelta";
            this.checkBoxDelta.CheckedChanged += new System.EventHandler(this.checkBoxDelta_CheckedChanged);
            // 
            // numericDelta
            // 
            this.numericDelta.DecimalPlaces = 3;
            this.numericDelta.Enabled = false;
            this.numericDelta.Location = new System.Drawing.Point(128, 32);
            this.numericDelta.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericDelta.Name = "numericDelta";
            this.numericDelta.Size = new System.Drawing.Size(120, 20);
            this.numericDelta.TabIndex = 4;
            // 
            // comboBoxJednostkaDelta
            // 
            this.comboBoxJednostkaDelta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJednostkaDelta.Enabled = false;
            this.comboBoxJednostkaDelta.Location = new System.Drawing.Point(256, 32);
            this.comboBoxJednostkaDelta.Name = "comboBoxJednostkaDelta";
            this.comboBoxJednostkaDelta.Size = new System.Drawing.Size(110, 21);
            this.comboBoxJednostkaDelta.TabIndex = 5;
            // 
            // panelPunkty
            // 
            this.panelPunkty.Controls.Add(this.numericPunktStart);
            this.panelPunkty.Controls.Add(this.labelPunktStart);
            this.panelPunkty.Controls.Add(this.checkBoxPunktNumeracja);
            this.panelPunkty.Controls.Add(this.textBoxPunkt);
            this.panelPunkty.Controls.Add(this.labelPunkt);
            this.panelPunkty.Location = new System.Drawing.Point(12, 280);
            this.panelPunkty.Name = "panelPunkty";
            this.panelPunkty.Size = new System.Drawing.Size(438, 130);
            this.panelPunkty.TabIndex = 9;
            this.panelPunkty.Visible = false;
            // 
            // labelPunkt
            // 
            this.labelPunkt.Location = new System.Drawing.Point(0, 3);
            this.labelPunkt.Name = "labelPunkt";
            this.labelPunkt.Size = new System.Drawing.Size(120, 20);
            this.labelPunkt.TabIndex = 0;
            this.labelPunkt.Tag = "labelPunkt";
            this.labelPunkt.Text = "labelPunkt";
            // 
            // textBoxPunkt
            // 
            this.textBoxPunkt.Location = new System.Drawing.Point(128, 0);
            this.textBoxPunkt.Name = "textBoxPunkt";
            this.textBoxPunkt.Size = new System.Drawing.Size(310, 20);
            this.textBoxPunkt.TabIndex = 1;
            // 
            // checkBoxPunktNumeracja
            // 
            this.checkBoxPunktNumeracja.Location = new System.Drawing.Point(0, 32);
            this.checkBoxPunktNumeracja.Name = "checkBoxPunktNumeracja";
            this.checkBoxPunktNumeracja.TabIndex = 2;
            this.checkBoxPunktNumeracja.Tag = "checkBoxPunktNumeracja";
            this.checkBoxPunktNumeracja.Text = "checkBoxPunktNumeracja";
            this.checkBoxPunktNumeracja.CheckedChanged += new System.EventHandler(this.checkBoxNumeracja_CheckedChanged);
            // 
            // labelPunktStart
            // 
            this.labelPunktStart.Location = new System.Drawing.Point(16, 59);
            this.labelPunktStart.Name = "labelPunktStart";
            this.labelPunktStart.Size = new System.Drawing.Size(104, 20);
            this.labelPunktStart.TabIndex = 3;
            this.labelPunktStart.Tag = "labelPunktStart";
            this.labelPunktStart.Text = "labelPunktStart";
            // 
            // numericPunktStart
            // 
            this.numericPunktStart.Location = new System.Drawing.Point(128, 56);
            this.numericPunktStart.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericPunktStart.Name = "numericPunktStart";
            this.numericPunktStart.Size = new System.Drawing.Size(90, 20);
            this.numericPunktStart.TabIndex = 4;
            this.numericPunktStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panelLista
            // 
            this.panelLista.Controls.Add(this.comboBoxLista);
            this.panelLista.Controls.Add(this.labelLista);
            this.panelLista.Location = new System.Drawing.Point(12, 280);
            this.panelLista.Name = "panelLista";
            this.panelLista.Size = new System.Drawing.Size(438, 130);
            this.panelLista.TabIndex = 10;
            this.panelLista.Visible = false;
            // 
            // labelLista
            // 
            this.labelLista.Location = new System.Drawing.Point(0, 3);
            this.labelLista.Name = "labelLista";
            this.labelLista.Size = new System.Drawing.Size(120, 20);
            this.labelLista.TabIndex = 0;
            this.labelLista.Tag = "labelLista";
            this.labelLista.Text = "labelLista";
            // 
            // comboBoxLista
            // 
            this.comboBoxLista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLista.Location = new System.Drawing.Point(128, 0);
            this.comboBoxLista.Name = "comboBoxLista";
            this.comboBoxLista.Size = new System.Drawing.Size(310, 21);
            this.comboBoxLista.TabIndex = 1;
            // 
            // panelBezpiecznik
            // 
            this.panelBezpiecznik.Controls.Add(this.buttonWybierzBezpiecznik);
            this.panelBezpiecznik.Controls.Add(this.labelWybranyBezpiecznik);
            this.panelBezpiecznik.Controls.Add(this.labelBezpiecznik);
            this.panelBezpiecznik.Location = new System.Drawing.Point(12, 280);
            this.panelBezpiecznik.Name = "panelBezpiecznik";
            this.panelBezpiecznik.Size = new System.Drawing.Size(438, 130);
            this.panelBezpiecznik.TabIndex = 11;
            this.panelBezpiecznik.Visible = false;
            // 
            // labelBezpiecznik
            // 
            this.labelBezpiecznik.Location = new System.Drawing.Point(0, 3);
            this.labelBezpiecznik.Name = "labelBezpiecznik";
            this.labelBezpiecznik.Size = new System.Drawing.Size(120, 20);
            this.labelBezpiecznik.TabIndex = 0;
            this.labelBezpiecznik.Tag = "labelBezpiecznik";
            this.labelBezpiecznik.Text = "labelBezpiecznik";
            // 
            // labelWybranyBezpiecznik
            // 
            this.labelWybranyBezpiecznik.Location = new System.Drawing.Point(128, 3);
            this.labelWybranyBezpiecznik.Name = "labelWybranyBezpiecznik";
            this.labelWybranyBezpiecznik.Size = new System.Drawing.Size(310, 20);
            this.labelWybranyBezpiecznik.TabIndex = 1;
            // 
            // buttonWybierzBezpiecznik
            // 
            this.buttonWybierzBezpiecznik.Location = new System.Drawing.Point(128, 30);
            this.buttonWybierzBezpiecznik.Name = "buttonWybierzBezpiecznik";
            this.buttonWybierzBezpiecznik.Size = new System.Drawing.Size(150, 25);
            this.buttonWybierzBezpiecznik.TabIndex = 2;
            this.buttonWybierzBezpiecznik.Tag = "buttonWybierzBezpiecznik";
            this.buttonWybierzBezpiecznik.Text = "buttonWybierzBezpiecznik";
            this.buttonWybierzBezpiecznik.Click += new System.EventHandler(this.buttonWybierzBezpiecznik_Click);
            // 
            // frmAutoWypelnienie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 535);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.KryptonRibbon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoWypelnienie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmAutoWypelnienie";
            this.Shown += new System.EventHandler(this.frmAutoWypelnienie_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.KryptonRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTekstStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPunktStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxJednostkaDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon KryptonRibbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKolumna;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwaKolumny;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWiersze;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelWiersze;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioZaznaczone;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioDoTytulu;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioWszystkieWiersze;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKomorki;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelKomorki;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioKomorkiWszystkie;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioKomorkiPuste;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioKomorkiWypelnione;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelRodzaj;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioRodzajWartosc;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioRodzajTekst;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelTekst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTekst;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTekst;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxTekstNumeracja;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTekstStart;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericTekstStart;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioNumeracjaKomorki;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioNumeracjaWiersze;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelWartosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWartosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericWartosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelJednostka;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxJednostkaDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelPunkty;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPunktNumeracja;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPunktStart;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericPunktStart;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelLista;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLista;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxLista;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelBezpiecznik;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelBezpiecznik;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWybranyBezpiecznik;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonWybierzBezpiecznik;
    }
}
