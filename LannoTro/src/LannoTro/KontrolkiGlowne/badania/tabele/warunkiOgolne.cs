using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Base of the general-conditions panels of the tables (R01, R03, R07, R08): values common to
    /// many rows, shown for the current row and written to the selected rows with OK. New rows of
    /// the table take them too.
    /// </summary>
    public class warunkiOgolne : UserControl
    {
        /// <summary>
        /// True while the panel is built by the forms designer.
        /// </summary>
        protected bool designTime;
        /// <summary>
        /// The panel's OK button; disabled until a value is typed or a row's values are shown.
        /// </summary>
        protected KryptonButton acceptButton;
        /// <summary>
        /// The table the panel belongs to.
        /// </summary>
        internal parentTableForm owner;

        public warunkiOgolne()
        {
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// Writes the panel's values to the selected rows of the owner table, keeps them as the
        /// user's defaults and disables OK again.
        /// </summary>
        protected void UpdateValueInProtocol()
        {
            owner.UpdateWarunkiOgolne(GetValue());
            SaveUserValue();
            acceptButton.Enabled = false;
        }

        /// <summary>
        /// Takes the setup of the panel's columns (unit, prefix, rounding) from the table.
        /// </summary>
        internal virtual void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
        }

        /// <summary>
        /// The panel's values by column, in the base unit.
        /// </summary>
        internal virtual Dictionary<string, object> GetValue()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// The values as text for the symbol column of a title row ("Ra = 0,5 Ω, ").
        /// </summary>
        internal virtual string GetValueAsString()
        {
            return "";
        }

        /// <summary>
        /// Shows the values of the row.
        /// </summary>
        internal virtual void SetValue(DataGridViewRow wiersz)
        {
        }

        /// <summary>
        /// The panel's columns as they are stored in the row.
        /// </summary>
        internal virtual Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Keeps the values as the user's defaults for new tables; nothing by default.
        /// </summary>
        protected virtual void SaveUserValue()
        {
        }

        /// <summary>
        /// True when the box reads as a number in the column's unit; else the user is told, the
        /// box gets the focus and false is returned.
        /// </summary>
        protected bool CzyLiczba(Control pole, Control etykieta)
        {
            ColumnSetup kolumna = (ColumnSetup)etykieta.Tag;
            decimal wartosc;
            if (KrookooUnit.ParseToDefaultUnit(pole.Text + kolumna.getUnit, out wartosc)) return true;
            KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("warunkiOgolne", "wrongValue", "wrongValue").Replace("%1%", kolumna.shortValue), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            pole.Focus();
            return false;
        }
    }
}
