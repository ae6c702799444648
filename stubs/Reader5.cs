// Stand-in for the meter-reading window (Reader5) of a measuring device that is not here. The
// user types the readings into a grid, one reading per row with one column per reading key, or
// loads them from a text file, and names the meter. Each button hands exactly those readings to
// the receiver the active table has put into the matching delegate slot; a button whose slot is
// empty is disabled. Compiled into the LannoTro project (linked from LannoTro.csproj).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5
{
    /// <summary>
    /// Readings of one meter handed to a table: the meter (its ToString() names the bindings
    /// subsection and is written into the row info), one key → value dictionary per reading, and
    /// the meter's measuring function.
    /// </summary>
    class EventArgDaneZmiernika
    {
        internal object miernik;
        internal List<Dictionary<string, string>> dane;
        internal object functionOnTest;

        internal EventArgDaneZmiernika(object miernik, List<Dictionary<string, string>> dane, object functionOnTest)
        {
            this.miernik = miernik;
            this.dane = dane;
            this.functionOnTest = functionOnTest;
        }
    }

    /// <summary>
    /// Non-modal window of typed or loaded meter readings. The receiver sets the delegate slots;
    /// funckcja_CzyMoznaWyslacDane is asked before any readings are sent, and
    /// funckja_CzyMoznaWyslacDaneFazowe gives the number of readings one phase (l1) and three
    /// phases (l3) take before a phase send. The stand-in has no automatic insulation measurement,
    /// so autoISO is not used.
    /// </summary>
    class ReaderForm : KryptonForm
    {
        internal delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika dane);
        internal delegate void CzyMoznaWyslacDaneFazoweDelegat(out int l1, out int l3, out bool autoISO);

        internal Func<bool> funckcja_CzyMoznaWyslacDane;
        internal OnDataFromMeterSendEventDelegate funckja_DodajPomiarClick;
        internal OnDataFromMeterSendEventDelegate funckja_WstawPomiarClick;
        internal OnDataFromMeterSendEventDelegate funckja_NadpiszPomiarClick;
        internal OnDataFromMeterSendEventDelegate funckja_KopiujKomorkeClick;
        internal CzyMoznaWyslacDaneFazoweDelegat funckja_CzyMoznaWyslacDaneFazowe;
        internal OnDataFromMeterSendEventDelegate funckja_KopiujFaza1Click;
        internal OnDataFromMeterSendEventDelegate funckja_KopiujFaza2Click;
        internal OnDataFromMeterSendEventDelegate funckja_KopiujFaza3Click;
        internal OnDataFromMeterSendEventDelegate funckja_Kopiuj3FazyClick;

        /// <summary>
        /// Reading keys the tables read, the grid's columns until a file brings its own.
        /// </summary>
        private static readonly string[] kluczeDomyslne = { "MIE_RISO_R1", "MIE_RISO_UISO", "MIE_Bank", "MIE_Cell", "MIE_Description" };

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel panelMiernik;
        private KryptonLabel labelMiernik;
        private KryptonTextBox textBoxMiernik;
        private KryptonButton buttonWczytaj;
        private KryptonButton buttonWyczysc;
        private KryptonDataGridView gridOdczyty;
        private FlowLayoutPanel panelPrzyciski;
        private KryptonButton buttonDodaj;
        private KryptonButton buttonWstaw;
        private KryptonButton buttonNadpisz;
        private KryptonButton buttonKopiujKomorke;
        private KryptonButton buttonFaza1;
        private KryptonButton buttonFaza2;
        private KryptonButton buttonFaza3;
        private KryptonButton button3Fazy;

        internal ReaderForm()
        {
            InitializeComponent();
            UstawKolumny(kluczeDomyslne);
            Application.Idle += Application_Idle;
        }

        private void ReaderForm_Load(object sender, EventArgs e)
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Closing by the user only hides the window, so it can be shown again.
        /// </summary>
        private void ReaderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Enables each send button while its slot is set; the phase buttons also need
        /// funckja_CzyMoznaWyslacDaneFazowe.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (!Visible) return;
            buttonDodaj.Enabled = funckja_DodajPomiarClick != null;
            buttonWstaw.Enabled = funckja_WstawPomiarClick != null;
            buttonNadpisz.Enabled = funckja_NadpiszPomiarClick != null;
            buttonKopiujKomorke.Enabled = funckja_KopiujKomorkeClick != null;
            bool fazowe = funckja_CzyMoznaWyslacDaneFazowe != null;
            buttonFaza1.Enabled = fazowe && funckja_KopiujFaza1Click != null;
            buttonFaza2.Enabled = fazowe && funckja_KopiujFaza2Click != null;
            buttonFaza3.Enabled = fazowe && funckja_KopiujFaza3Click != null;
            button3Fazy.Enabled = fazowe && funckja_Kopiuj3FazyClick != null;
        }

        /// <summary>
        /// Replaces the grid's columns by one text column per reading key, named and headed by the
        /// key; the readings typed so far are dropped.
        /// </summary>
        private void UstawKolumny(IEnumerable<string> klucze)
        {
            gridOdczyty.Rows.Clear();
            gridOdczyty.Columns.Clear();
            foreach (string klucz in klucze)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = klucz;
                column.HeaderText = klucz;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                gridOdczyty.Columns.Add(column);
            }
        }

        /// <summary>
        /// The readings in the grid, in row order: for each row the keys of its non-empty cells
        /// with the text as typed. Empty rows are left out.
        /// </summary>
        private List<Dictionary<string, string>> DajOdczyty()
        {
            gridOdczyty.EndEdit();
            List<Dictionary<string, string>> odczyty = new List<Dictionary<string, string>>();
            foreach (DataGridViewRow row in gridOdczyty.Rows)
            {
                if (row.IsNewRow) continue;
                Dictionary<string, string> odczyt = new Dictionary<string, string>();
                foreach (DataGridViewColumn column in gridOdczyty.Columns)
                {
                    object wartosc = row.Cells[column.Index].Value;
                    if (wartosc != null && wartosc.ToString().Trim().Length > 0)
                    {
                        odczyt.Add(column.Name, wartosc.ToString());
                    }
                }
                if (odczyt.Count > 0)
                {
                    odczyty.Add(odczyt);
                }
            }
            return odczyty;
        }

        /// <summary>
        /// Hands the readings of the grid to the slot, when there are readings and the receiver
        /// says it can take them. minimum is the number of readings the receiver needs (0 = any).
        /// </summary>
        private void Wyslij(OnDataFromMeterSendEventDelegate funkcja, int minimum)
        {
            if (funkcja == null) return;
            if (funckcja_CzyMoznaWyslacDane != null && !funckcja_CzyMoznaWyslacDane()) return;
            List<Dictionary<string, string>> odczyty = DajOdczyty();
            if (odczyty.Count == 0) return;
            if (odczyty.Count < minimum)
            {
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "tooFewReadings", "This function needs at least %1% readings.").Replace("%1%", minimum.ToString()),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                funkcja(new EventArgDaneZmiernika(textBoxMiernik.Text, odczyty, null));
            }
            catch (Exception ex)
            {
                Logger.WriteError("ReaderForm.Wyslij: " + ex.Message + "\n" + ex.StackTrace, true);
                KryptonMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hands the readings to a phase slot after asking the receiver how many readings one
        /// phase (trzyFazy false) or three phases take.
        /// </summary>
        private void WyslijFazowe(OnDataFromMeterSendEventDelegate funkcja, bool trzyFazy)
        {
            if (funkcja == null || funckja_CzyMoznaWyslacDaneFazowe == null) return;
            int l1, l3;
            bool autoISO;
            funckja_CzyMoznaWyslacDaneFazowe(out l1, out l3, out autoISO);
            Wyslij(funkcja, trzyFazy ? l3 : l1);
        }

        /// <summary>
        /// Loads readings from a text file whose first line holds the reading keys and each
        /// further line one reading, separated by tabs or, when the first line has no tab, by ';'.
        /// The keys become the grid's columns.
        /// </summary>
        private void buttonWczytaj_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Program.interfaceLang.ReadString(this.Name, "fileFilter", "Text files (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*");
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    string[] linie = File.ReadAllLines(dialog.FileName, Encoding.UTF8);
                    int naglowek = 0;
                    while (naglowek < linie.Length && linie[naglowek].Trim().Length == 0) naglowek++;
                    if (naglowek == linie.Length) return;
                    char separator = linie[naglowek].IndexOf('\t') > -1 ? '\t' : ';';
                    string[] klucze = linie[naglowek].Split(separator);
                    for (int i = 0; i < klucze.Length; i++) klucze[i] = klucze[i].Trim();
                    UstawKolumny(klucze);
                    for (int i = naglowek + 1; i < linie.Length; i++)
                    {
                        if (linie[i].Trim().Length == 0) continue;
                        string[] wartosci = linie[i].Split(separator);
                        int wiersz = gridOdczyty.Rows.Add();
                        for (int k = 0; k < wartosci.Length && k < klucze.Length; k++)
                        {
                            gridOdczyty.Rows[wiersz].Cells[k].Value = wartosci[k];
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ReaderForm.buttonWczytaj_Click: " + ex.Message, true);
                    KryptonMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Drops the readings and brings back the default reading keys.
        /// </summary>
        private void buttonWyczysc_Click(object sender, EventArgs e)
        {
            UstawKolumny(kluczeDomyslne);
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_DodajPomiarClick, 0);
        }

        private void buttonWstaw_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_WstawPomiarClick, 0);
        }

        private void buttonNadpisz_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_NadpiszPomiarClick, 0);
        }

        private void buttonKopiujKomorke_Click(object sender, EventArgs e)
        {
            Wyslij(funckja_KopiujKomorkeClick, 0);
        }

        private void buttonFaza1_Click(object sender, EventArgs e)
        {
            WyslijFazowe(funckja_KopiujFaza1Click, false);
        }

        private void buttonFaza2_Click(object sender, EventArgs e)
        {
            WyslijFazowe(funckja_KopiujFaza2Click, false);
        }

        private void buttonFaza3_Click(object sender, EventArgs e)
        {
            WyslijFazowe(funckja_KopiujFaza3Click, false);
        }

        private void button3Fazy_Click(object sender, EventArgs e)
        {
            WyslijFazowe(funckja_Kopiuj3FazyClick, true);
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
            this.panelMiernik = new FlowLayoutPanel();
            this.labelMiernik = new KryptonLabel();
            this.textBoxMiernik = new KryptonTextBox();
            this.buttonWczytaj = UtworzPrzycisk("buttonWczytaj", "Load file...", this.buttonWczytaj_Click);
            this.buttonWyczysc = UtworzPrzycisk("buttonWyczysc", "Clear", this.buttonWyczysc_Click);
            this.gridOdczyty = new KryptonDataGridView();
            this.panelPrzyciski = new FlowLayoutPanel();
            this.buttonDodaj = UtworzPrzycisk("buttonDodaj", "Add", this.buttonDodaj_Click);
            this.buttonWstaw = UtworzPrzycisk("buttonWstaw", "Insert", this.buttonWstaw_Click);
            this.buttonNadpisz = UtworzPrzycisk("buttonNadpisz", "Overwrite", this.buttonNadpisz_Click);
            this.buttonKopiujKomorke = UtworzPrzycisk("buttonKopiujKomorke", "Copy cell", this.buttonKopiujKomorke_Click);
            this.buttonFaza1 = UtworzPrzycisk("buttonFaza1", "Phase 1", this.buttonFaza1_Click);
            this.buttonFaza2 = UtworzPrzycisk("buttonFaza2", "Phase 2", this.buttonFaza2_Click);
            this.buttonFaza3 = UtworzPrzycisk("buttonFaza3", "Phase 3", this.buttonFaza3_Click);
            this.button3Fazy = UtworzPrzycisk("button3Fazy", "3 phases", this.button3Fazy_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridOdczyty)).BeginInit();
            this.panelMiernik.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiernik
            // 
            this.buttonWczytaj.Enabled = true;
            this.buttonWyczysc.Enabled = true;
            this.panelMiernik.AutoSize = true;
            this.panelMiernik.Controls.Add(this.labelMiernik);
            this.panelMiernik.Controls.Add(this.textBoxMiernik);
            this.panelMiernik.Controls.Add(this.buttonWczytaj);
            this.panelMiernik.Controls.Add(this.buttonWyczysc);
            this.panelMiernik.Dock = DockStyle.Top;
            this.panelMiernik.Name = "panelMiernik";
            // 
            // labelMiernik
            // 
            this.labelMiernik.AutoSize = true;
            this.labelMiernik.Margin = new Padding(3, 8, 3, 3);
            this.labelMiernik.Name = "labelMiernik";
            this.labelMiernik.Text = "Meter:";
            // 
            // textBoxMiernik
            // 
            this.textBoxMiernik.Margin = new Padding(3, 5, 3, 3);
            this.textBoxMiernik.Name = "textBoxMiernik";
            this.textBoxMiernik.Size = new System.Drawing.Size(160, 23);
            this.textBoxMiernik.Text = "Meter";
            // 
            // gridOdczyty
            // 
            this.gridOdczyty.AllowUserToResizeRows = false;
            this.gridOdczyty.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridOdczyty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOdczyty.Dock = DockStyle.Fill;
            this.gridOdczyty.Name = "gridOdczyty";
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.AutoSize = true;
            this.panelPrzyciski.Controls.Add(this.buttonDodaj);
            this.panelPrzyciski.Controls.Add(this.buttonWstaw);
            this.panelPrzyciski.Controls.Add(this.buttonNadpisz);
            this.panelPrzyciski.Controls.Add(this.buttonKopiujKomorke);
            this.panelPrzyciski.Controls.Add(this.buttonFaza1);
            this.panelPrzyciski.Controls.Add(this.buttonFaza2);
            this.panelPrzyciski.Controls.Add(this.buttonFaza3);
            this.panelPrzyciski.Controls.Add(this.button3Fazy);
            this.panelPrzyciski.Dock = DockStyle.Bottom;
            this.panelPrzyciski.Name = "panelPrzyciski";
            // 
            // ReaderForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.gridOdczyty);
            this.Controls.Add(this.panelPrzyciski);
            this.Controls.Add(this.panelMiernik);
            this.Name = "ReaderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Meter readings";
            this.Load += new EventHandler(this.ReaderForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.ReaderForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridOdczyty)).EndInit();
            this.panelMiernik.ResumeLayout(false);
            this.panelMiernik.PerformLayout();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
