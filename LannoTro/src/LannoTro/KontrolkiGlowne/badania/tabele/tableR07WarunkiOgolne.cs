/*
 * A user control for editing two values, TAB_Ta and TAB_Un, each in a text box under a label whose
 * Tag holds a cloned ColumnSetup. PrepareLabelParameter must run first: it stores those
 * ColumnSetup copies and fills the boxes from saved user settings, and GetValue, GetValueAsString
 * and SetValue all cast the labels' Tag to ColumnSetup. SetValue loads a grid row into the boxes.
 * Typing in textBoxTa or loading a row enables buttonOk. buttonOk checks both boxes before
 * updating the protocol, and SaveUserValue writes the numbers back to the user settings.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    public partial class tableR07WarunkiOgolne : warunkiOgolne
    {
        public tableR07WarunkiOgolne()
        {
            InitializeComponent();
            // Runs only when designTime is false; it loads translated texts through
            // Program.interfaceLang and registers buttonOk as the base class's acceptButton.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                acceptButton = buttonOk;
            }
        }
        /// <summary>
        /// Each key is optional; a missing key leaves that label's Tag, text and box unchanged. The
        /// label text replaces the %1% placeholder with the column's unit.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ta"))
            {
                labelTa.Tag = kolekcjaKolumns["TAB_Ta"].Clone();
                labelTa.Text = Program.interfaceLang.ReadString("tableR07WarunkiOgolne", labelTa.Name, labelTa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ta"].getUnit);
                decimal ta = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.ta, 0.5M);
                // The stored value is converted from EnumPrefix.NaN to the column's prefix for
                // display. SaveUserValue applies the reverse conversion.
                textBoxTa.Text = KrookooUnit.ConvertFromTo(ta, EnumPrefix.NaN, ((ColumnSetup)labelTa.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Un"))
            {
                labelUn.Tag = kolekcjaKolumns["TAB_Un"].Clone();
                labelUn.Text = Program.interfaceLang.ReadString("tableR07WarunkiOgolne", labelUn.Name, labelUn.Name).Replace("%1%", kolekcjaKolumns["TAB_Un"].getUnit);
                decimal ta = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Un, 220M);
                textBoxUn.Text = KrookooUnit.ConvertFromTo(ta, EnumPrefix.NaN, ((ColumnSetup)labelUn.Tag).prefix).ToString();
            }
        }
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> wynik = new Dictionary<string, object>();
            decimal d;
            // Appending the unit text makes ParseToDefaultUnit read the box in the column's unit.
            // d is reused, and each call overwrites it before its Add.
            KrookooUnit.ParseToDefaultUnit(textBoxTa.Text + ((ColumnSetup)labelTa.Tag).getUnit, out d);
            wynik.Add("TAB_Ta", d);
            KrookooUnit.ParseToDefaultUnit(textBoxUn.Text + ((ColumnSetup)labelUn.Tag).getUnit, out d);
            wynik.Add("TAB_Un", d);
            return wynik;
        }
        internal override string GetValueAsString()
        {
            string wynik = "";
            // Each pair is written as "shortValue = text unit" and ends with ", ", including the
            // last pair.
            wynik += ((ColumnSetup)labelTa.Tag).shortValue + " = " + textBoxTa.Text + " " + ((ColumnSetup)labelTa.Tag).getUnit + ", ";
            wynik += ((ColumnSetup)labelUn.Tag).shortValue + " = " + textBoxUn.Text + " " + ((ColumnSetup)labelUn.Tag).getUnit + ", ";
            return wynik;
        }
        internal override void SetValue(DataGridViewRow wiersz)
        {
            // Only decimal cells are copied, so a null or DBNull cell leaves the box as it was.
            // The column's round setting is passed to the conversion.
            if (wiersz.Cells["TAB_Ta"].Value is decimal)
                textBoxTa.Text = KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ta"].Value, EnumPrefix.NaN, ((ColumnSetup)labelTa.Tag).prefix, ((ColumnSetup)labelTa.Tag).round).ToString();
            if (wiersz.Cells["TAB_Un"].Value is decimal)
                textBoxUn.Text = KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Un"].Value, EnumPrefix.NaN, ((ColumnSetup)labelUn.Tag).prefix, ((ColumnSetup)labelUn.Tag).round).ToString();
            // Enables OK after a row is loaded, even when neither cell held a decimal.
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the raw cell values with no prefix conversion; they may be null or DBNull.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>() {
                { "TAB_Ta", wiersz.Cells["TAB_Ta"].Value },
                { "TAB_Un",  wiersz.Cells["TAB_Un"].Value }
            };
        }

        /// <summary>
        /// Only textBoxTa has this handler, so typing in textBoxUn alone does not enable OK.
        /// </summary>
        private void textBoxTa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null) acceptButton.Enabled = true;
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The || short-circuits, so textBoxUn is not checked when textBoxTa fails.
            if (!CzyLiczba(textBoxTa, labelTa) || !CzyLiczba(textBoxUn, labelUn)) return;
            UpdateValueInProtocol();
        }
        /// <summary>
        /// The prefix comes from the owner grid's column Tag, not from the label. A box that fails
        /// decimal.TryParse is skipped, which leaves its stored setting untouched.
        /// </summary>
        protected override void SaveUserValue()
        {
            decimal d;
            if (decimal.TryParse(textBoxTa.Text, out d))
            {
                d=KrookooUnit.ConvertFromTo(d, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ta"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.ta, d);
            }
            if (decimal.TryParse(textBoxUn.Text, out d))
            {
                d = KrookooUnit.ConvertFromTo(d, ((ColumnSetup)owner.dataGridView.Columns["TAB_Un"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Un, d);
            }
        }
        /// <summary>
        /// These keys match the ones used by GetValue and ParseDefaultValueFromRow.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Ta", "TAB_Un" };
        }
    }
}
