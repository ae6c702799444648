/*
 * A general-conditions panel for table R08 with two numeric inputs, Ra and Uiso.
 * PrepareLabelParameter clones each column's ColumnSetup into the matching label's Tag and fills
 * the box from a stored user constant converted to that column's prefix. GetValue,
 * GetValueAsString and SetValue read prefix, unit, rounding and text back from those Tags, so
 * PrepareLabelParameter must run first. The OK button starts disabled; a key press or SetValue
 * enables it, and a click validates both boxes before calling UpdateValueInProtocol. SaveUserValue
 * writes edited numbers back as constants in the base unit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;


namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    public partial class tableR08WarunkiOgolne : warunkiOgolne
    {       
        public tableR08WarunkiOgolne() : base()
        {
            InitializeComponent();
            // Language loading and the Program statics are only touched at run time, not in the
            // designer.
            if (!designTime)
            {              
                tableLayoutPanel1.BackColor = BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);
                acceptButton = buttonOk;
                if(acceptButton != null) acceptButton.Enabled = false;                              
            }
        }

        internal override void PrepareLabelParameter(System.Collections.Generic.Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {            
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                // The label keeps its own copy of the column setup rather than the dictionary's
                // instance.
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = Program.interfaceLang.ReadString("tableR08WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // The constant is held in the base unit (EnumPrefix.NaN) and defaults to 1000000.
                // For a column whose prefix scales by a million, it would show as 1 before
                // rounding.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, 1000000);
                textBoxRa.Text = KrookooUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString(((ColumnSetup)labelRa.Tag).round);
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR08WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                // Same conversion as Ra, with a default of 500 when no constant is stored.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, 500);
                textBoxUiso.Text = KrookooUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString(((ColumnSetup)labelUiso.Tag).round);
            }

        }

        internal override System.Collections.Generic.Dictionary<string, object> GetValue()
        {
            var ret = new System.Collections.Generic.Dictionary<string, object>();

            decimal wart;
            // The column unit is appended so the parser returns the number in the base unit. The
            // return value is not checked, so wart is added as the out parameter leaves it.
            KrookooUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out wart);
            ret.Add("TAB_Ra", wart);
            KrookooUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out wart);
            ret.Add("TAB_Uiso", wart);
            return ret;
        }

        internal override string GetValueAsString()
        {
            string ret = "";

            // Each field is written as "text = value unit, ", and the last one also ends with the
            // separator.
            ret += ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";
            ret += ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";

            return ret;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            // Only decimal cells are shown. Any other cell value leaves the box as it is.
            if (wiersz.Cells["TAB_Ra"].Value is decimal)
                textBoxRa.Text = KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round);

            if (wiersz.Cells["TAB_Uiso"].Value is decimal)
                textBoxUiso.Text = KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Uiso"].Value, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round);

            if (acceptButton != null) acceptButton.Enabled = true;
        }

        internal override System.Collections.Generic.Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            var ret = new Dictionary<string, object>();

            // Raw cell values are passed through with no type check or unit conversion.
            ret.Add("TAB_Ra",  wiersz.Cells["TAB_Ra"].Value);
            ret.Add("TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value);

            return ret;
        }

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press in either box enables OK, without validating the text.
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Because of the short-circuit, Uiso is only checked when Ra passes. On failure the
            // method returns without updating the protocol.
            if (!CzyLiczba(textBoxRa, labelRa) || !CzyLiczba(textBoxUiso, labelUiso)) return;
            UpdateValueInProtocol();
        }

        protected override void SaveUserValue()
        {
            decimal tmpVar;
            // Text that is not a decimal is skipped, so the previous constant stays. The prefix
            // comes from the owner grid's column Tag, not the label's.
            if (decimal.TryParse(textBoxRa.Text, out tmpVar))
            {
                tmpVar = KrookooUnit.ConvertFromTo(tmpVar, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, tmpVar);
            }

            if (decimal.TryParse(textBoxUiso.Text, out tmpVar))
            {
                tmpVar = KrookooUnit.ConvertFromTo(tmpVar, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, tmpVar);
            }
        }

        internal static List<string> warunkiOgolneNazwy()
        {
            // These names match the keys used by GetValue and ParseDefaultValueFromRow.
            return new List<string>() { "TAB_Ra", "TAB_Uiso" };
        }
    }
}
