using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// The basic data of the installation: the answers printed by printAdditionBasicData, stored as
    /// the BasicData attachment dictionary keyed by control Name, and the three tables Table_A
    /// (name, value, description), Table_B (name, selection, installation, description) and Table_C
    /// (name, presence, location, wording, description). The labels read the section "BasicData",
    /// the same texts the printout uses.
    /// </summary>
    internal class AdditionBasicData : ControlZalacznik
    {
        private const string sekcjaJezyka = "BasicData";

        private KryptonPanel panel;
        private TableLayoutPanel tabela;
        private KryptonLabel labelTitle;
        private KryptonLabel labelTable_A;
        private KryptonLabel labelTable_B;
        private KryptonLabel labelTable_C;
        private KryptonDataGridView dataGridViewTable_A;
        private KryptonDataGridView dataGridViewTable_B;
        private KryptonDataGridView dataGridViewTable_C;
        private KryptonLabel label8;
        private KryptonLabel label9;
        private KryptonCheckBox label10;

        /// <summary>
        /// The answer boxes; each Name is the key of its answer.
        /// </summary>
        private readonly List<KryptonTextBox> pola = new List<KryptonTextBox>();

        /// <summary>
        /// Each table's grid under the name of the table in the attachment.
        /// </summary>
        private readonly Dictionary<string, KryptonDataGridView> tabele = new Dictionary<string, KryptonDataGridView>();

        public AdditionBasicData(int TRE_ID)
        {
            _treeID = TRE_ID;
            InitializeComponent();
            _TypZalacznika = ZalcznikiType.BasicData;
            _label = ProtocolZalaczniki.ZalacznikLabel(_TypZalacznika);
            ReloadLang();
            LoadData();
        }

        /// <summary>
        /// Translates the labels by Name and the grid headers by column Name.
        /// </summary>
        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, sekcjaJezyka);
            foreach (KryptonDataGridView grid in tabele.Values)
            {
                foreach (DataGridViewColumn kolumna in grid.Columns)
                {
                    kolumna.HeaderText = Program.interfaceLang.ReadString(sekcjaJezyka, kolumna.Name, kolumna.Name);
                }
            }
        }

        /// <summary>
        /// Fills the boxes and the check box from the attachment dictionary and each grid with the
        /// rows of its table as stored.
        /// </summary>
        public override void LoadData()
        {
            this.Cursor = Cursors.WaitCursor;
            dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(_TypZalacznika, _treeID);
            foreach (KryptonTextBox pole in pola)
            {
                pole.Text = dane.ContainsKey(pole.Name) ? dane[pole.Name] : "";
            }
            label10.Checked = dane.ContainsKey(label10.Name) && dane[label10.Name] == bool.TrueString;
            foreach (KeyValuePair<string, KryptonDataGridView> tabelaZalacznika in tabele)
            {
                // The grids are not bound: under Mono a grid bound to a DataTable doubles the row
                // typed into its new row and then throws on entering a cell. Tag keeps the table's
                // columns for SaveData.
                KryptonDataGridView grid = tabelaZalacznika.Value;
                DataTable wiersze = Program.protokol.Zalaczniki.LoadAttachmentDataTable(_TypZalacznika, _treeID, tabelaZalacznika.Key);
                grid.Tag = wiersze;
                grid.Rows.Clear();
                foreach (DataRow wiersz in wiersze.Rows)
                {
                    DataGridViewRow wierszGrid = grid.Rows[grid.Rows.Add()];
                    foreach (DataGridViewColumn kolumna in grid.Columns)
                    {
                        wierszGrid.Cells[kolumna.Index].Value = wiersz[kolumna.DataPropertyName];
                    }
                }
            }
            // Filling the controls raises their change events, so the flag is cleared afterwards.
            isModified = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the non-blank answers, the check box when ticked and the rows of the three tables,
        /// all after one undo point when AutoCreateUndo is set.
        /// </summary>
        public override void SaveData(bool AutoCreateUndo)
        {
            string UndoLabel = null;
            if (AutoCreateUndo)
            {
                UndoLabel = Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + _label;
            }

            dane = new Dictionary<string, string>();
            foreach (KryptonTextBox pole in pola)
            {
                if (!string.IsNullOrEmpty(pole.Text.Trim()))
                {
                    dane.Add(pole.Name, pole.Text);
                }
            }
            if (label10.Checked)
            {
                dane.Add(label10.Name, bool.TrueString);
            }
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(_TypZalacznika, _treeID, dane, UndoLabel);

            foreach (KeyValuePair<string, KryptonDataGridView> tabelaZalacznika in tabele)
            {
                KryptonDataGridView grid = tabelaZalacznika.Value;
                // A cell still being edited is committed first.
                grid.EndEdit();
                DataTable wiersze = ((DataTable)grid.Tag).Clone();
                foreach (DataGridViewRow wierszGrid in grid.Rows)
                {
                    if (wierszGrid.IsNewRow) continue;
                    DataRow wiersz = wiersze.NewRow();
                    foreach (DataGridViewColumn kolumna in grid.Columns)
                    {
                        wiersz[kolumna.DataPropertyName] = wierszGrid.Cells[kolumna.Index].Value ?? DBNull.Value;
                    }
                    // A row left without any text is not kept.
                    if (!WierszPusty(wiersz, grid))
                    {
                        wiersze.Rows.Add(wiersz);
                    }
                }
                Program.protokol.Zalaczniki.SaveAttachmentDataTable(_TypZalacznika, _treeID, tabelaZalacznika.Key, wiersze);
            }
            isModified = false;
        }

        /// <summary>
        /// True when none of the grid's columns holds text in the row.
        /// </summary>
        private static bool WierszPusty(DataRow wiersz, DataGridView grid)
        {
            foreach (DataGridViewColumn kolumna in grid.Columns)
            {
                if (!string.IsNullOrEmpty(wiersz[kolumna.DataPropertyName].ToString().Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The edits are stored before the panel goes, so moving to another node keeps them.
        /// </summary>
        public override void Zamknij()
        {
            if (isModified)
            {
                SaveData(true);
            }
            base.Zamknij();
        }

        private void edit_ValueChange(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            isModified = true;
        }

        private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Adds a row to the table and returns its index.
        /// </summary>
        private int NowyWiersz()
        {
            tabela.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            return tabela.RowCount++;
        }

        /// <summary>
        /// A labelled box for one answer: label "label" + numer, box "textBox" + numer. Level 1 is
        /// indented under the item before it. With an explanation, a small label "label" + numer +
        /// "a" goes under the label.
        /// </summary>
        private void DodajPole(string numer, int poziom, bool objasnienie, bool wielowierszowe)
        {
            KryptonLabel label = new KryptonLabel();
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            label.Margin = new Padding(3 + 20 * poziom, 5, 3, 3);
            label.Name = "label" + numer;
            label.Text = label.Name;
            KryptonTextBox pole = new KryptonTextBox();
            pole.Dock = DockStyle.Fill;
            pole.Name = "textBox" + numer;
            if (wielowierszowe)
            {
                pole.Multiline = true;
                pole.ScrollBars = ScrollBars.Vertical;
                pole.Height = 60;
            }
            pole.TextChanged += new EventHandler(edit_ValueChange);
            int wiersz = NowyWiersz();
            tabela.Controls.Add(label, 0, wiersz);
            tabela.Controls.Add(pole, 1, wiersz);
            if (objasnienie)
            {
                Label info = new Label();
                info.AutoSize = true;
                info.Font = new Font(this.Font, FontStyle.Italic);
                info.ForeColor = SystemColors.GrayText;
                info.Margin = new Padding(3 + 20 * poziom, 0, 3, 3);
                info.Name = label.Name + "a";
                info.Text = info.Name;
                tabela.Controls.Add(info, 0, NowyWiersz());
                tabela.SetRowSpan(pole, 2);
            }
            pola.Add(pole);
        }

        /// <summary>
        /// A label across the table.
        /// </summary>
        private void DodajNapis(KryptonLabel label, string nazwa, LabelStyle styl)
        {
            label.LabelStyle = styl;
            label.Margin = new Padding(3, 12, 3, 3);
            label.Name = nazwa;
            label.Text = nazwa;
            int wiersz = NowyWiersz();
            tabela.Controls.Add(label, 0, wiersz);
            tabela.SetColumnSpan(label, 2);
        }

        /// <summary>
        /// One table of the attachment under its heading: a grid whose columns are named after the
        /// table's columns, on which rows are added in the last row and deleted with the Delete key.
        /// </summary>
        private void DodajTabele(KryptonLabel label, KryptonDataGridView grid, string nazwa, params string[] kolumny)
        {
            DodajNapis(label, "label" + nazwa, LabelStyle.BoldControl);
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Dock = DockStyle.Fill;
            grid.Height = 130;
            grid.Name = "dataGridView" + nazwa;
            foreach (string nazwaKolumny in kolumny)
            {
                DataGridViewTextBoxColumn kolumna = new DataGridViewTextBoxColumn();
                kolumna.DataPropertyName = nazwaKolumny;
                kolumna.HeaderText = nazwaKolumny;
                kolumna.Name = nazwaKolumny;
                grid.Columns.Add(kolumna);
            }
            grid.CellValueChanged += new DataGridViewCellEventHandler(grid_CellValueChanged);
            grid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(grid_RowsRemoved);
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            int wiersz = NowyWiersz();
            tabela.Controls.Add(grid, 0, wiersz);
            tabela.SetColumnSpan(grid, 2);
            tabele.Add(nazwa, grid);
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.tabela = new TableLayoutPanel();
            this.labelTitle = new KryptonLabel();
            this.labelTable_A = new KryptonLabel();
            this.labelTable_B = new KryptonLabel();
            this.labelTable_C = new KryptonLabel();
            this.dataGridViewTable_A = new KryptonDataGridView();
            this.dataGridViewTable_B = new KryptonDataGridView();
            this.dataGridViewTable_C = new KryptonDataGridView();
            this.label8 = new KryptonLabel();
            this.label9 = new KryptonLabel();
            this.label10 = new KryptonCheckBox();
            this.panel.SuspendLayout();
            this.tabela.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.tabela);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // tabela
            // 
            this.tabela.AutoSize = true;
            this.tabela.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tabela.ColumnCount = 2;
            this.tabela.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 480F));
            this.tabela.Location = new Point(8, 0);
            this.tabela.Name = "tabela";
            this.tabela.RowCount = 0;
            // 
            // labelTitle: the same text as the printout's title
            // 
            this.DodajNapis(this.labelTitle, "labelTitle", LabelStyle.TitleControl);
            this.labelTitle.Tag = "BasicData";
            // 
            // the answers
            // 
            this.DodajPole("1", 0, false, false);
            this.DodajPole("2", 0, false, true);
            this.DodajPole("2_1", 1, false, false);
            this.DodajPole("2_2", 1, false, false);
            this.DodajPole("2_3", 1, true, false);
            this.DodajPole("2_4", 1, false, false);
            this.DodajPole("2_5", 1, false, false);
            this.DodajPole("2_6", 1, true, false);
            this.DodajPole("2_7", 1, false, false);
            this.DodajPole("3", 0, false, true);
            this.DodajPole("4", 0, true, true);
            this.DodajPole("5", 0, true, false);
            this.DodajPole("6", 0, true, true);
            this.DodajPole("7", 0, false, false);
            // 
            // the tables
            // 
            this.DodajTabele(this.labelTable_A, this.dataGridViewTable_A, "Table_A", "A_Name", "A_Value", "A_Description");
            this.DodajTabele(this.labelTable_B, this.dataGridViewTable_B, "Table_B", "B_Name", "B_Dobor", "B_Montaz", "B_Description");
            this.DodajTabele(this.labelTable_C, this.dataGridViewTable_C, "Table_C", "C_Name", "C_Obecnosc", "C_Umiejscowienie", "C_Sformulowanie", "C_Description");
            // 
            // the closing statements, the defects check box and the defects found
            // 
            this.DodajNapis(this.label8, "label8", LabelStyle.NormalControl);
            this.DodajNapis(this.label9, "label9", LabelStyle.NormalControl);
            this.label10.AutoSize = true;
            this.label10.Margin = new Padding(3, 12, 3, 3);
            this.label10.Name = "label10";
            this.label10.Text = "label10";
            this.label10.CheckedChanged += new EventHandler(this.edit_ValueChange);
            int wiersz = this.NowyWiersz();
            this.tabela.Controls.Add(this.label10, 0, wiersz);
            this.tabela.SetColumnSpan(this.label10, 2);
            this.DodajPole("11", 0, false, true);
            // 
            // AdditionBasicData
            // 
            this.Controls.Add(this.panel);
            this.Name = "AdditionBasicData";
            this.Size = new Size(800, 600);
            this.tabela.ResumeLayout(false);
            this.tabela.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
