/*
 * Keeps the phrases of each kind in one user setting, under "slownik_" plus the kind name, joined
 * by the separator character. On load the value is split into frazy and shown in the list with the
 * first phrase selected. Adding a phrase writes the whole list back at once, so it is saved even
 * if the user then cancels. GetFromDictionary returns the selected item after OK. UstawPrzyciski
 * runs after every selection or text change and enables Select only when a phrase is selected, and
 * Add only when the text is not blank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace AlvaDor.KontrolkiGlowne
{
    /// <summary>
    /// Dictionary of standard phrases of one kind (such as conclusions), kept in the user's
    /// program settings. The user picks a stored phrase or adds a new one to the list first.
    /// </summary>
    internal class frmSlownik : KryptonForm
    {
        /// <summary>
        /// Kinds of phrases; the name is part of the settings key, so it must not be renamed.
        /// </summary>
        internal enum dictionaryTyp { Zakonczenie }

        /// <summary>
        /// Separates the phrases in the stored value (the ASCII record separator, which typed text
        /// does not hold).
        /// </summary>
        private const char separator = '\u001e';

        private dictionaryTyp _typ;
        /// <summary>
        /// Mirrors the list box items in the same order; used for the duplicate check and to
        /// rebuild the stored value.
        /// </summary>
        private List<string> frazy;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private ListBox listBoxPhrases;
        private KryptonLabel labelNewPhrase;
        private KryptonTextBox textBoxNewPhrase;
        private KryptonButton buttonAdd;
        private KryptonButton buttonSelect;
        private KryptonButton buttonCancel;

        internal frmSlownik()
        {
            InitializeComponent();
        }

        internal frmSlownik(dictionaryTyp typ) : this()
        {
            _typ = typ;
        }

        /// <summary>
        /// Shows the phrases of the kind and returns the one picked, or null when the user cancels.
        /// </summary>
        internal static string GetFromDictionary(dictionaryTyp typ)
        {
            frmSlownik f = new frmSlownik(typ);
            string wynik = null;
            if (f.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                // Read before Dispose, while the list box still exists; OK comes only from Select
                // or a double click, and each needs a selection, so the cast value is not null.
                wynik = (string)f.listBoxPhrases.SelectedItem;
            }
            f.Dispose();
            return wynik;
        }

        /// <summary>
        /// Settings key of the phrases of the kind.
        /// </summary>
        private string Klucz
        {
            // For example, Zakonczenie gives the key "slownik_Zakonczenie".
            get { return "slownik_" + _typ.ToString(); }
        }

        private void frmSlownik_Load(object sender, EventArgs e)
        {
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // RemoveEmptyEntries drops empty pieces, such as the one between two adjacent
            // separators, so an empty stored value gives an empty list.
            frazy = new List<string>(Program.bazaDanych.userProgramSetting.GetValue(Klucz, "").Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries));
            listBoxPhrases.Items.AddRange(frazy.ToArray());
            if (listBoxPhrases.Items.Count > 0)
            {
                listBoxPhrases.SelectedIndex = 0;
            }
            // Called here as well, because with an empty list no selection change fires to set the
            // buttons.
            UstawPrzyciski();
        }

        private void UstawPrzyciski()
        {
            buttonSelect.Enabled = listBoxPhrases.SelectedItem != null;
            // Text made only of spaces or line breaks leaves Add disabled.
            buttonAdd.Enabled = textBoxNewPhrase.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Stores the new phrase at the end of the list and selects it; a phrase already in the
        /// list is only selected.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Every separator is removed so the joined value splits back into the same phrases;
            // trimming makes "abc " and "abc" the same phrase.
            string fraza = textBoxNewPhrase.Text.Trim().Replace(separator.ToString(), "");
            // The comparison is exact and case-sensitive, so "Abc" and "abc" are stored as two
            // phrases.
            if (!frazy.Contains(fraza))
            {
                frazy.Add(fraza);
                Program.bazaDanych.userProgramSetting.SetValue(Klucz, string.Join(separator.ToString(), frazy));
                listBoxPhrases.Items.Add(fraza);
            }
            // Selecting the phrase raises SelectedIndexChanged, which enables Select; clearing the
            // text then disables Add.
            listBoxPhrases.SelectedItem = fraza;
            textBoxNewPhrase.Text = "";
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void listBoxPhrases_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        private void listBoxPhrases_DoubleClick(object sender, EventArgs e)
        {
            // A double click that leaves nothing selected, for example on an empty list, does not
            // close the form.
            if (listBoxPhrases.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void textBoxNewPhrase_TextChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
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
            this.listBoxPhrases = new ListBox();
            this.labelNewPhrase = new KryptonLabel();
            this.textBoxNewPhrase = new KryptonTextBox();
            this.buttonAdd = new KryptonButton();
            this.buttonSelect = new KryptonButton();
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
            this.tableLayoutPanel1.Controls.Add(this.listBoxPhrases, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNewPhrase, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNewPhrase, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonSelect, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 411);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // listBoxPhrases
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.listBoxPhrases, 3);
            this.listBoxPhrases.Dock = DockStyle.Fill;
            this.listBoxPhrases.IntegralHeight = false;
            this.listBoxPhrases.Location = new System.Drawing.Point(3, 3);
            this.listBoxPhrases.Name = "listBoxPhrases";
            this.listBoxPhrases.Size = new System.Drawing.Size(578, 241);
            this.listBoxPhrases.TabIndex = 0;
            this.listBoxPhrases.SelectedIndexChanged += new EventHandler(this.listBoxPhrases_SelectedIndexChanged);
            this.listBoxPhrases.DoubleClick += new EventHandler(this.listBoxPhrases_DoubleClick);
            // 
            // labelNewPhrase
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelNewPhrase, 3);
            this.labelNewPhrase.Location = new System.Drawing.Point(3, 250);
            this.labelNewPhrase.Name = "labelNewPhrase";
            this.labelNewPhrase.Size = new System.Drawing.Size(90, 20);
            this.labelNewPhrase.TabIndex = 1;
            this.labelNewPhrase.Values.Text = "labelNewPhrase";
            // 
            // textBoxNewPhrase
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxNewPhrase, 2);
            this.textBoxNewPhrase.Dock = DockStyle.Fill;
            this.textBoxNewPhrase.Location = new System.Drawing.Point(3, 276);
            this.textBoxNewPhrase.Multiline = true;
            this.textBoxNewPhrase.Name = "textBoxNewPhrase";
            this.textBoxNewPhrase.ScrollBars = ScrollBars.Vertical;
            this.textBoxNewPhrase.Size = new System.Drawing.Size(462, 84);
            this.textBoxNewPhrase.TabIndex = 2;
            this.textBoxNewPhrase.TextChanged += new EventHandler(this.textBoxNewPhrase_TextChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(471, 276);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(110, 38);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Values.Image = LannoTro.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.AutoSize = true;
            this.buttonSelect.Location = new System.Drawing.Point(355, 366);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(110, 38);
            this.buttonSelect.TabIndex = 4;
            this.buttonSelect.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonSelect.Values.Text = "buttonSelect";
            this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(471, 366);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // frmSlownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSlownik";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSlownik";
            this.Load += new EventHandler(this.frmSlownik_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
