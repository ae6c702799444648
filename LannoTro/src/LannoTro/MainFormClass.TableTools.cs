namespace LannoTro
{
    using ComponentFactory.Krypton.Toolkit;
    using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
    using LannoTro.KontrolkiGlowne;
    using LannoTro.KontrolkiGlowne.badania;
    using LannoTro.KontrolkiGlowne.badania.tabele;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The ribbon's table tools: they act on the table whose page is selected in the tested-object
    /// panel, and do nothing while no table is shown.
    /// </summary>
    public partial class MainFormClass
    {
        /// <summary>
        /// The table shown in the tested-object panel; null when another panel or no table is shown.
        /// </summary>
        private parentTableForm AktywnaTabela
        {
            get
            {
                mainObiectBadania panel = kontrolkaChild.oknoDziecka as mainObiectBadania;
                return panel == null ? null : panel.AktywnaTabela;
            }
        }

        /// <summary>
        /// Shows the stored auto finger and auto symbol switches in their menus.
        /// </summary>
        private void LoadTableToolsState()
        {
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            this.contextMenuCheckButtonAutoFinger.Checked = ustawienia.autoFinger.enable;
            this.contextMenuAutofingerOnlyEmpty.Checked = ustawienia.autoFinger.goToOnlyEmpty;
            this.contextMenuAutoFingerAutoEdit.Checked = ustawienia.autoFinger.autoEdit;
            this.autoSymbolCheckBox.Checked = this.itemCheckButtonAutoSymbolEnable.Checked = ustawienia.GetValue(userProgramSettingClass.settingElement.autoSymbolEnable, true);
        }

        /// <summary>
        /// Duplicates the selected rows once, after them (as new rows, or over the rows below).
        /// </summary>
        internal void doubleRow_Click(object sender, EventArgs e)
        {
            this.Powiel(1, false);
        }

        /// <summary>
        /// Duplicates the selected rows as many times as the user gives, after them.
        /// </summary>
        internal void doubleMany_Click(object sender, EventArgs e)
        {
            this.Powiel(this.PodajIlosc(), false);
        }

        /// <summary>
        /// Duplicates the selected rows once, at the end of the table.
        /// </summary>
        internal void doubleToEnd_Click(object sender, EventArgs e)
        {
            this.Powiel(1, true);
        }

        /// <summary>
        /// Duplicates the selected rows as many times as the user gives, at the end of the table.
        /// </summary>
        internal void doubleManyOnEnd_Click(object sender, EventArgs e)
        {
            this.Powiel(this.PodajIlosc(), true);
        }

        /// <summary>
        /// Runs DoubleRow on the shown table with the two options of the double menu; a count of 0
        /// (a cancelled count) does nothing.
        /// </summary>
        private void Powiel(int ilosc, bool naKoncu)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if ((tabela == null) || (ilosc < 1)) return;
            tabela.DoubleRow(ilosc, naKoncu, this.contexDoubleRowAsNewRow.Checked, this.contextDoubleRowOnlyEmptyCell.Checked);
        }

        /// <summary>
        /// Asks how many times the rows are to be duplicated; 0 when cancelled.
        /// </summary>
        private int PodajIlosc()
        {
            using (KryptonForm okno = new KryptonForm())
            {
                okno.Text = Program.interfaceLang.ReadString(base.Name, "doubleManyCount", "doubleManyCount");
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.MinimizeBox = okno.MaximizeBox = okno.ShowInTaskbar = false;
                okno.ClientSize = new Size(230, 70);
                KryptonNumericUpDown ilosc = new KryptonNumericUpDown();
                ilosc.Minimum = 1;
                ilosc.Maximum = 1000;
                ilosc.Value = 2;
                ilosc.SetBounds(10, 10, 210, 22);
                KryptonButton ok = new KryptonButton();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(60, 40, 75, 24);
                KryptonButton anuluj = new KryptonButton();
                anuluj.Text = Program.interfaceLang.ReadString("Other", "Cancel", "Cancel");
                anuluj.DialogResult = DialogResult.Cancel;
                anuluj.SetBounds(145, 40, 75, 24);
                okno.Controls.AddRange(new Control[] { ilosc, ok, anuluj });
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;
                return okno.ShowDialog(this) == DialogResult.OK ? (int)ilosc.Value : 0;
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.Copy();
        }

        private void buttonCut_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.Cut();
        }

        /// <summary>
        /// Pastes into the shown table. An empty clipboard gives no data object under Mono, so
        /// there is nothing to paste.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if ((tabela != null) && (Clipboard.GetDataObject() != null)) tabela.Past(1);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.DeleteRows();
        }

        private void buttonAutoFill_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.AutoFill();
        }

        private void buttonAutoSymbol_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.AutoSymbolRename();
        }

        private void buttonUwagi_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.Uwagi();
        }

        private void buttonExportExcel_Click(object sender, EventArgs e)
        {
            parentTableForm tabela = this.AktywnaTabela;
            if (tabela != null) tabela.ExportToExcell();
        }

        /// <summary>
        /// Stores the three auto finger switches as their menu items show them.
        /// </summary>
        private void autoFinger_Click(object sender, EventArgs e)
        {
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            ustawienia.autoFinger.enable = this.contextMenuCheckButtonAutoFinger.Checked;
            ustawienia.autoFinger.goToOnlyEmpty = this.contextMenuAutofingerOnlyEmpty.Checked;
            ustawienia.autoFinger.autoEdit = this.contextMenuAutoFingerAutoEdit.Checked;
            ustawienia.SetValue(userProgramSettingClass.keyAutoFingerEnable, ustawienia.autoFinger.enable.ToString());
            ustawienia.SetValue(userProgramSettingClass.keyAutoFingerGoToOnlyEmpty, ustawienia.autoFinger.goToOnlyEmpty.ToString());
            ustawienia.SetValue(userProgramSettingClass.keyAutoFingerAutoEdit, ustawienia.autoFinger.autoEdit.ToString());
        }

        /// <summary>
        /// Stores the auto symbol switch (new rows continue the symbol above them); its two menu
        /// items show the same switch.
        /// </summary>
        private void autoSymbolEnable_Click(object sender, EventArgs e)
        {
            bool wlaczony = ((KryptonContextMenuItem)sender).Checked;
            this.autoSymbolCheckBox.Checked = this.itemCheckButtonAutoSymbolEnable.Checked = wlaczony;
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.autoSymbolEnable, wlaczony);
        }

        /// <summary>
        /// Shows the meter readings window, which hands its readings to the shown table.
        /// </summary>
        private void buttonOknoDanych_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.oknoDanych.Owner = this;
            Program.bazaDanych.oknoDanych.Show();
            Program.bazaDanych.oknoDanych.Activate();
        }

        /// <summary>
        /// Shows the schematic data window, which hands its entries to the shown table.
        /// </summary>
        private void buttonOknoDanychSS_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.oknoDanychSS.Owner = this;
            Program.bazaDanych.oknoDanychSS.Show();
            Program.bazaDanych.oknoDanychSS.Activate();
        }
    }
}
