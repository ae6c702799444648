using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Editor of a title (group) row: its title and symbol and, for a table with a
    /// general-conditions panel, the group's conditions.
    /// </summary>
    internal class frmEditTitleRow : KryptonForm
    {
        /// <summary>
        /// The setup of each condition column, in the order of the rows of the conditions.
        /// </summary>
        private List<ColumnSetup> kolumnyWarunkow = new List<ColumnSetup>();
        /// <summary>
        /// The text box of each condition column, in the same order.
        /// </summary>
        private List<KryptonTextBox> polaWarunkow = new List<KryptonTextBox>();

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelTitle;
        private KryptonTextBox textBoxTitle;
        private KryptonLabel labelSymbol;
        private KryptonTextBox textBoxSymbol;
        private KryptonLabel labelWarunki;
        private TableLayoutPanel tableLayoutPanelWarunki;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;

        internal frmEditTitleRow()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Shows the title and the symbol and, when warunki is given, the conditions the panel
        /// holds (the panel shows those of the current row, here the title row). After OK it
        /// returns the title (column ColumnTitleText), the symbol (ColumnSymbol) and each condition
        /// column with its value in the base unit, as UpdateTitleRow takes them; null when the
        /// user cancels.
        /// </summary>
        internal static Dictionary<string, object> EditTitle(string title, string symbol, ProtocolTableBase protocolTable, warunkiOgolne warunki)
        {
            frmEditTitleRow f = new frmEditTitleRow();
            f.textBoxTitle.Text = title;
            f.textBoxSymbol.Text = symbol;
            if (warunki != null)
            {
                foreach (KeyValuePair<string, object> warunek in warunki.GetValue())
                {
                    f.DodajWarunek(protocolTable.columnOptions[warunek.Key], Convert.ToDecimal(warunek.Value));
                }
            }
            f.labelWarunki.Visible = f.polaWarunkow.Count > 0;
            f.tableLayoutPanelWarunki.Visible = f.polaWarunkow.Count > 0;

            Dictionary<string, object> wynik = null;
            if (f.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                wynik = new Dictionary<string, object>();
                wynik.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, f.textBoxTitle.Text);
                wynik.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, f.textBoxSymbol.Text);
                for (int i = 0; i < f.kolumnyWarunkow.Count; i++)
                {
                    wynik.Add(f.kolumnyWarunkow[i].columnName, f.WartoscWarunku(i));
                }
            }
            f.Dispose();
            return wynik;
        }

        /// <summary>
        /// Adds a row for a condition: its short name (which holds the unit), and its value (given
        /// in the base unit) shown in the column's prefix and rounding.
        /// </summary>
        private void DodajWarunek(ColumnSetup kolumna, decimal wartosc)
        {
            KryptonLabel etykieta = new KryptonLabel();
            etykieta.Anchor = AnchorStyles.Left;
            etykieta.Text = kolumna.shortValue;
            KryptonTextBox pole = new KryptonTextBox();
            pole.Dock = DockStyle.Fill;
            pole.Text = KrookooUnit.ConvertFromTo(wartosc, EnumPrefix.NaN, kolumna.prefix, kolumna.round);

            int wiersz = tableLayoutPanelWarunki.RowCount;
            tableLayoutPanelWarunki.RowCount = wiersz + 1;
            tableLayoutPanelWarunki.RowStyles.Add(new RowStyle());
            tableLayoutPanelWarunki.Controls.Add(etykieta, 0, wiersz);
            tableLayoutPanelWarunki.Controls.Add(pole, 1, wiersz);
            kolumnyWarunkow.Add(kolumna);
            polaWarunkow.Add(pole);
        }

        /// <summary>
        /// The value typed for condition i, read in the column's unit and given in the base unit;
        /// false when it is not a number.
        /// </summary>
        private bool CzytajWarunek(int i, out decimal wartosc)
        {
            return KrookooUnit.ParseToDefaultUnit(polaWarunkow[i].Text + kolumnyWarunkow[i].getUnit, out wartosc);
        }

        private decimal WartoscWarunku(int i)
        {
            decimal wartosc;
            CzytajWarunek(i, out wartosc);
            return wartosc;
        }

        /// <summary>
        /// Closes with OK once every condition reads as a number; else the first one that does
        /// not is pointed out and the window stays open.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < polaWarunkow.Count; i++)
            {
                decimal wartosc;
                if (!CzytajWarunek(i, out wartosc))
                {
                    KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "wrongValue", "wrongValue").Replace("%1%", kolumnyWarunkow[i].shortValue), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    polaWarunkow[i].Focus();
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelTitle = new KryptonLabel();
            this.textBoxTitle = new KryptonTextBox();
            this.labelSymbol = new KryptonLabel();
            this.textBoxSymbol = new KryptonTextBox();
            this.labelWarunki = new KryptonLabel();
            this.tableLayoutPanelWarunki = new TableLayoutPanel();
            this.buttonOk = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSymbol, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSymbol, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelWarunki, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelWarunki, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 321);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 3);
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // textBoxTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxTitle, 3);
            this.textBoxTitle.Dock = DockStyle.Fill;
            this.textBoxTitle.Location = new System.Drawing.Point(3, 26);
            this.textBoxTitle.Multiline = true;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ScrollBars = ScrollBars.Vertical;
            this.textBoxTitle.Size = new System.Drawing.Size(458, 60);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelSymbol
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelSymbol, 3);
            this.labelSymbol.Location = new System.Drawing.Point(3, 92);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(80, 20);
            this.labelSymbol.TabIndex = 2;
            this.labelSymbol.Values.Text = "labelSymbol";
            // 
            // textBoxSymbol
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSymbol, 3);
            this.textBoxSymbol.Dock = DockStyle.Fill;
            this.textBoxSymbol.Location = new System.Drawing.Point(3, 115);
            this.textBoxSymbol.Name = "textBoxSymbol";
            this.textBoxSymbol.Size = new System.Drawing.Size(458, 20);
            this.textBoxSymbol.TabIndex = 3;
            // 
            // labelWarunki
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelWarunki, 3);
            this.labelWarunki.Location = new System.Drawing.Point(3, 141);
            this.labelWarunki.Name = "labelWarunki";
            this.labelWarunki.Size = new System.Drawing.Size(80, 20);
            this.labelWarunki.TabIndex = 4;
            this.labelWarunki.Values.Text = "labelWarunki";
            // 
            // tableLayoutPanelWarunki
            // 
            this.tableLayoutPanelWarunki.AutoSize = true;
            this.tableLayoutPanelWarunki.ColumnCount = 2;
            this.tableLayoutPanelWarunki.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelWarunki.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanelWarunki, 3);
            this.tableLayoutPanelWarunki.Location = new System.Drawing.Point(3, 164);
            this.tableLayoutPanelWarunki.Name = "tableLayoutPanelWarunki";
            this.tableLayoutPanelWarunki.RowCount = 0;
            this.tableLayoutPanelWarunki.Size = new System.Drawing.Size(240, 60);
            this.tableLayoutPanelWarunki.TabIndex = 5;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.Location = new System.Drawing.Point(235, 277);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 38);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(351, 277);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // frmEditTitleRow
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 321);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTitleRow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmEditTitleRow";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
