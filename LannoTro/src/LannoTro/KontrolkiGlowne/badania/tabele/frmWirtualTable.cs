using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// The "standard row" of new rows of a table: one row with the visible editable columns of
    /// the table's grid (not the number, symbol, point name or fuse columns, which are set for
    /// each row), prefilled with the defaults. After OK, Wynik holds the row's values, which the
    /// caller writes into every new row where that row has none.
    /// </summary>
    internal partial class frmWirtualTable : KryptonForm
    {
        /// <summary>
        /// The row's values by column, as the table stores them (numbers in the base unit); a
        /// column left empty has no entry.
        /// </summary>
        private Dictionary<string, object> wartosci = new Dictionary<string, object>();
        /// <summary>
        /// Set while the cells are being filled from wartosci, so that doing so is not taken for
        /// an edit.
        /// </summary>
        private bool wypelnianie;
        /// <summary>
        /// The values (Key) and texts (Value) of each list column.
        /// </summary>
        private Dictionary<string, DataTable> listy = new Dictionary<string, DataTable>();

        internal frmWirtualTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// grid is the table's grid (columns with a ColumnSetup as Tag), count the number of new
        /// rows, defaultValues the values the row starts with.
        /// </summary>
        internal frmWirtualTable(DataGridView grid, int count, Dictionary<string, object> defaultValues, ProtocolTableBase protocolTable) : this()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            labelOpis.Text = labelOpis.Text.Replace("%1%", count.ToString());
            List<string> pominiete = new List<string>() { protocolTable.SpecyficzneKolumny.ColumnNo, protocolTable.SpecyficzneKolumny.ColumnSymbol };
            foreach (DataGridViewColumn kolumna in grid.Columns)
            {
                ColumnSetup ustawienia = (ColumnSetup)kolumna.Tag;
                if (!kolumna.Visible || kolumna.ReadOnly || pominiete.Contains(ustawienia.columnName)) continue;
                if (ustawienia.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy || ustawienia.typ == ColumnSetup.EnumTypKolumny.Fuses || ustawienia.typ == ColumnSetup.EnumTypKolumny.Image) continue;

                DataGridViewColumn nowa;
                if (ustawienia.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                {
                    // The list shows the texts of the values (Mono's list cells do not show a
                    // bound display member); an empty text clears the cell.
                    DataTable zrodlo = (DataTable)((DataGridViewComboBoxColumn)kolumna).DataSource;
                    listy[ustawienia.columnName] = zrodlo;
                    DataGridViewComboBoxColumn lista = new DataGridViewComboBoxColumn();
                    lista.Items.Add("");
                    foreach (DataRow pozycja in zrodlo.Rows)
                    {
                        if (!lista.Items.Contains(pozycja["Value"].ToString())) lista.Items.Add(pozycja["Value"].ToString());
                    }
                    nowa = lista;
                }
                else if (ustawienia.typ == ColumnSetup.EnumTypKolumny.CheckBox)
                {
                    nowa = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    nowa = new DataGridViewTextBoxColumn();
                }
                nowa.Name = ustawienia.columnName;
                nowa.Tag = ustawienia;
                nowa.HeaderText = kolumna.HeaderText;
                nowa.ToolTipText = kolumna.ToolTipText;
                nowa.Width = kolumna.Width;
                nowa.SortMode = DataGridViewColumnSortMode.NotSortable;
                gridWiersz.Columns.Add(nowa);

                object wartosc;
                if (defaultValues.TryGetValue(ustawienia.columnName, out wartosc) && wartosc != null && !(wartosc is DBNull) && wartosc.ToString() != "")
                {
                    wartosci[ustawienia.columnName] = wartosc;
                }
            }
            gridWiersz.Rows.Add();
            foreach (DataGridViewColumn kolumna in gridWiersz.Columns)
            {
                PokazWartosc(kolumna.Index);
            }
        }

        /// <summary>
        /// The values of the row, by column, as the table stores them.
        /// </summary>
        internal Dictionary<string, object> Wynik
        {
            get { return new Dictionary<string, object>(wartosci); }
        }

        /// <summary>
        /// Puts the stored value of the column in its cell: a list value by its text, a check box
        /// ticked for "✔", a number in the column's prefix and rounding, anything else as it is.
        /// </summary>
        private void PokazWartosc(int columnIndex)
        {
            ColumnSetup ustawienia = (ColumnSetup)gridWiersz.Columns[columnIndex].Tag;
            object wartosc;
            wartosci.TryGetValue(ustawienia.columnName, out wartosc);
            object komorka;
            if (ustawienia.typ == ColumnSetup.EnumTypKolumny.CheckBox)
            {
                komorka = wartosc != null && wartosc.ToString() != "";
            }
            else if (wartosc == null)
            {
                komorka = null;
            }
            else if (ustawienia.typ == ColumnSetup.EnumTypKolumny.ComboBox)
            {
                komorka = null;
                foreach (DataRow pozycja in listy[ustawienia.columnName].Rows)
                {
                    if (pozycja["Key"].ToString() == wartosc.ToString()) komorka = pozycja["Value"].ToString();
                }
            }
            else
            {
                decimal liczba;
                if (wartosc is decimal) liczba = (decimal)wartosc;
                else if (!(wartosc is string) || !decimal.TryParse((string)wartosc, out liczba))
                {
                    liczba = decimal.MinValue;
                }
                komorka = liczba == decimal.MinValue ? wartosc.ToString() : KrookooUnit.ConvertFromTo(liczba, EnumPrefix.NaN, ustawienia.prefix, ustawienia.round);
            }
            wypelnianie = true;
            gridWiersz.Rows[0].Cells[columnIndex].Value = komorka;
            wypelnianie = false;
        }

        /// <summary>
        /// Keeps the value the user gave a cell: a list text as its value (Key), a number of a
        /// value column read in the column's unit and kept in the base unit (other text as it
        /// is), a ticked check box as "✔"; an empty cell drops the column's value.
        /// </summary>
        private void gridWiersz_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (wypelnianie || e.RowIndex < 0) return;
            ColumnSetup ustawienia = (ColumnSetup)gridWiersz.Columns[e.ColumnIndex].Tag;
            object komorka = gridWiersz.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            object wartosc = null;
            if (ustawienia.typ == ColumnSetup.EnumTypKolumny.CheckBox)
            {
                if (komorka is bool && (bool)komorka) wartosc = "✔";
            }
            else if (komorka != null && komorka.ToString().Trim() != "")
            {
                string tekst = komorka.ToString().Trim();
                wartosc = tekst;
                if (ustawienia.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                {
                    foreach (DataRow pozycja in listy[ustawienia.columnName].Rows)
                    {
                        if (pozycja["Value"].ToString() == tekst) wartosc = pozycja["Key"].ToString();
                    }
                }
                decimal liczba;
                if ((ustawienia.typ == ColumnSetup.EnumTypKolumny.Value || ustawienia.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    && KrookooUnit.ParseToDefaultUnit(tekst + ustawienia.getUnit, out liczba))
                {
                    wartosc = liczba;
                }
            }
            if (wartosc == null)
            {
                wartosci.Remove(ustawienia.columnName);
            }
            else
            {
                wartosci[ustawienia.columnName] = wartosc;
            }
            PokazWartosc(e.ColumnIndex);
        }

        /// <summary>
        /// A check box or list choice counts at once, not only when the cell is left.
        /// </summary>
        private void gridWiersz_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridWiersz.IsCurrentCellDirty && !(gridWiersz.CurrentCell is DataGridViewTextBoxCell))
            {
                gridWiersz.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            gridWiersz.EndEdit();
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
