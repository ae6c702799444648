using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;

namespace LannoTro.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// One measurement or attachment table of the open protocol, seen for one tree element: the
    /// SQLite table named after TypProtokolu holds the rows of every element, and this object
    /// keeps the rows of its element (TAB_TreID) in TAB_Index order. Row indexes are positions in
    /// that order, as the grids show them. Every write runs the subclass's CalculateField first and
    /// reloads the rows afterwards.
    /// </summary>
    abstract class ProtocolTableBase
    {
        /// <summary>
        /// TAB_RowTyp codes. serie marks copied data rows, so it is the data-row code.
        /// </summary>
        internal enum rowType : long { DataRow = 1, TitleRow = 2, serie = 1 }

        /// <summary>
        /// Time (ticks) of the remark kept in the remarks column.
        /// </summary>
        const string ColumnUwagiTime = "TAB_UwagiTime";

        protected SpecificColumnNameClass specyficzneKolumny;
        /// <summary>
        /// Groups of columns that one fuse pick fills, each a list of column names ending with ';'.
        /// </summary>
        protected List<string> groupFuseField;
        /// <summary>
        /// The protocol's setup of every column of this table.
        /// </summary>
        internal Dictionary<string, ColumnSetup> columnOptions = new Dictionary<string, ColumnSetup>();

        long _TREk_1_ID;
        /// <summary>
        /// The rows of this tree element in TAB_Index order.
        /// </summary>
        DataTable wiersze = new DataTable();

        /// <summary>
        /// An object that touches no database, e.g. to read the CREATE text.
        /// </summary>
        protected ProtocolTableBase()
        {
            SetGroupField();
        }

        /// <summary>
        /// The table kind is set by the subclass after this, so nothing here reads it.
        /// </summary>
        protected ProtocolTableBase(long TREk_1_ID)
        {
            _TREk_1_ID = TREk_1_ID;
            SetGroupField();
        }

        internal TableAndElements TypProtokolu { get; set; }

        internal SpecificColumnNameClass SpecyficzneKolumny
        {
            get
            {
                if (specyficzneKolumny == null) specyficzneKolumny = new SpecificColumnNameClass(TypProtokolu);
                return specyficzneKolumny;
            }
        }

        internal long TREk_1_ID { get { return _TREk_1_ID; } }

        internal string ProtocolTitle { get { return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TypProtokolu); } }

        internal int RowCount { get { return wiersze.Rows.Count; } }

        internal List<string> grupyFuse { get { return groupFuseField; } }

        #region tabela
        /// <summary>
        /// CREATE text with the columns every table has, left open for the subclass's columns and
        /// closing parenthesis.
        /// </summary>
        protected virtual string createString()
        {
            return "CREATE TABLE IF NOT EXISTS `" + TypProtokolu.ToString() + "` ("
                + SpecyficzneKolumny.ColumnNameTABk_1_ID + " INTEGER PRIMARY KEY AUTOINCREMENT,"
                + SpecyficzneKolumny.ColumnTreeID + " INTEGER,"
                + SpecyficzneKolumny.ColumnNameTAB_Index + " INTEGER,"
                + SpecyficzneKolumny.ColumnNameRowTyp + " INTEGER,"
                + SpecyficzneKolumny.ColumnNo + " INTEGER,"
                + SpecyficzneKolumny.ColumnRowInfo + " TEXT,"
                + ColumnUwagiTime + " INTEGER";
        }

        /// <summary>
        /// Creates the table when the protocol does not have it yet, then reads the rows and the
        /// column setup. False when the table cannot be created.
        /// </summary>
        protected bool TRECreateTable()
        {
            if (!Program.protokol.TableExist(TypProtokolu.ToString()))
            {
                if (!Program.protokol.TableAndProtocolElements.CreateTable(createString())) return false;
            }
            ReLoadRow();
            columnOptions.Clear();
            for (int i = 0; i < wiersze.Columns.Count; i++)
            {
                string kolumna = wiersze.Columns[i].ColumnName;
                columnOptions.Add(kolumna, Program.protokol.ustawienia.GetColumnSetup(TypProtokolu.ToString(), kolumna, i));
            }
            return true;
        }

        /// <summary>
        /// Reads the rows of this tree element again; returns their number.
        /// </summary>
        internal int ReLoadRow()
        {
            DataTable nowe = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT * FROM `" + TypProtokolu.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnTreeID + "`=@TreID ORDER BY `"
                + SpecyficzneKolumny.ColumnNameTAB_Index + "`,`" + SpecyficzneKolumny.ColumnNameTABk_1_ID + "`";
            cmd.Parameters.Add("@TreID", DbType.Int64).Value = _TREk_1_ID;
            if (Program.protokol.Execute(cmd, nowe)) wiersze = nowe;
            return wiersze.Rows.Count;
        }

        /// <summary>
        /// The stored value (DBNull when empty); null for a row or column that does not exist.
        /// </summary>
        internal object ValueNeed(int rowIndex, string columnName)
        {
            if (rowIndex < 0 || rowIndex >= wiersze.Rows.Count || columnName == null || !wiersze.Columns.Contains(columnName)) return null;
            return wiersze.Rows[rowIndex][columnName];
        }

        internal rowType GetRowType(int rowIndex)
        {
            object typ = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp);
            if (typ == null || typ is DBNull) return rowType.DataRow;
            return (rowType)Convert.ToInt64(typ);
        }

        long IdWiersza(int rowIndex)
        {
            return Convert.ToInt64(wiersze.Rows[rowIndex][SpecyficzneKolumny.ColumnNameTABk_1_ID]);
        }

        /// <summary>
        /// TAB_Index that a row appended now gets.
        /// </summary>
        long IndeksNaKoncu()
        {
            long ret = 0;
            foreach (DataRow wiersz in wiersze.Rows)
            {
                object o = wiersz[SpecyficzneKolumny.ColumnNameTAB_Index];
                if (!(o is DBNull) && Convert.ToInt64(o) >= ret) ret = Convert.ToInt64(o) + 1;
            }
            return ret;
        }

        /// <summary>
        /// TAB_Index of the row at rowIndex; the end when there is no such row.
        /// </summary>
        long IndeksWiersza(int rowIndex)
        {
            object o = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameTAB_Index);
            if (o == null || o is DBNull) return IndeksNaKoncu();
            return Convert.ToInt64(o);
        }
        #endregion tabela

        #region obliczenia
        /// <summary>
        /// False for title rows (by the row type in dane, else by the stored row); rowIndex -1 is
        /// a row not stored yet.
        /// </summary>
        protected bool CanCalculateRow(int rowIndex, Dictionary<string, object> dane)
        {
            object typ;
            if (dane.TryGetValue(SpecyficzneKolumny.ColumnNameRowTyp, out typ) && typ != null && !(typ is DBNull))
                return Convert.ToInt64(typ) != (long)rowType.TitleRow;
            if (rowIndex > -1) return GetRowType(rowIndex) != rowType.TitleRow;
            return true;
        }

        /// <summary>
        /// False when the grade is set in dane itself (the user's choice), or the stored grade is
        /// hidden ("3") or fixed ("4").
        /// </summary>
        protected bool CanCalculateEvaluate(int rowIndex, Dictionary<string, object> dane)
        {
            object ocena;
            if (dane.TryGetValue(SpecyficzneKolumny.ColumnOcena, out ocena) && ocena != null && ocena.ToString() != "") return false;
            if (rowIndex > -1)
            {
                object zapisana = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                if (zapisana != null && (zapisana.ToString() == "3" || zapisana.ToString() == "4")) return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the values that follow from the edited ones (and the grade) to dane before it is
        /// written.
        /// </summary>
        internal virtual void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
        }
        #endregion obliczenia

        #region bezpieczniki
        protected virtual void SetGroupField()
        {
            groupFuseField = new List<string>();
        }

        internal virtual void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
        }

        internal virtual bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            return false;
        }

        internal virtual Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            return null;
        }

        /// <summary>
        /// The fuse of the row's group, with the time taken from the row.
        /// </summary>
        internal Fuse GetFuseFromGroup(string columnName, int rowIndex)
        {
            return GetFuseFromGroup(columnName, rowIndex, decimal.MinValue);
        }

        /// <summary>
        /// Index of the fuse group the column belongs to; -1 when none.
        /// </summary>
        internal int GetFuseGroupNumber(string columnName)
        {
            for (int i = 0; i < groupFuseField.Count; i++)
            {
                if (groupFuseField[i].Contains(columnName + ";")) return i;
            }
            return -1;
        }

        /// <summary>
        /// The disconnection time (TAB_Ta) of the row, for which a fuse's trip current is looked
        /// up; 0 when the row has none.
        /// </summary>
        internal decimal GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            decimal ta;
            object o = ValueNeed(rowIndex, "TAB_Ta");
            if (o != null && decimal.TryParse(o.ToString(), out ta)) return ta;
            return 0;
        }
        #endregion bezpieczniki

        #region symbole i nowe wiersze
        /// <summary>
        /// Symbol of the last data row: the one the next appended row follows.
        /// </summary>
        protected virtual string GetLastSybol()
        {
            return GetSybolForElement(wiersze.Rows.Count);
        }

        /// <summary>
        /// Symbol of the nearest data row above rowIndex: the one a row inserted there follows.
        /// </summary>
        protected virtual string GetSybolForElement(int rowIndex)
        {
            object symbol = WartoscPrzed(rowIndex, SpecyficzneKolumny.ColumnSymbol);
            return symbol == null ? null : symbol.ToString();
        }

        /// <summary>
        /// The column's value in the nearest data row above rowIndex that has one; null when
        /// there is none.
        /// </summary>
        object WartoscPrzed(int rowIndex, string columnName)
        {
            for (int i = Math.Min(rowIndex, wiersze.Rows.Count) - 1; i >= 0; i--)
            {
                if (GetRowType(i) != rowType.DataRow) continue;
                object o = ValueNeed(i, columnName);
                if (o != null && o.ToString() != "") return o;
            }
            return null;
        }

        /// <summary>
        /// The symbol with its trailing number raised by one, keeping the number's width ("A09"
        /// gives "A10"); null when it does not end with a number.
        /// </summary>
        internal string TryGenerateNextSymbol(string symbol)
        {
            if (string.IsNullOrEmpty(symbol)) return null;
            int poczatek = symbol.Length;
            while (poczatek > 0 && char.IsDigit(symbol[poczatek - 1])) poczatek--;
            if (poczatek == symbol.Length) return null;
            string cyfry = symbol.Substring(poczatek);
            decimal numer = decimal.Parse(cyfry, CultureInfo.InvariantCulture) + 1;
            return symbol.Substring(0, poczatek) + numer.ToString(new string('0', cyfry.Length), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Number (ColumnNo) of the nearest numbered data row above rowIndex; 0 when there is none.
        /// </summary>
        long NumerPrzed(int rowIndex)
        {
            object numer = WartoscPrzed(rowIndex, SpecyficzneKolumny.ColumnNo);
            return numer == null ? 0 : Convert.ToInt64(numer);
        }

        /// <summary>
        /// Values of count new data rows from TAB_Index pierwszyIndeks on: tree element, order,
        /// row type, number, the next symbols after poprzedniSymbol (while the user's auto symbol
        /// switch is on), and the given defaults.
        /// </summary>
        List<Dictionary<string, object>> NoweWiersze(int count, long pierwszyIndeks, long poprzedniNumer, string poprzedniSymbol, Dictionary<string, object> defaultValues)
        {
            List<Dictionary<string, object>> ret = new List<Dictionary<string, object>>();
            string symbol = poprzedniSymbol;
            bool autoSymbol = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.autoSymbolEnable, true);
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dane = new Dictionary<string, object>();
                dane.Add(SpecyficzneKolumny.ColumnTreeID, _TREk_1_ID);
                dane.Add(SpecyficzneKolumny.ColumnNameTAB_Index, pierwszyIndeks + i);
                dane.Add(SpecyficzneKolumny.ColumnNameRowTyp, (long)rowType.DataRow);
                dane.Add(SpecyficzneKolumny.ColumnNo, poprzedniNumer + 1 + i);
                symbol = autoSymbol ? TryGenerateNextSymbol(symbol) : null;
                if (!string.IsNullOrEmpty(symbol)) dane.Add(SpecyficzneKolumny.ColumnSymbol, symbol);
                if (defaultValues != null)
                {
                    foreach (KeyValuePair<string, object> para in defaultValues)
                    {
                        if (!dane.ContainsKey(para.Key)) dane.Add(para.Key, para.Value);
                    }
                }
                ret.Add(dane);
            }
            return ret;
        }

        internal List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> defaultValues)
        {
            return NoweWiersze(count, IndeksNaKoncu(), NumerPrzed(wiersze.Rows.Count), GetLastSybol(), defaultValues);
        }

        internal List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int rowIndex, int count)
        {
            return GenerateDefaultDataToNewDataRowBefore(rowIndex, count, null);
        }

        internal List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int rowIndex, int count, Dictionary<string, object> defaultValues)
        {
            return NoweWiersze(count, IndeksWiersza(rowIndex), NumerPrzed(rowIndex), GetSybolForElement(rowIndex), defaultValues);
        }

        Dictionary<string, object> WierszTytulowy(long indeks, Dictionary<string, object> values)
        {
            Dictionary<string, object> ret = values == null ? new Dictionary<string, object>() : new Dictionary<string, object>(values);
            ret[SpecyficzneKolumny.ColumnTreeID] = _TREk_1_ID;
            ret[SpecyficzneKolumny.ColumnNameTAB_Index] = indeks;
            ret[SpecyficzneKolumny.ColumnNameRowTyp] = (long)rowType.TitleRow;
            return ret;
        }

        internal Dictionary<string, object> DictionaryForTitleRowOnEnd(Dictionary<string, object> values)
        {
            return WierszTytulowy(IndeksNaKoncu(), values);
        }

        internal Dictionary<string, object> DictionaryForTitleRowOnBefore(int rowIndex, Dictionary<string, object> values)
        {
            return WierszTytulowy(IndeksWiersza(rowIndex), values);
        }
        #endregion symbole i nowe wiersze

        #region zapis
        /// <summary>
        /// Starts the undo point of an operation; a null label joins the previous point.
        /// </summary>
        static void PunktCofania(string undoLabel)
        {
            if (!string.IsNullOrEmpty(undoLabel)) Program.protokol.UNDOSetNewPoint(undoLabel);
        }

        /// <summary>
        /// The value as it is stored: text for characters and numbers (in the current culture, as
        /// the user types them), NULL for null.
        /// </summary>
        static object WartoscDoZapisu(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is char || value is decimal || value is double || value is float) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (value is Enum) return Convert.ToInt64(value);
            return value;
        }

        /// <summary>
        /// Adds the row (values of columns the table does not have are left out), first moving
        /// the rows from its TAB_Index on one place down.
        /// </summary>
        void WstawWiersz(Dictionary<string, object> dane)
        {
            Dictionary<string, object> wiersz = new Dictionary<string, object>(dane);
            wiersz.Remove(SpecyficzneKolumny.ColumnNameTABk_1_ID);
            wiersz[SpecyficzneKolumny.ColumnTreeID] = _TREk_1_ID;
            if (!wiersz.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp) || wiersz[SpecyficzneKolumny.ColumnNameRowTyp] == null)
                wiersz[SpecyficzneKolumny.ColumnNameRowTyp] = (long)rowType.DataRow;
            object indeks;
            if (!wiersz.TryGetValue(SpecyficzneKolumny.ColumnNameTAB_Index, out indeks) || indeks == null || indeks is DBNull)
                wiersz[SpecyficzneKolumny.ColumnNameTAB_Index] = IndeksNaKoncu();
            CalculateField(-1, wiersz);

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "UPDATE `" + TypProtokolu.ToString() + "` SET `" + SpecyficzneKolumny.ColumnNameTAB_Index + "`=`" + SpecyficzneKolumny.ColumnNameTAB_Index
                + "`+1 WHERE `" + SpecyficzneKolumny.ColumnTreeID + "`=@TreID AND `" + SpecyficzneKolumny.ColumnNameTAB_Index + "`>=@Index";
            cmd.Parameters.Add("@TreID", DbType.Int64).Value = _TREk_1_ID;
            cmd.Parameters.Add("@Index", DbType.Int64).Value = Convert.ToInt64(wiersz[SpecyficzneKolumny.ColumnNameTAB_Index]);
            Program.protokol.ExecuteNonQuery(cmd);
            cmd.Dispose();

            List<string> kolumny = new List<string>();
            List<string> parametry = new List<string>();
            cmd = new SQLiteCommand();
            foreach (KeyValuePair<string, object> para in wiersz)
            {
                if (!wiersze.Columns.Contains(para.Key)) continue;
                string parametr = "@p" + kolumny.Count.ToString();
                kolumny.Add("`" + para.Key + "`");
                parametry.Add(parametr);
                cmd.Parameters.AddWithValue(parametr, WartoscDoZapisu(para.Value));
            }
            cmd.CommandText = "INSERT INTO `" + TypProtokolu.ToString() + "` (" + string.Join(",", kolumny) + ") VALUES (" + string.Join(",", parametry) + ")";
            Program.protokol.ExecuteNonQuery(cmd);
            cmd.Dispose();
            // The next row's TAB_Index is compared with the rows as they are now.
            ReLoadRow();
        }

        /// <summary>
        /// Writes dane into the stored row at rowIndex. The row's identity, order and type stay;
        /// with fillOnlyEmpty only empty cells are filled, except the columns in notEdit.
        /// </summary>
        void ZapiszWiersz(int rowIndex, Dictionary<string, object> dane, bool fillOnlyEmpty, List<string> notEdit)
        {
            Dictionary<string, object> wiersz = new Dictionary<string, object>(dane);
            wiersz.Remove(SpecyficzneKolumny.ColumnNameTABk_1_ID);
            wiersz.Remove(SpecyficzneKolumny.ColumnTreeID);
            wiersz.Remove(SpecyficzneKolumny.ColumnNameTAB_Index);
            wiersz.Remove(SpecyficzneKolumny.ColumnNameRowTyp);
            if (fillOnlyEmpty)
            {
                foreach (string kolumna in new List<string>(wiersz.Keys))
                {
                    if (notEdit != null && notEdit.Contains(kolumna)) continue;
                    object stara = ValueNeed(rowIndex, kolumna);
                    if (stara != null && stara.ToString() != "") wiersz.Remove(kolumna);
                }
            }
            CalculateField(rowIndex, wiersz);

            List<string> przypisania = new List<string>();
            SQLiteCommand cmd = new SQLiteCommand();
            foreach (KeyValuePair<string, object> para in wiersz)
            {
                if (!wiersze.Columns.Contains(para.Key)) continue;
                string parametr = "@p" + przypisania.Count.ToString();
                przypisania.Add("`" + para.Key + "`=" + parametr);
                cmd.Parameters.AddWithValue(parametr, WartoscDoZapisu(para.Value));
            }
            if (przypisania.Count > 0)
            {
                cmd.CommandText = "UPDATE `" + TypProtokolu.ToString() + "` SET " + string.Join(",", przypisania) + " WHERE `" + SpecyficzneKolumny.ColumnNameTABk_1_ID + "`=@ID";
                cmd.Parameters.Add("@ID", DbType.Int64).Value = IdWiersza(rowIndex);
                Program.protokol.ExecuteNonQuery(cmd);
            }
            cmd.Dispose();
        }

        /// <summary>
        /// Adds the row after the last one, whatever TAB_Index it carries.
        /// </summary>
        void DopiszNaKoncu(Dictionary<string, object> dane)
        {
            Dictionary<string, object> nowy = new Dictionary<string, object>(dane);
            nowy[SpecyficzneKolumny.ColumnNameTAB_Index] = IndeksNaKoncu();
            WstawWiersz(nowy);
        }

        void Zakonczono()
        {
            Program.protokol.isModified = true;
            ReLoadRow();
        }

        /// <summary>
        /// Inserts the rows at the TAB_Index each of them carries (the end when it has none).
        /// </summary>
        internal void InsertDataRow(List<string> notEdit, Dictionary<string, object> dane, string undoLabel)
        {
            InsertDataRow(notEdit, new List<Dictionary<string, object>>() { dane }, undoLabel);
        }

        internal void InsertDataRow(List<string> notEdit, List<Dictionary<string, object>> dane, string undoLabel)
        {
            PunktCofania(undoLabel);
            foreach (Dictionary<string, object> wiersz in dane) WstawWiersz(wiersz);
            Zakonczono();
        }

        /// <summary>
        /// Inserts copies of rows: their own row ids are dropped.
        /// </summary>
        internal void InsertDataRowAsCopy(List<string> notEdit, List<Dictionary<string, object>> dane, string undoLabel)
        {
            InsertDataRow(notEdit, dane, undoLabel);
        }

        internal void AddDataRowToEnd(Dictionary<string, object> dane, string undoLabel)
        {
            AddDataRowToEnd(new List<Dictionary<string, object>>() { dane }, undoLabel);
        }

        /// <summary>
        /// Appends the rows after the last one, whatever TAB_Index they carry.
        /// </summary>
        internal void AddDataRowToEnd(List<Dictionary<string, object>> dane, string undoLabel)
        {
            PunktCofania(undoLabel);
            foreach (Dictionary<string, object> wiersz in dane) DopiszNaKoncu(wiersz);
            Zakonczono();
        }

        internal void AddDataRowToEndAsCopy(List<Dictionary<string, object>> dane, string undoLabel)
        {
            AddDataRowToEnd(dane, undoLabel);
        }

        internal void UpdateDataRow(int rowIndex, Dictionary<string, object> dane, bool fillOnlyEmpty, List<string> notEdit, string undoLabel)
        {
            UpdateDataRow(rowIndex, new List<Dictionary<string, object>>() { dane }, 1, fillOnlyEmpty, notEdit, undoLabel);
        }

        internal void UpdateDataRow(int rowIndex, List<Dictionary<string, object>> dane, bool fillOnlyEmpty, List<string> notEdit, string undoLabel)
        {
            UpdateDataRow(rowIndex, dane, dane.Count, fillOnlyEmpty, notEdit, undoLabel);
        }

        internal void UpdateDataRow(int rowIndex, List<Dictionary<string, object>> dane, bool fillOnlyEmpty, string undoLabel)
        {
            UpdateDataRow(rowIndex, dane, dane.Count, fillOnlyEmpty, null, undoLabel);
        }

        /// <summary>
        /// Writes count rows from rowIndex on, taking the values from dane in turn (again from the
        /// first when it runs out); rows past the end are appended. Returns the number appended.
        /// </summary>
        internal int UpdateDataRow(int rowIndex, List<Dictionary<string, object>> dane, int count, bool fillOnlyEmpty, List<string> notEdit, string undoLabel)
        {
            int dodane = 0;
            if (dane == null || dane.Count == 0) return 0;
            PunktCofania(undoLabel);
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> wiersz = dane[i % dane.Count];
                if (rowIndex + i < wiersze.Rows.Count)
                {
                    ZapiszWiersz(rowIndex + i, wiersz, fillOnlyEmpty, notEdit);
                }
                else
                {
                    DopiszNaKoncu(wiersz);
                    dodane++;
                }
            }
            Zakonczono();
            return dodane;
        }

        internal void ValuePush(int rowIndex, string columnName, object value, string undoLabel)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(columnName, value);
            UpdateDataRow(rowIndex, dane, false, null, undoLabel);
        }

        /// <summary>
        /// Writes the title row; with changeGroupParameters the other values go also into every
        /// data row of its group (down to the next title row).
        /// </summary>
        internal void UpdateTitleRow(int rowIndex, Dictionary<string, object> dane, bool changeGroupParameters, string section)
        {
            PunktCofania(Program.interfaceLang.ReadString("Undo", "editTitleRow", "editTitleRow"));
            ZapiszWiersz(rowIndex, dane, false, null);
            if (changeGroupParameters)
            {
                Dictionary<string, object> parametry = new Dictionary<string, object>(dane);
                parametry.Remove(SpecyficzneKolumny.ColumnTitleText);
                parametry.Remove(SpecyficzneKolumny.ColumnSymbol);
                for (int i = rowIndex + 1; i < wiersze.Rows.Count && GetRowType(i) != rowType.TitleRow; i++)
                {
                    ZapiszWiersz(i, parametry, false, null);
                }
            }
            Zakonczono();
        }

        internal void DeleteRows(List<ProtocolClassTableAndElements.paraIdTypWiersza> rows, object options, string undoLabel)
        {
            if (rows == null || rows.Count == 0) return;
            PunktCofania(undoLabel);
            foreach (ProtocolClassTableAndElements.paraIdTypWiersza wiersz in rows)
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `" + TypProtokolu.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameTABk_1_ID + "`=@ID";
                cmd.Parameters.Add("@ID", DbType.Int64).Value = wiersz.id;
                Program.protokol.ExecuteNonQuery(cmd);
                cmd.Dispose();
            }
            Zakonczono();
        }

        /// <summary>
        /// Each segment's rows change places with their neighbour: moving up the neighbour goes
        /// below them, moving down above them. The TAB_Index values of the rows are shared out
        /// again in the new order.
        /// </summary>
        internal bool MoveRows(bool up, List<ProtocolClassTableAndElements.moveSegment> segments, string undoLabel)
        {
            if (segments == null || segments.Count == 0) return false;
            PunktCofania(undoLabel);
            foreach (ProtocolClassTableAndElements.moveSegment segment in segments)
            {
                List<long> kolejnosc = new List<long>(segment.movedIDList);
                if (up) kolejnosc.Add(segment.idSasiada);
                else kolejnosc.Insert(0, segment.idSasiada);
                List<long> indeksy = new List<long>();
                foreach (long id in kolejnosc)
                {
                    DataRow[] znalezione = wiersze.Select(SpecyficzneKolumny.ColumnNameTABk_1_ID + "=" + id.ToString(CultureInfo.InvariantCulture));
                    if (znalezione.Length == 0) return false;
                    indeksy.Add(Convert.ToInt64(znalezione[0][SpecyficzneKolumny.ColumnNameTAB_Index]));
                }
                indeksy.Sort();
                for (int i = 0; i < kolejnosc.Count; i++)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = "UPDATE `" + TypProtokolu.ToString() + "` SET `" + SpecyficzneKolumny.ColumnNameTAB_Index + "`=@Index WHERE `" + SpecyficzneKolumny.ColumnNameTABk_1_ID + "`=@ID";
                    cmd.Parameters.Add("@Index", DbType.Int64).Value = indeksy[i];
                    cmd.Parameters.Add("@ID", DbType.Int64).Value = kolejnosc[i];
                    Program.protokol.ExecuteNonQuery(cmd);
                    cmd.Dispose();
                }
                ReLoadRow();
            }
            Zakonczono();
            return true;
        }

        /// <summary>
        /// The row's remark (the remarks column) and the time it was set.
        /// </summary>
        internal void GetWorningFromRow(int rowIndex, out long timeTicks, out string remark)
        {
            object o = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnUwagi);
            remark = o == null ? "" : o.ToString();
            o = ValueNeed(rowIndex, ColumnUwagiTime);
            timeTicks = (o == null || o is DBNull) ? 0 : Convert.ToInt64(o);
        }

        internal void SetWorningToRow(int rowIndex, string remark, long timeTicks)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, remark);
            dane.Add(ColumnUwagiTime, timeTicks);
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "SetWorning", "SetWorning"), true);
            ZapiszWiersz(rowIndex, dane, false, null);
            Zakonczono();
        }
        #endregion zapis
    }
}
