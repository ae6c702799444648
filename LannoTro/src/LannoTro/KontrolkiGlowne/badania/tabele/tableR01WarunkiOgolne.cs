/*
 * Shows and edits the TAB_Ra and TAB_Kp values of table R01 through two text boxes and an OK
 * button. PrepareLabelParameter must run first: it puts each column's ColumnSetup into its label's
 * Tag, and the other methods read prefix, unit and rounding from there. Values are kept in the
 * base unit, converted to the column prefix for display, and parsed back by GetValue. Typing
 * enables OK, whose click checks both boxes before calling UpdateValueInProtocol.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    public partial class tableR01WarunkiOgolne : warunkiOgolne
    {
        public tableR01WarunkiOgolne()
        {
            InitializeComponent();

            // Skipped in the designer; only at run time are language texts loaded and the accept
            // button set up.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);

                acceptButton = buttonOk;
                if (acceptButton != null)
                    acceptButton.Enabled = false; //na początke ustawiam przycisk jako disabled
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, LannoTro.DastawcyDanych.Protocol.ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // Only the Ra label has its %1% placeholder replaced by the column unit; the Kp
                // label text is used as read.
                labelRa.Text = Program.interfaceLang.ReadString("tableR01WarunkiOgolne", labelRa.Name, labelRa.Name).Replace(@"%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
                // The stored constant is in the base unit (prefix NaN), defaulting to 0.5, and is
                // shown converted to the column's prefix; Kp below does the same with a default of
                // 1.0.
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR01, userProgramSettingClass.ConstansValue.Ra, (decimal)0.5);
                textBoxRa.Text = KrookooUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Kp"))
            {
                labelKp.Tag = kolekcjaKolumns["TAB_Kp"].Clone();
                labelKp.Text = Program.interfaceLang.ReadString("tableR01WarunkiOgolne", labelKp.Name, labelKp.Name);
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR01, userProgramSettingClass.ConstansValue.Kp, (decimal)1.0);
                textBoxKp.Text = KrookooUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelKp.Tag).prefix).ToString();
            }
        }
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> kolekcja = new Dictionary<string, object>();
            // Text, prefix and unit are joined into one string, so ParseToDefaultUnit returns the
            // value in the base unit, undoing the display conversion; its return value is ignored.
            decimal value; KrookooUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).prefix.ToString() + ((ColumnSetup)labelRa.Tag).unit.ToString(), out value);
            kolekcja.Add("TAB_Ra", value);
            KrookooUnit.ParseToDefaultUnit(textBoxKp.Text + ((ColumnSetup)labelKp.Tag).prefix.ToString() + ((ColumnSetup)labelKp.Tag).unit.ToString(), out value);
            kolekcja.Add("TAB_Kp", value);

            return kolekcja;
        }
        internal override string GetValueAsString()
        {
            string ret = "";
            // Each entry ends with a comma and space, so the result has a trailing separator.
            ret += ((ColumnSetup)labelRa.Tag).shortValue + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";
            ret += ((ColumnSetup)labelKp.Tag).shortValue + " = " + textBoxKp.Text + " " + ((ColumnSetup)labelKp.Tag).getUnit + ", ";
            return ret;
        }
        internal override void SetValue(DataGridViewRow wiersz)
        {
            try
            {
                // Ra is converted from the base unit with the column's rounding, while Kp is shown
                // exactly as stored in the cell.
                textBoxRa.Text = KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round).ToString();
                textBoxKp.Text = wiersz.Cells["TAB_Kp"].Value.ToString();

                // Reached only when both cells were read; any exception (missing cell, null value,
                // non-decimal Ra) is swallowed and leaves the button as it was.
                if (acceptButton != null)
                    acceptButton.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>() { { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value }, { "TAB_Kp", wiersz.Cells["TAB_Kp"].Value } };
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The || short-circuits, so Kp is not checked when Ra fails.
            if (!CzyLiczba(textBoxRa, labelRa) || !CzyLiczba(textBoxKp, labelKp)) return;
            UpdateValueInProtocol();
        }

        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>()
            {
                @"TAB_Ra",
	            @"TAB_Kp"
            };
        }
    }
}
