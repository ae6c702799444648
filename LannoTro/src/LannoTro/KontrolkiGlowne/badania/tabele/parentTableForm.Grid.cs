using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.Wydruki;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class parentTableForm
    {
        #region pola
        private System.ComponentModel.IContainer components;
        protected KryptonHeaderGroup PanelGorny;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private AlvaDor.KontrolkiGlowne.badania.tabele.controlTableInformation controlTableInformation1;
        internal LannoTro.DataGridViewPE5 dataGridView;
        private KryptonGroup MainGroup;
        protected KryptonPanel panelStaticSetting;
        private KryptonPanel kryptonPanel1;
        private KryptonTrackBar trackBarZoom;
        private KryptonLabel kryptonLabel1;
        private KryptonButton buttonZoom1;
        private KryptonButton buttonZoomMinus;
        private KryptonButton buttonZoomPlus;
        private System.Windows.Forms.Timer opuzniacz;
        private KryptonContextMenu parentTableFormDataGridViewcontextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem contextMenuRenumerateRow;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem contexMenuCopy;
        private KryptonContextMenuItem contextMenuCut;
        private KryptonContextMenuItem contextMenuPast;
        private KryptonContextMenuItem contextMenuDelete;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem contextMenuDouble;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem contextMenuDoubleMany;
        private KryptonContextMenuItem contextMenuDoubleOnEnd;
        private KryptonContextMenuItem contextMenuDoubleOnEndMany;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem contextMenuUp;
        private KryptonContextMenuItem contextMenuDown;

        /// <summary>
        /// The rows of the table shown, set by each subclass before initialiseControl.
        /// </summary>
        protected ProtocolTableBase protocolTable;
        /// <summary>
        /// The general-conditions panel of the table; null for tables without one (R05, R12).
        /// </summary>
        protected warunkiOgolne kontrolkaWarunkowOgolnych;
        protected classPunktyPomiarowe.enumFiltryPunktowPomirowych filtrPunktowPomiarowych;
        /// <summary>
        /// Scale of fonts, column widths and row heights; 1 is 100 %.
        /// </summary>
        private float zoom;
        /// <summary>
        /// Fonts and colours of the grid, read in SetStylDataGridView.
        /// </summary>
        private TableStylSetting ustawieniaStylu;
        #endregion pola

        public parentTableForm()
        {
            InitializeComponent();
            zoom = 1;
        }

        /// <summary>
        /// Builds the grid for protocolTable: the table kind and tree element, the columns and
        /// styles, the conditions panel's column setup, the header, the upper panel and the rows.
        /// </summary>
        protected void initialiseControl()
        {
            _TableTyp = protocolTable.TypProtokolu;
            _treeID = (int)protocolTable.TREk_1_ID;
            _label = protocolTable.ProtocolTitle;
            UpdateColumnListAndConfig();
            SetStylDataGridView();
            kontrolkaWarunkowOgolnych?.PrepareLabelParameter(protocolTable.columnOptions);
            PanelGorny.ValuesPrimary.Heading = protocolTable.ProtocolTitle;
            LoadPanelGorny();
            LoadData();
        }

        /// <summary>
        /// Reads the rows again and gives the grid as many; the current cell stays where it was
        /// when that row still exists.
        /// </summary>
        public override void LoadData()
        {
            Point pozycja = new Point(-1, -1);
            if (dataGridView.CurrentCell != null)
            {
                pozycja = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            }
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();
            int wiersze = protocolTable.ReLoadRow();
            if (wiersze > 0)
            {
                dataGridView.Rows.Add(wiersze);
            }
            if (pozycja.Y > -1 && pozycja.Y < dataGridView.Rows.Count && dataGridView.Columns[pozycja.X].Visible)
            {
                dataGridView.CurrentCell = dataGridView.Rows[pozycja.Y].Cells[pozycja.X];
            }
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// The rows are written as they are edited; only the upper panel is saved here.
        /// </summary>
        public override void SaveData(bool autoCreateUndo)
        {
            SavePanelGorny();
        }

        #region kolumny
        /// <summary>
        /// Creates one grid column for each column of the table, in the order of the column setup
        /// (index): Name and DataPropertyName are the table column, Tag its ColumnSetup, the header
        /// its text with the unit. List columns get their values from the language section
        /// ComboBoxSource. Widths follow the zoom.
        /// </summary>
        public override void UpdateColumnListAndConfig()
        {
            int wiersze = dataGridView.Rows.Count;
            List<ColumnSetup> kolumny = new List<ColumnSetup>(protocolTable.columnOptions.Values);
            // Columns of equal index keep the order of the table.
            List<ColumnSetup> wKolejnosciTabeli = new List<ColumnSetup>(kolumny);
            kolumny.Sort((a, b) => a.index != b.index ? a.index.CompareTo(b.index) : wKolejnosciTabeli.IndexOf(a).CompareTo(wKolejnosciTabeli.IndexOf(b)));

            dataGridView.SuspendLayout();
            dataGridView.Columns.Clear();
            foreach (ColumnSetup kolumna in kolumny)
            {
                DataGridViewColumn nowa;
                if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                {
                    DataGridViewComboBoxColumn lista = new DataGridViewComboBoxColumn();
                    lista.DataSource = ZrodloListy(kolumna.dataSource);
                    lista.ValueMember = "Key";
                    lista.DisplayMember = "Value";
                    lista.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    nowa = lista;
                }
                else
                {
                    nowa = new DataGridViewTextBoxColumn();
                }
                nowa.Name = kolumna.columnName;
                nowa.DataPropertyName = kolumna.columnName;
                nowa.Tag = kolumna;
                nowa.ValueType = typeof(string);
                nowa.HeaderText = kolumna.headerText.Replace("{-90}", null);
                nowa.ToolTipText = kolumna.hint;
                nowa.Visible = kolumna.visible;
                nowa.ReadOnly = !kolumna.canEdit;
                nowa.SortMode = DataGridViewColumnSortMode.NotSortable;
                nowa.Width = Math.Max(5, (int)(kolumna.width * zoom));
                dataGridView.Columns.Add(nowa);
            }
            // Removing the columns removed the rows too.
            if (wiersze > 0 && dataGridView.Rows.Count == 0)
            {
                dataGridView.Rows.Add(wiersze);
            }
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// The values of a list column (Key) with their texts (Value), from the language section
        /// ComboBoxSource, keys "source.0", "source.1"... up to the first missing number.
        /// </summary>
        private DataTable ZrodloListy(string zrodlo)
        {
            DataTable lista = new DataTable();
            lista.Columns.Add("Key");
            lista.Columns.Add("Value");
            for (int i = 0; ; i++)
            {
                string tekst = Program.interfaceLang.ReadString("ComboBoxSource", zrodlo + "." + i.ToString(), null);
                if (tekst == null) break;
                lista.Rows.Add(i.ToString(), tekst);
            }
            return lista;
        }
        #endregion kolumny

        #region dodawanie i usuwanie wierszy
        /// <summary>
        /// Removes the selected rows (one undo step) and keeps the cursor near where it was.
        /// </summary>
        internal void DeleteRows()
        {
            if (dataGridView.CurrentCell == null) return;
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            Point pozycja = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            List<ProtocolClassTableAndElements.paraIdTypWiersza> zaznaczone = selectedTABk_1_IDAndRowTyp();
            List<int> indeksy = new List<int>();
            foreach (ProtocolClassTableAndElements.paraIdTypWiersza wiersz in zaznaczone) indeksy.Add(wiersz.rowIndex);
            indeksy.Sort();

            // From the last row up, so the indexes still to remove do not move. The grid rows go
            // before the data: removing them raises SelectionChanged, which reads the rows' data.
            for (int i = indeksy.Count - 1; i > -1; i--)
            {
                dataGridView.Rows.RemoveAt(indeksy[i]);
            }
            protocolTable.DeleteRows(zaznaczone, null, Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows").Replace("%1%", zaznaczone.Count.ToString()));
            protocolTable.ReLoadRow();
            if (pozycja.Y > dataGridView.Rows.Count - 1) pozycja.Y = dataGridView.Rows.Count - 1;
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.ClearSelection();
                dataGridView.CurrentCell = dataGridView.Rows[pozycja.Y].Cells[pozycja.X];
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends count empty data rows with the defaults and the current general conditions.
        /// </summary>
        internal void AddNewDataRowInEndTable(int count)
        {
            DodajWierszeNaKoncu(count, null);
        }

        /// <summary>
        /// Appends one data row for each given row: its values over the defaults and the current
        /// general conditions.
        /// </summary>
        internal void AddNewDataRowInEndTable(List<Dictionary<string, object>> rows)
        {
            DodajWierszeNaKoncu(rows.Count, rows);
        }

        internal void AddNewDataRowBeforeCurrentRow(int count)
        {
            AddNewDataRowBeforeCurrentRow(count, null, false);
        }

        internal void AddNewDataRowBeforeCurrentRow(List<Dictionary<string, object>> rows)
        {
            AddNewDataRowBeforeCurrentRow(rows.Count, rows, true);
        }

        /// <summary>
        /// Inserts count data rows before the current row (at the end when there is none), with
        /// the defaults of that place and the current general conditions; with useGivenRows the
        /// values of rows go over them. The cursor goes to the first new row.
        /// </summary>
        internal void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> rows, bool useGivenRows)
        {
            if (dataGridView.CurrentCell == null)
            {
                DodajWierszeNaKoncu(count, useGivenRows ? rows : null);
                return;
            }
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            Point pozycja = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            List<Dictionary<string, object>> nowe = protocolTable.GenerateDefaultDataToNewDataRowBefore(pozycja.Y, count, GetWarunkiOgolne());
            if (useGivenRows) NalozWartosci(nowe, rows);
            protocolTable.InsertDataRow(null, nowe, Program.interfaceLang.ReadString("Undo", "AddRow", "AddRow").Replace("%1%", count.ToString()));
            int wiersze = protocolTable.ReLoadRow();
            if (wiersze > dataGridView.Rows.Count)
            {
                dataGridView.Rows.Insert(pozycja.Y, wiersze - dataGridView.Rows.Count);
            }
            dataGridView.CurrentCell = dataGridView.Rows[pozycja.Y].Cells[pozycja.X];
            RecalculateRowHeight(pozycja.Y, count);
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        private void DodajWierszeNaKoncu(int count, List<Dictionary<string, object>> rows)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            int kolumna = dataGridView.CurrentCell != null ? dataGridView.CurrentCell.ColumnIndex : PierwszaWidocznaKolumna();
            int pierwszy = dataGridView.Rows.Count;
            List<Dictionary<string, object>> nowe = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, GetWarunkiOgolne());
            if (rows != null) NalozWartosci(nowe, rows);
            protocolTable.AddDataRowToEnd(nowe, Program.interfaceLang.ReadString("Undo", "AddRow", "AddRow").Replace("%1%", count.ToString()));
            int wiersze = protocolTable.ReLoadRow();
            if (wiersze > dataGridView.Rows.Count)
            {
                dataGridView.Rows.Add(wiersze - dataGridView.Rows.Count);
            }
            if (pierwszy < dataGridView.Rows.Count && kolumna > -1)
            {
                dataGridView.ClearSelection();
                dataGridView.CurrentCell = dataGridView.Rows[pierwszy].Cells[kolumna];
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the values of each given row over the generated row of the same position.
        /// </summary>
        private static void NalozWartosci(List<Dictionary<string, object>> nowe, List<Dictionary<string, object>> wartosci)
        {
            for (int i = 0; i < nowe.Count && i < wartosci.Count; i++)
            {
                foreach (KeyValuePair<string, object> para in wartosci[i])
                {
                    nowe[i][para.Key] = para.Value;
                }
            }
        }

        private int PierwszaWidocznaKolumna()
        {
            DataGridViewColumn kolumna = dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return kolumna == null ? -1 : kolumna.Index;
        }
        #endregion dodawanie i usuwanie wierszy

        #region wysokosc wierszy
        /// <summary>
        /// Fits the height of count rows from firstRow on to their wrapped text.
        /// </summary>
        private void RecalculateRowHeight(int firstRow, int count)
        {
            for (int i = firstRow; i < firstRow + count && i < dataGridView.Rows.Count; i++)
            {
                if (i < 0) continue;
                dataGridView.Rows[i].Height = CalculateRowHeight(i);
            }
        }

        /// <summary>
        /// Height that shows the whole wrapped text of the row: of the title across the row for
        /// a title row, else of its highest visible cell.
        /// </summary>
        private int CalculateRowHeight(int rowIndex)
        {
            TextFormatFlags flagi = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;
            if (protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.TitleRow)
            {
                Font czcionkaTytulu = CzcionkaTytulu();
                object tytul = protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnTitleText);
                int szerokosc = Math.Max(10, SzerokoscWidocznychKolumn() - 4);
                int wysokoscTytulu = TextRenderer.MeasureText(tytul == null ? "" : tytul.ToString(), czcionkaTytulu, new Size(szerokosc, int.MaxValue), flagi).Height;
                return Math.Max(czcionkaTytulu.Height + 8, wysokoscTytulu + 6);
            }
            Font czcionka = dataGridView.DefaultCellStyle.Font;
            int wysokosc = czcionka.Height;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (!dataGridView.Columns[i].Visible) continue;
                ColumnSetup kolumna = (ColumnSetup)dataGridView.Columns[i].Tag;
                string tekst = TekstKomorki(protocolTable.ValueNeed(rowIndex, kolumna.columnName), kolumna);
                if (tekst.Length == 0) continue;
                int h = TextRenderer.MeasureText(tekst, czcionka, new Size(Math.Max(5, dataGridView.Columns[i].Width - 4), int.MaxValue), flagi).Height;
                if (h > wysokosc) wysokosc = h;
            }
            return Math.Max(czcionka.Height + 8, wysokosc + 6);
        }

        /// <summary>
        /// Fits the header row to the highest wrapped column header.
        /// </summary>
        private void CalculateHeaderRowHeight()
        {
            Font czcionka = dataGridView.ColumnHeadersDefaultCellStyle.Font;
            int wysokosc = czcionka.Height;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (!dataGridView.Columns[i].Visible) continue;
                int h = TextRenderer.MeasureText(dataGridView.Columns[i].HeaderText, czcionka, new Size(Math.Max(5, dataGridView.Columns[i].Width - 4), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix).Height;
                if (h > wysokosc) wysokosc = h;
            }
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView.ColumnHeadersHeight = wysokosc + 10;
        }

        /// <summary>
        /// Width of the visible columns together; summed here because Mono's
        /// GetColumnsWidth(Visible) gives 0.
        /// </summary>
        private int SzerokoscWidocznychKolumn()
        {
            int szerokosc = 0;
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                if (kolumna.Visible) szerokosc += kolumna.Width;
            }
            return szerokosc;
        }

        private void kryptonDataGridView1_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
        {
            e.Height = CalculateRowHeight(e.RowIndex);
        }
        #endregion wysokosc wierszy

        #region styl
        /// <summary>
        /// Fonts and colours of the table kind (TableStylSetting), scaled by the zoom.
        /// </summary>
        private void SetStylDataGridView()
        {
            ustawieniaStylu = new TableStylSetting(protocolTable.TypProtokolu, false, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));

            dataGridView.ColumnHeadersDefaultCellStyle.Font = Skaluj(ustawieniaStylu.CzcionkaNaglowka);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorNagowkaTlo;
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dataGridView.DefaultCellStyle.Font = Skaluj(ustawieniaStylu.CzcionkaPomiarow);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            // A selected cell shows the measurement colours swapped.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView.RowTemplate.Height = dataGridView.DefaultCellStyle.Font.Height + 8;

            CalculateHeaderRowHeight();
        }

        private Font Skaluj(Font czcionka)
        {
            return new Font(czcionka.Name, czcionka.Size * zoom, czcionka.Style);
        }

        private Font CzcionkaTytulu()
        {
            return Skaluj(ustawieniaStylu.CzcionkaTytul);
        }

        /// <summary>
        /// Background of a data cell other than its grade colour; Color.Empty keeps the grade
        /// colour. Subclasses grey out cells that do not apply to the row.
        /// </summary>
        protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return Color.Empty;
        }

        /// <summary>
        /// Colours of a data row as printed: failed grade ("2") first, then a row with a remark,
        /// else the passed colours.
        /// </summary>
        private void KoloryWiersza(int rowIndex, out Color tekst, out Color tlo)
        {
            object ocena = protocolTable.SpecyficzneKolumny.ColumnOcena == null ? null : protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnOcena);
            object uwagi = protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi);
            if (ocena != null && ocena.ToString() == "2")
            {
                tekst = ustawieniaStylu.KolorPomiarowTextNOK;
                tlo = ustawieniaStylu.KolorPomiarowTloNOK;
            }
            else if (uwagi != null && uwagi.ToString().Length > 0)
            {
                tekst = ustawieniaStylu.KolorPomiarowTextWorning;
                tlo = ustawieniaStylu.KolorPomiarowTloWorning;
            }
            else
            {
                tekst = ustawieniaStylu.KolorPomiarowTextOK;
                tlo = ustawieniaStylu.KolorPomiarowTloOK;
            }
        }
        #endregion styl

        #region zdarzenia dataGridView
        /// <summary>
        /// The text of a stored value as printed: a list value by its text, a date short, a
        /// number (stored in the base unit) in the column's prefix and rounding, anything else as
        /// it is.
        /// </summary>
        private static string TekstKomorki(object wartosc, ColumnSetup kolumna)
        {
            if (wartosc == null || wartosc is DBNull) return "";
            if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                return Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, wartosc.ToString());
            if (wartosc is DateTime) return ((DateTime)wartosc).ToShortDateString();
            decimal liczba;
            if (wartosc is decimal) liczba = (decimal)wartosc;
            else if (!decimal.TryParse(wartosc.ToString(), out liczba)) return wartosc.ToString();
            return KrookooUnit.ConvertFromTo(liczba, EnumPrefix.NaN, kolumna.prefix, kolumna.round);
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            ColumnSetup kolumna = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            string tekst = TekstKomorki(e.Value, kolumna);
            decimal liczba;
            if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox || kolumna.typ == ColumnSetup.EnumTypKolumny.CheckBox)
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (e.Value is decimal || (e.Value is string && decimal.TryParse((string)e.Value, out liczba)))
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            e.Value = tekst;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// The stored value of the cell; a number of a value column comes as a decimal in the base
        /// unit, as the conditions panels and the formatting read it.
        /// </summary>
        private void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnSetup kolumna = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            object wartosc = protocolTable.ValueNeed(e.RowIndex, kolumna.columnName);
            decimal liczba;
            if ((kolumna.typ == ColumnSetup.EnumTypKolumny.Value || kolumna.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                && wartosc is string && decimal.TryParse((string)wartosc, out liczba))
            {
                wartosc = liczba;
            }
            e.Value = wartosc;
        }

        /// <summary>
        /// Writes a typed value. In a value column a number is read in the column's unit and
        /// stored in the base unit; text that is no number is stored as text (">" before a number
        /// keeps it, in the column's format), which the table's calculation leaves ungraded.
        /// </summary>
        private void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnSetup kolumna = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            object wartosc = e.Value;
            string tekst = (wartosc == null || wartosc is DBNull) ? "" : wartosc.ToString();
            if ((kolumna.typ == ColumnSetup.EnumTypKolumny.Value || kolumna.typ == ColumnSetup.EnumTypKolumny.OnlyValue) && tekst.Trim().Length > 0)
            {
                decimal liczba;
                if (KrookooUnit.ParseToDefaultUnit(tekst + kolumna.getUnit, out liczba))
                {
                    wartosc = liczba;
                }
                else
                {
                    tekst = tekst.Trim();
                    if (tekst.StartsWith(">") && KrookooUnit.ParseToDefaultUnit(tekst.Substring(1) + kolumna.getUnit, out liczba))
                    {
                        tekst = ">" + KrookooUnit.ConvertFromTo(liczba, EnumPrefix.NaN, kolumna.prefix, kolumna.round);
                    }
                    wartosc = tekst;
                }
            }
            protocolTable.ValuePush(e.RowIndex, kolumna.columnName, wartosc, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", tekst));
            RecalculateRowHeight(e.RowIndex, 1);
        }

        /// <summary>
        /// A width set by the user is kept in the protocol's column setup (at zoom 1).
        /// </summary>
        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ColumnSetup kolumna = (ColumnSetup)e.Column.Tag;
            kolumna.width = (int)(e.Column.Width / zoom);
            Program.protokol.ustawienia.SetColumnWidth(protocolTable.TypProtokolu, kolumna);
            CalculateHeaderRowHeight();
            if (dataGridView.Rows.Count > 0)
                dataGridView.UpdateRowHeightInfo(0, true);
        }

        private void kryptonDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            if (e.RowIndex == -1)
            {
                PaintNaglowekKolumny(e);
                e.Handled = true;
                return;
            }
            if (e.ColumnIndex == -1)
            {
                return;
            }

            bool zaznaczona = (e.State & DataGridViewElementStates.Selected) != 0;
            if (protocolTable.GetRowType(e.RowIndex) == ProtocolTableBase.rowType.TitleRow)
            {
                // The title text is drawn across the row in RowPostPaint.
                e.Graphics.FillRectangle(new SolidBrush(zaznaczona ? ustawieniaStylu.KolorTitleText : ustawieniaStylu.KolorTitleTlo), e.CellBounds);
                e.Handled = true;
                return;
            }

            Color tekst;
            Color tlo;
            KoloryWiersza(e.RowIndex, out tekst, out tlo);
            Color inneTlo = GetCellColorBack(e);
            if (inneTlo != Color.Empty) tlo = inneTlo;
            if (zaznaczona)
            {
                Color zamiana = tekst;
                tekst = tlo;
                tlo = zamiana;
            }
            e.Graphics.FillRectangle(new SolidBrush(tlo), e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);

            string wartosc = e.FormattedValue == null ? "" : e.FormattedValue.ToString();
            if (wartosc.Length > 0)
            {
                TextFormatFlags flagi = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) flagi |= TextFormatFlags.Right;
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) flagi |= TextFormatFlags.HorizontalCenter;
                Rectangle obszar = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, wartosc, e.CellStyle.Font, obszar, tekst, flagi);
            }
            // Read-only columns look faded.
            if (dataGridView.Columns[e.ColumnIndex].ReadOnly && !(dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            e.Handled = true;
        }

        private void PaintNaglowekKolumny(DataGridViewCellPaintingEventArgs e)
        {
            Rectangle obszar = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(dataGridView.ColumnHeadersDefaultCellStyle.BackColor), obszar);
            e.Graphics.DrawRectangle(new Pen(dataGridView.GridColor), obszar);
            string tekst = e.FormattedValue as string;
            if (!string.IsNullOrEmpty(tekst))
            {
                TextFormatFlags flagi = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping;
                TextRenderer.DrawText(e.Graphics, tekst, dataGridView.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, dataGridView.ColumnHeadersDefaultCellStyle.ForeColor, flagi);
            }
        }

        /// <summary>
        /// Writes the title of a title row across all visible columns; it scrolls with the grid
        /// and never covers the row headers.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0 || protocolTable.GetRowType(e.RowIndex) != ProtocolTableBase.rowType.TitleRow) return;
            object tytul = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnTitleText);
            string tekst = tytul == null ? "" : tytul.ToString();
            bool zaznaczony = ((e.State & DataGridViewElementStates.Selected) != 0) || dataGridView.Rows[e.RowIndex].Selected;
            Color kolorTekstu = zaznaczony ? ustawieniaStylu.KolorTitleTlo : ustawieniaStylu.KolorTitleText;

            int szerokosc = SzerokoscWidocznychKolumn();
            Rectangle obszar = new Rectangle(dataGridView.RowHeadersWidth - dataGridView.HorizontalScrollingOffset + 4, e.RowBounds.Top, szerokosc - 8, e.RowBounds.Height);
            Region staryClip = e.Graphics.Clip;
            e.Graphics.SetClip(new Rectangle(dataGridView.RowHeadersWidth, e.RowBounds.Top, Math.Max(0, e.RowBounds.Right - dataGridView.RowHeadersWidth), e.RowBounds.Height));
            TextRenderer.DrawText(e.Graphics, tekst, CzcionkaTytulu(), obszar, kolorTekstu, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping);
            e.Graphics.Clip = staryClip;
        }
        #endregion zdarzenia dataGridView

        /// <summary>
        /// Translates the controls, and the grid's context menu items by their Tag from the
        /// section parentTableForm; a menu is no control, so the control pass does not reach it.
        /// </summary>
        internal override void ReloadLang()
        {
            base.ReloadLang();
            TlumaczMenu(parentTableFormDataGridViewcontextMenu.Items);
        }

        private static void TlumaczMenu(IEnumerable<KryptonContextMenuItemBase> elementy)
        {
            foreach (KryptonContextMenuItemBase element in elementy)
            {
                KryptonContextMenuItem pozycja = element as KryptonContextMenuItem;
                if (pozycja != null)
                {
                    pozycja.Text = Program.interfaceLang.ReadString("parentTableForm", (string)pozycja.Tag, pozycja.Text);
                    TlumaczMenu(pozycja.Items);
                }
                else if (element is KryptonContextMenuItems)
                {
                    TlumaczMenu(((KryptonContextMenuItems)element).Items);
                }
            }
        }

        /// <summary>
        /// Makes this table the receiver of the meter and schematic data windows, or stops it
        /// being one; the host calls it when the table's page is selected or left.
        /// </summary>
        internal void OdbiorcaDanych(bool odbiera)
        {
            if (odbiera) ZalogujSieJakoOdbiorcaDanych();
            else WylogujSieJakoOdbiorcaDanych();
        }

        /// <summary>
        /// True when the row at rowIndex is a title row; for dialogs that see only the grid.
        /// </summary>
        internal bool IsTitleRow(int rowIndex)
        {
            return protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.TitleRow;
        }
    }
}
