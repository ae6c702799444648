using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlvaDor.KontrolkiGlowne.definitinControl;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne
{
    /// <summary>
    /// The definition of the protocol: its number, the fields of the title page and of the
    /// protocol data, and its persons, which are the protocol's global signatures. The edits stay
    /// in the boxes until ZapiszDane writes them back, which also happens when the panel is closed.
    /// </summary>
    class controlDefinicje : childUserControl
    {
        private KryptonPanel panel;
        private TableLayoutPanel tabela;
        private KryptonLabel labelNumberTitle;
        private KryptonLabel labelNumerProtokolu;
        private MaskedTextBox maskedTextBoxNumerProtokolu;
        private KryptonCheckBox checkBoxManualNumber;
        private KryptonLabel labelTitlePage;
        private KryptonLabel labelGlobalData;

        /// <summary>
        /// The persons: the global signatures (-1, "Global") that the printed tables and the
        /// attachments without signatures of their own use.
        /// </summary>
        private controlSignatures podpisy;

        /// <summary>
        /// The box of each title-page and protocol-data field.
        /// </summary>
        private readonly Dictionary<ProtocolClassMainSettings.KeyEnum, KryptonTextBox> pola = new Dictionary<ProtocolClassMainSettings.KeyEnum, KryptonTextBox>();

        /// <summary>
        /// The mask of the generated number, stored in the protocol; the box uses it unless the
        /// number is entered by hand.
        /// </summary>
        private string maskaNumeru = "";

        /// <summary>
        /// True while LoadData fills the boxes, so the check box does not reset the number then.
        /// </summary>
        private bool ladowanie;

        public controlDefinicje()
        {
            InitializeComponent();
            _treeID = -1;
            _TableTyp = TableAndElements.DEFINITION;
            ReloadLang();
            LoadData();
        }

        /// <summary>
        /// Reads the number and all fields from the protocol into the boxes. manualProtocolNumber
        /// holds bool.TrueString when the number was entered by hand.
        /// </summary>
        public override void LoadData()
        {
            ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
            ladowanie = true;
            maskaNumeru = dane.NumerProtokoluMaska;
            checkBoxManualNumber.Checked = dane.manualProtocolNumber == bool.TrueString;
            UstawMaskeNumeru();
            maskedTextBoxNumerProtokolu.Text = dane.NumerProtokoluValue;
            foreach (KeyValuePair<ProtocolClassMainSettings.KeyEnum, KryptonTextBox> pole in pola)
            {
                pole.Value.Text = dane.Get(pole.Key, "");
            }
            podpisy.Fill(-1, "Global");
            ladowanie = false;
        }

        /// <summary>
        /// The persons panel reads its own texts.
        /// </summary>
        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name, new List<string> { podpisy.Name });
            Program.interfaceLang.WczytajAutoDlaKontenera(podpisy.Controls, false, "controlSignatures");
        }

        internal override void RefreshAfterUndo()
        {
            LoadData();
        }

        /// <summary>
        /// Writes the values that differ from the protocol's, after one undo point; when nothing
        /// differs nothing is written, so the protocol is not marked modified.
        /// </summary>
        internal void ZapiszDane()
        {
            ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
            bool zmiana = false;
            if (checkBoxManualNumber.Checked != (dane.manualProtocolNumber == bool.TrueString))
            {
                NowyPunktCofania(ref zmiana);
                dane.manualProtocolNumber = checkBoxManualNumber.Checked.ToString();
            }
            if (maskedTextBoxNumerProtokolu.Text != dane.NumerProtokoluValue)
            {
                NowyPunktCofania(ref zmiana);
                dane.NumerProtokoluValue = maskedTextBoxNumerProtokolu.Text;
            }
            foreach (KeyValuePair<ProtocolClassMainSettings.KeyEnum, KryptonTextBox> pole in pola)
            {
                if (pole.Value.Text != dane.Get(pole.Key, ""))
                {
                    NowyPunktCofania(ref zmiana);
                    dane.Set(pole.Key, pole.Value.Text);
                }
            }
            if (podpisy.isModified)
            {
                NowyPunktCofania(ref zmiana);
                podpisy.Save(-1, "Global");
                podpisy.isModified = false;
                Program.protokol.isModified = true;
            }
        }

        /// <summary>
        /// Sets the undo point before the first value is written.
        /// </summary>
        private static void NowyPunktCofania(ref bool ustawiony)
        {
            if (!ustawiony)
            {
                Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "editDefinition", "editDefinition"));
                ustawiony = true;
            }
        }

        /// <summary>
        /// The edits are written before the panel goes, so moving to another node keeps them.
        /// </summary>
        public override void Zamknij()
        {
            ZapiszDane();
            base.Zamknij();
        }

        /// <summary>
        /// A number entered by hand is free text; otherwise the stored mask lets only the digits of
        /// the number be changed.
        /// </summary>
        private void UstawMaskeNumeru()
        {
            maskedTextBoxNumerProtokolu.Mask = checkBoxManualNumber.Checked ? "" : maskaNumeru;
        }

        /// <summary>
        /// Switching between a generated and a hand-entered number keeps the text the box can take.
        /// </summary>
        private void checkBoxManualNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (ladowanie)
            {
                return;
            }
            string tekst = maskedTextBoxNumerProtokolu.Text;
            UstawMaskeNumeru();
            maskedTextBoxNumerProtokolu.Text = tekst;
        }

        /// <summary>
        /// Adds a row to the table and returns its index.
        /// </summary>
        private int NowyWiersz()
        {
            tabela.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            return tabela.RowCount++;
        }

        /// <summary>
        /// A bold heading across the table.
        /// </summary>
        private void DodajNaglowek(KryptonLabel label, string nazwa)
        {
            label.LabelStyle = LabelStyle.BoldControl;
            label.Margin = new Padding(3, 12, 3, 3);
            label.Name = nazwa;
            label.Text = nazwa;
            int wiersz = NowyWiersz();
            tabela.Controls.Add(label, 0, wiersz);
            tabela.SetColumnSpan(label, 3);
        }

        /// <summary>
        /// A labelled box for one field; the label is named "label" + nazwa and the box
        /// "textBox" + nazwa.
        /// </summary>
        private void DodajPole(ProtocolClassMainSettings.KeyEnum klucz, string nazwa, bool wielowierszowe)
        {
            KryptonLabel label = new KryptonLabel();
            label.Anchor = wielowierszowe ? (AnchorStyles.Top | AnchorStyles.Left) : AnchorStyles.Left;
            label.Name = "label" + nazwa;
            label.Text = label.Name;
            KryptonTextBox pole = new KryptonTextBox();
            pole.Dock = DockStyle.Fill;
            pole.Name = "textBox" + nazwa;
            if (wielowierszowe)
            {
                pole.Multiline = true;
                pole.ScrollBars = ScrollBars.Vertical;
                pole.Height = 80;
            }
            int wiersz = NowyWiersz();
            tabela.Controls.Add(label, 0, wiersz);
            tabela.Controls.Add(pole, 1, wiersz);
            tabela.SetColumnSpan(pole, 2);
            pola.Add(klucz, pole);
        }

        /// <summary>
        /// The persons panel is wider than the table's columns, so it stands below the table
        /// instead of in it.
        /// </summary>
        private void tabela_SizeChanged(object sender, EventArgs e)
        {
            podpisy.Top = tabela.Bottom;
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.tabela = new TableLayoutPanel();
            this.labelNumberTitle = new KryptonLabel();
            this.labelNumerProtokolu = new KryptonLabel();
            this.maskedTextBoxNumerProtokolu = new MaskedTextBox();
            this.checkBoxManualNumber = new KryptonCheckBox();
            this.labelTitlePage = new KryptonLabel();
            this.labelGlobalData = new KryptonLabel();
            this.podpisy = new controlSignatures();
            this.panel.SuspendLayout();
            this.tabela.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.tabela);
            this.panel.Controls.Add(this.podpisy);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // tabela
            // 
            this.tabela.AutoSize = true;
            this.tabela.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tabela.ColumnCount = 3;
            this.tabela.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tabela.Location = new System.Drawing.Point(8, 0);
            this.tabela.Name = "tabela";
            this.tabela.RowCount = 0;
            this.tabela.SizeChanged += new EventHandler(this.tabela_SizeChanged);
            // 
            // the protocol number
            // 
            this.DodajNaglowek(this.labelNumberTitle, "labelNumberTitle");
            this.labelNumerProtokolu.Anchor = AnchorStyles.Left;
            this.labelNumerProtokolu.Name = "labelNumerProtokolu";
            this.labelNumerProtokolu.Text = "labelNumerProtokolu";
            this.maskedTextBoxNumerProtokolu.Dock = DockStyle.Fill;
            this.maskedTextBoxNumerProtokolu.InsertKeyMode = InsertKeyMode.Overwrite;
            this.maskedTextBoxNumerProtokolu.Name = "maskedTextBoxNumerProtokolu";
            this.checkBoxManualNumber.Anchor = AnchorStyles.Left;
            this.checkBoxManualNumber.Name = "checkBoxManualNumber";
            this.checkBoxManualNumber.Text = "checkBoxManualNumber";
            this.checkBoxManualNumber.CheckedChanged += new EventHandler(this.checkBoxManualNumber_CheckedChanged);
            int wiersz = this.NowyWiersz();
            this.tabela.Controls.Add(this.labelNumerProtokolu, 0, wiersz);
            this.tabela.Controls.Add(this.maskedTextBoxNumerProtokolu, 1, wiersz);
            this.tabela.Controls.Add(this.checkBoxManualNumber, 2, wiersz);
            // 
            // the title page
            // 
            this.DodajNaglowek(this.labelTitlePage, "labelTitlePage");
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxRegisterNumber, "RegisterNumber", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxDateIssued, "DateIssued", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxValidFrom, "ValidFrom", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxValidTo, "ValidTo", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxLegalAdres, "LegalAdres", true);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxPostalAdress, "PostalAdress", true);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_comboBoxPurposeOfTest, "PurposeOfTest", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxEnterprise, "Enterprise", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxCustomer, "Customer", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxNameOfElectrical, "NameOfElectrical", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxAddress, "Address", false);
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_endText, "EndText", true);
            // 
            // the protocol data
            // 
            this.DodajNaglowek(this.labelGlobalData, "labelGlobalData");
            this.DodajPole(ProtocolClassMainSettings.KeyEnum.GLOBAL_DATA_dateTimeProtocolDate, "ProtocolDate", false);
            // 
            // the persons
            // 
            this.podpisy.Location = new System.Drawing.Point(8, 0);
            this.podpisy.Name = "podpisy";
            // 
            // controlDefinicje
            // 
            this.Controls.Add(this.panel);
            this.Name = "controlDefinicje";
            this.Size = new System.Drawing.Size(700, 600);
            this.tabela.ResumeLayout(false);
            this.tabela.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
