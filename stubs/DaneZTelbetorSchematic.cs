// Stand-in for the window that hands data from the schematic program (another program, not here)
// to the tables. The user types the entries into a grid, one entry per row with its symbol, point
// and value, and picks the table column the values go to. Each button hands exactly those entries
// to the receiver the active table has put into the matching delegate slot; a button whose slot is
// empty is disabled. Compiled into the LannoTro project (linked from LannoTro.csproj).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic
{
    /// <summary>
    /// Schematic entries handed to a table, each with the parts that were given, and the name of
    /// the table column the values go to (null when none is chosen).
    /// </summary>
    class EventArgDaneZSS
    {
        internal enum EnumValueType { Symbol, Punkt, Value }

        internal List<Dictionary<EnumValueType, string>> dane;
        internal string valueToColumn;
    }

    /// <summary>
    /// Non-modal window of typed schematic entries. The receiver sets the delegate slots and the
    /// columns its values can go to; funckcja_CzyMoznaWyslacDane is asked before any entries are
    /// sent.
    /// </summary>
    class frmDaneZTelbetorSchematic : KryptonForm
    {
        internal Func<bool> funckcja_CzyMoznaWyslacDane;
        internal Action<EventArgDaneZSS> funckja_DodajPomiarClick;
        internal Action<EventArgDaneZSS> funckja_WstawPomiarClick;
        internal Action<EventArgDaneZSS> funckja_NadpiszPomiarClick;
        internal Action<EventArgDaneZSS> funckja_KopiujKomorkeClick;

        private DataTable _kolumnyDoceloweDlaValue;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel panelKolumna;
        private KryptonLabel labelKolumna;
        private KryptonComboBox comboBoxKolumna;
        private KryptonDataGridView gridDane;
        private FlowLayoutPanel panelPrzyciski;
        private KryptonButton buttonDodaj;
        private KryptonButton buttonWstaw;
        private KryptonButton buttonNadpisz;
        private KryptonButton buttonKopiuj;

        internal frmDaneZTelbetorSchematic()
        {
            InitializeComponent();
            foreach (EventArgDaneZSS.EnumValueType typ in Enum.GetValues(typeof(EventArgDaneZSS.EnumValueType)))
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = typ.ToString();
                column.HeaderText = typ.ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                gridDane.Columns.Add(column);
            }
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Columns the values can go to (Key = column name, Value = header text), set by the
        /// receiving table; null when there is none. The combo box offers them.
        /// </summary>
        internal DataTable kolumnyDoceloweDlaValue
        {
            get { return _kolumnyDoceloweDlaValue; }
            set
            {
                _kolumnyDoceloweDlaValue = value;
                comboBoxKolumna.DataSource = null;
                if (value != null)
                {
                    comboBoxKolumna.DisplayMember = "Value";
                    comboBoxKolumna.ValueMember = "Key";
                    comboBoxKolumna.DataSource = value;
                }
            }
        }

        private void frmDaneZTelbetorSchematic_Load(object sender, EventArgs e)
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            foreach (DataGridViewColumn column in gridDane.Columns)
            {
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, column.Name, column.Name);
            }
        }

        /// <summary>
        /// Closing by the user only hides the window, so it can be shown again.
        /// </summary>
        private void frmDaneZTelbetorSchematic_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Enables each send button while its slot is set.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (!Visible) return;
            buttonDodaj.Enabled = funckja_DodajPomiarClick != null;
            buttonWstaw.Enabled = funckja_WstawPomiarClick != null;
            buttonNadpisz.Enabled = funckja_NadpiszPomiarClick != null;
            buttonKopiuj.Enabled = funckja_KopiujKomorkeClick != null;
        }

        /// <summary>
        /// Hands the entries of the grid, in row order, to the slot, when there are entries and the
        /// receiver says it can take them. Each entry holds the parts whose cells are not empty;
        /// empty rows are left out.
        /// </summary>
        private void Wyslij(Action<EventArgDaneZSS> funkcja)
        {
            if (funkcja == null) return;
            if (funckcja_CzyMoznaWyslacDane != null && !funckcja_CzyMoznaWyslacDane()) return;
            gridDane.EndEdit();
            EventArgDaneZSS dane = new EventArgDaneZSS();
            dane.dane = new List<Dictionary<EventArgDaneZSS.EnumValueType, string>>();
            foreach (DataGridViewRow row in gridDane.Rows)
            {
                if (row.IsNewRow) continue;
                Dictionary<EventArgDaneZSS.EnumValueType, string> wpis = new Dictionary<EventArgDaneZSS.EnumValueType, string>();
                foreach (EventArgDaneZSS.EnumValueType typ in Enum.GetValues(typeof(EventArgDaneZSS.EnumValueType)))
                {
                    object wartosc = row.Cells[typ.ToString()].Value;
                    if (wartosc != null && wartosc.ToString().Trim().Length > 0)
                    {
                        wpis.Add(typ, wartosc.ToString());
                    }
                }
                if (wpis.Count > 0)
                {
                    dane.dane.Add(wpis);
                }
            }
            if (dane.dane.Count == 0) return;
            dane.valueToColumn = comboBoxKolumna.SelectedValue as string;
            try
            {
                funkcja(dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmDaneZTelbetorSchematic.Wyslij: " + ex.Message + "\n" + ex.StackTrace, true);
                KryptonMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_DodajPomiarClick);
        }

        private void buttonWstaw_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_WstawPomiarClick);
        }

        private void buttonNadpisz_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_NadpiszPomiarClick);
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_KopiujKomorkeClick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.Idle -= Application_Idle;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private static KryptonButton UtworzPrzycisk(string name, string text, EventHandler click)
        {
            KryptonButton button = new KryptonButton();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Enabled = false;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.panelKolumna = new FlowLayoutPanel();
            this.labelKolumna = new KryptonLabel();
            this.comboBoxKolumna = new KryptonComboBox();
            this.gridDane = new KryptonDataGridView();
            this.panelPrzyciski = new FlowLayoutPanel();
            this.buttonDodaj = UtworzPrzycisk("buttonDodaj", "Add", this.buttonDodaj_Click);
            this.buttonWstaw = UtworzPrzycisk("buttonWstaw", "Insert", this.buttonWstaw_Click);
            this.buttonNadpisz = UtworzPrzycisk("buttonNadpisz", "Overwrite", this.buttonNadpisz_Click);
            this.buttonKopiuj = UtworzPrzycisk("buttonKopiuj", "Copy", this.buttonKopiuj_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridDane)).BeginInit();
            this.panelKolumna.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelKolumna
            // 
            this.panelKolumna.AutoSize = true;
            this.panelKolumna.Controls.Add(this.labelKolumna);
            this.panelKolumna.Controls.Add(this.comboBoxKolumna);
            this.panelKolumna.Dock = DockStyle.Top;
            this.panelKolumna.Name = "panelKolumna";
            // 
            // labelKolumna
            // 
            this.labelKolumna.AutoSize = true;
            this.labelKolumna.Margin = new Padding(3, 8, 3, 3);
            this.labelKolumna.Name = "labelKolumna";
            this.labelKolumna.Text = "Value goes to column:";
            // 
            // comboBoxKolumna
            // 
            this.comboBoxKolumna.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKolumna.Margin = new Padding(3, 5, 3, 3);
            this.comboBoxKolumna.Name = "comboBoxKolumna";
            this.comboBoxKolumna.Size = new System.Drawing.Size(220, 23);
            // 
            // gridDane
            // 
            this.gridDane.AllowUserToResizeRows = false;
            this.gridDane.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridDane.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDane.Dock = DockStyle.Fill;
            this.gridDane.Name = "gridDane";
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.AutoSize = true;
            this.panelPrzyciski.Controls.Add(this.buttonDodaj);
            this.panelPrzyciski.Controls.Add(this.buttonWstaw);
            this.panelPrzyciski.Controls.Add(this.buttonNadpisz);
            this.panelPrzyciski.Controls.Add(this.buttonKopiuj);
            this.panelPrzyciski.Dock = DockStyle.Bottom;
            this.panelPrzyciski.Name = "panelPrzyciski";
            // 
            // frmDaneZTelbetorSchematic
            // 
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.gridDane);
            this.Controls.Add(this.panelPrzyciski);
            this.Controls.Add(this.panelKolumna);
            this.Name = "frmDaneZTelbetorSchematic";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Schematic data";
            this.Load += new EventHandler(this.frmDaneZTelbetorSchematic_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDaneZTelbetorSchematic_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridDane)).EndInit();
            this.panelKolumna.ResumeLayout(false);
            this.panelKolumna.PerformLayout();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
