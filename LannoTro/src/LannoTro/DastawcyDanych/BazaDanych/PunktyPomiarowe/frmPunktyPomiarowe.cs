using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Picker of measuring points for a table: one name for a number of rows, optionally numbered
    /// from a start number, or a group of names (a title row and a row for each name). The names
    /// and groups of the dictionary can be added and deleted here.
    /// </summary>
    internal partial class frmPunktyPomiarowe : KryptonForm
    {
        private classPunktyPomiarowe slownik;
        private classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr;
        private string obecnyTekst;
        private Action<int, bool> animacja;

        /// <summary>
        /// The choice, set when the user confirms.
        /// </summary>
        internal classPunktyPomiarowe.CallbackPunktyPomiarowe Wynik;

        internal frmPunktyPomiarowe()
        {
            InitializeComponent();
        }

        internal frmPunktyPomiarowe(classPunktyPomiarowe slownik, classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr, string currentText, Action<int, bool> animation, bool showStandardRows) : this()
        {
            this.slownik = slownik;
            this.filtr = filtr;
            obecnyTekst = currentText;
            animacja = animation;
            checkBoxStandardRow.Visible = showStandardRows;
            // With both kinds shown, the user says which kind a new name or group is.
            labelRodzaj.Visible = filtr == classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
            comboBoxRodzaj.Visible = labelRodzaj.Visible;
        }

        private void frmPunktyPomiarowe_Load(object sender, EventArgs e)
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            comboBoxRodzaj.Items.Add(Program.interfaceLang.ReadString(this.Name, "rodzajObwod", "Circuit"));
            comboBoxRodzaj.Items.Add(Program.interfaceLang.ReadString(this.Name, "rodzajPunktOdbiorczy", "Receiving point"));
            comboBoxRodzaj.SelectedIndex = 0;

            WczytajPunkty();
            WczytajGrupy();
            UstawObecnyTekst();
            UstawMetode(true);
            textBoxNazwaPunktu.Select();
        }

        /// <summary>
        /// A stored name equal to the cell's text, or to its text without a trailing number, is
        /// selected (the number becomes the start); any other text is offered as the name.
        /// </summary>
        private void UstawObecnyTekst()
        {
            string tekst = obecnyTekst == null ? "" : obecnyTekst.Trim();
            if (ZaznaczPunkt(tekst)) return;
            Match numer = Regex.Match(tekst, @"^(.*\S)\s+(\d+)$");
            if (numer.Success && ZaznaczPunkt(numer.Groups[1].Value))
            {
                int start;
                if (int.TryParse(numer.Groups[2].Value, out start) && start >= numericStart.Minimum && start <= numericStart.Maximum)
                {
                    checkBoxNumeruj.Checked = true;
                    numericStart.Value = start;
                }
                return;
            }
            listBoxPunkty.ClearSelected();
            textBoxNazwaPunktu.Text = tekst;
        }

        /// <summary>
        /// Position of the name in the list of names, -1 when it is not stored.
        /// </summary>
        private int IndeksPunktu(string nazwa)
        {
            for (int i = 0; i < listBoxPunkty.Items.Count; i++)
            {
                if (((DataRowView)listBoxPunkty.Items[i])["PUN_Nazwa"].ToString() == nazwa) return i;
            }
            return -1;
        }

        private bool ZaznaczPunkt(string nazwa)
        {
            int indeks = IndeksPunktu(nazwa);
            if (indeks > -1) listBoxPunkty.SelectedIndex = indeks;
            return indeks > -1;
        }

        private void WczytajPunkty()
        {
            listBoxPunkty.DataSource = slownik.DajPunkty(filtr);
            listBoxPunkty.DisplayMember = "PUN_Nazwa";
            listBoxPunkty.ValueMember = "PUNk_1_ID";
            listBoxPunkty.ClearSelected();
        }

        private void WczytajGrupy()
        {
            listBoxGrupy.DataSource = slownik.DajGrupy(filtr);
            listBoxGrupy.DisplayMember = "PUN_Nazwa";
            listBoxGrupy.ValueMember = "PUNk_1_ID";
            listBoxGrupy.ClearSelected();
        }

        /// <summary>
        /// The kind given to a new name or group: the filter's, or the chosen one under All.
        /// </summary>
        private classPunktyPomiarowe.enumFiltryPunktowPomirowych RodzajNowego
        {
            get
            {
                if (filtr != classPunktyPomiarowe.enumFiltryPunktowPomirowych.All) return filtr;
                return comboBoxRodzaj.SelectedIndex == 1 ? classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze : classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            }
        }

        /// <summary>
        /// The group's points as typed: one a line, blank lines left out.
        /// </summary>
        private List<string> ElementyGrupy
        {
            get
            {
                List<string> lista = new List<string>();
                foreach (string linia in textBoxElementy.Lines)
                {
                    if (linia.Trim().Length > 0) lista.Add(linia.Trim());
                }
                return lista;
            }
        }

        private bool MetodaGrupa
        {
            get { return radioButtonGrupa.Checked; }
        }

        /// <summary>
        /// Number of rows the choice fills.
        /// </summary>
        private int Ilosc
        {
            get { return MetodaGrupa ? ElementyGrupy.Count : (int)numericIlosc.Value; }
        }

        /// <summary>
        /// Switches between one name (punkt true) and a group; the radio buttons sit in two panels,
        /// so each unchecks the other here.
        /// </summary>
        private void UstawMetode(bool punkt)
        {
            radioButtonPunkt.Checked = punkt;
            radioButtonGrupa.Checked = !punkt;
            UstawPrzyciski();
        }

        /// <summary>
        /// Enables the controls of the chosen way and OK when it gives at least one point, and
        /// marks the cells to be filled in the table.
        /// </summary>
        private void UstawPrzyciski()
        {
            bool punkt = !MetodaGrupa;
            listBoxPunkty.Enabled = punkt;
            textBoxNazwaPunktu.Enabled = punkt;
            buttonDodajPunkt.Enabled = punkt && textBoxNazwaPunktu.Text.Trim().Length > 0 && IndeksPunktu(textBoxNazwaPunktu.Text.Trim()) < 0;
            buttonUsunPunkt.Enabled = punkt && listBoxPunkty.SelectedIndex > -1;
            numericIlosc.Enabled = punkt;
            checkBoxNumeruj.Enabled = punkt;
            numericStart.Enabled = punkt && checkBoxNumeruj.Checked;

            listBoxGrupy.Enabled = !punkt;
            textBoxNazwaGrupy.Enabled = !punkt;
            textBoxElementy.Enabled = !punkt;
            buttonDodajGrupe.Enabled = !punkt && textBoxNazwaGrupy.Text.Trim().Length > 0 && ElementyGrupy.Count > 0;
            buttonUsunGrupe.Enabled = !punkt && listBoxGrupy.SelectedIndex > -1;

            if (punkt)
            {
                buttonOK.Enabled = textBoxNazwaPunktu.Text.Trim().Length > 0;
            }
            else
            {
                buttonOK.Enabled = ElementyGrupy.Count > 0;
            }
            if (animacja != null)
            {
                animacja(Math.Max(1, Ilosc), checkBoxFillOnlyEmpty.Checked);
            }
        }

        private void radioButtonPunkt_Click(object sender, EventArgs e)
        {
            UstawMetode(true);
        }

        private void radioButtonGrupa_Click(object sender, EventArgs e)
        {
            UstawMetode(false);
        }

        private void listBoxPunkty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxPunkty.SelectedIndex > -1)
            {
                textBoxNazwaPunktu.Text = ((DataRowView)listBoxPunkty.SelectedItem)["PUN_Nazwa"].ToString();
            }
            UstawPrzyciski();
        }

        private void listBoxPunkty_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxPunkty.SelectedIndex > -1 && buttonOK.Enabled)
            {
                buttonOK_Click(sender, e);
            }
        }

        private void listBoxGrupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxGrupy.SelectedIndex > -1)
            {
                DataRow grupa = ((DataRowView)listBoxGrupy.SelectedItem).Row;
                textBoxNazwaGrupy.Text = grupa["PUN_Nazwa"].ToString();
                textBoxElementy.Lines = classPunktyPomiarowe.ElementyGrupy(grupa).ToArray();
            }
            UstawPrzyciski();
        }

        private void listBoxGrupy_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxGrupy.SelectedIndex > -1 && buttonOK.Enabled)
            {
                buttonOK_Click(sender, e);
            }
        }

        private void kontrolka_Changed(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        /// <summary>
        /// Stores the typed name in the dictionary and selects it.
        /// </summary>
        private void buttonDodajPunkt_Click(object sender, EventArgs e)
        {
            string nazwa = textBoxNazwaPunktu.Text.Trim();
            slownik.DodajPunkt(nazwa, RodzajNowego);
            WczytajPunkty();
            ZaznaczPunkt(nazwa);
            UstawPrzyciski();
        }

        private void buttonUsunPunkt_Click(object sender, EventArgs e)
        {
            slownik.Usun(Convert.ToInt64(listBoxPunkty.SelectedValue));
            WczytajPunkty();
            UstawPrzyciski();
        }

        /// <summary>
        /// Stores the typed group in the dictionary and selects it; a stored group of the same
        /// name is replaced.
        /// </summary>
        private void buttonDodajGrupe_Click(object sender, EventArgs e)
        {
            string nazwa = textBoxNazwaGrupy.Text.Trim();
            foreach (DataRowView grupa in listBoxGrupy.Items)
            {
                if (grupa["PUN_Nazwa"].ToString() == nazwa) slownik.Usun(Convert.ToInt64(grupa["PUNk_1_ID"]));
            }
            long id = slownik.DodajGrupe(nazwa, RodzajNowego, ElementyGrupy);
            WczytajGrupy();
            listBoxGrupy.SelectedValue = id;
            UstawPrzyciski();
        }

        private void buttonUsunGrupe_Click(object sender, EventArgs e)
        {
            slownik.Usun(Convert.ToInt64(listBoxGrupy.SelectedValue));
            WczytajGrupy();
            UstawPrzyciski();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Wynik = new classPunktyPomiarowe.CallbackPunktyPomiarowe();
            if (MetodaGrupa)
            {
                Wynik.metodSelect = 2;
                Wynik.groupName = textBoxNazwaGrupy.Text.Trim();
                Wynik.groupElements = ElementyGrupy;
            }
            else
            {
                Wynik.metodSelect = 1;
                Wynik.punktName = textBoxNazwaPunktu.Text.Trim();
                Wynik.numericStart = checkBoxNumeruj.Checked ? (int)numericStart.Value : 0;
            }
            Wynik.count = Ilosc;
            Wynik.addAsNewRow = checkBoxAddAsNewRow.Checked;
            Wynik.fillOnlyEmpty = checkBoxFillOnlyEmpty.Checked;
            Wynik.createStandardRow = checkBoxStandardRow.Visible && checkBoxStandardRow.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
