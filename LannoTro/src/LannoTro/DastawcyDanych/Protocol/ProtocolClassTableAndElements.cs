using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// The measurement tables of a protocol (one SQLite table per TableAndElements member, named
    /// after it) and the small values kept per table and tested object.
    /// </summary>
    class ProtocolClassTableAndElements
    {
        /// <summary>
        /// One run of neighbouring rows moved up or down together, and the row it swaps places
        /// with.
        /// </summary>
        internal class moveSegment
        {
            /// <summary>
            /// TABk_1_ID of the neighbouring row; -1 until it is known.
            /// </summary>
            internal long idSasiada = -1;
            internal ProtocolTableBase.rowType typSasiada;
            /// <summary>
            /// Number of data rows in the run.
            /// </summary>
            internal int testRowCount;
            /// <summary>
            /// TABk_1_ID of the moved rows, in grid order.
            /// </summary>
            internal List<long> movedIDList = new List<long>();

            internal void AddMovedIDList(long id)
            {
                movedIDList.Add(id);
            }
        }

        /// <summary>
        /// A selected row: its grid index, TABk_1_ID, TAB_Index and row type. Two entries are equal
        /// when they name the same row (id), and they sort by grid index.
        /// </summary>
        internal class paraIdTypWiersza : IComparable
        {
            internal long id;
            internal long index;
            internal int rowIndex;
            internal ProtocolTableBase.rowType typ;

            internal paraIdTypWiersza()
            {
            }

            internal paraIdTypWiersza(int rowIndex, long id, long index, ProtocolTableBase.rowType typ)
            {
                this.rowIndex = rowIndex;
                this.id = id;
                this.index = index;
                this.typ = typ;
            }

            public int CompareTo(object obj)
            {
                return rowIndex.CompareTo(((paraIdTypWiersza)obj).rowIndex);
            }

            public override bool Equals(object obj)
            {
                paraIdTypWiersza inny = obj as paraIdTypWiersza;
                return inny != null && inny.id == id;
            }

            public override int GetHashCode()
            {
                return id.GetHashCode();
            }
        }

        classProtokol owner;

        internal ProtocolClassTableAndElements(classProtokol _owner)
        {
            owner = _owner;
        }

        /// <summary>
        /// The kinds of measurement table, in the order they are offered.
        /// </summary>
        internal static TableAndElements[] GetOnlyTable()
        {
            return new TableAndElements[]
            {
                TableAndElements.TableR01,
                TableAndElements.TableR03,
                TableAndElements.TableR04A_STD15,
                TableAndElements.TableR04A_STD20,
                TableAndElements.TableR05,
                TableAndElements.TableR07,
                TableAndElements.TableR08,
                TableAndElements.TableR12,
            };
        }

        /// <summary>
        /// The kinds of measurement table this protocol file holds.
        /// </summary>
        internal TableAndElements[] TableList()
        {
            List<TableAndElements> ret = new List<TableAndElements>();
            foreach (TableAndElements tabela in GetOnlyTable())
            {
                if (TableExists(tabela)) ret.Add(tabela);
            }
            return ret.ToArray();
        }

        internal bool TableExists(TableAndElements table)
        {
            return owner.TableExist(table.ToString());
        }

        /// <summary>
        /// Runs a CREATE statement on the protocol through the owner, which wraps it in an undo
        /// point and commits it.
        /// </summary>
        internal bool CreateTable(string createCommand)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = createCommand;
            bool ret = owner.CreateTable(cmd, "PROGRAM");
            cmd.Dispose();
            return ret;
        }

        /// <summary>
        /// No change of the measurement tables is known for the step from version 2; their
        /// classes create them when they are first opened.
        /// </summary>
        internal bool UpdateStructure(int fromVersion)
        {
            return true;
        }

        /// <summary>
        /// Number of rows of the table that belong to the tree element; 0 when the table does not
        /// exist yet.
        /// </summary>
        internal long CheckCountDataInTableForTRE_ID(TableAndElements table, long TREk_1_ID)
        {
            if (!TableExists(table)) return 0;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM `" + table.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID";
            cmd.Parameters.Add("@TAB_TreID", DbType.Int64).Value = TREk_1_ID;
            object odp = owner.ExecuteScalar(cmd);
            cmd.Dispose();
            if (odp is long) return (long)odp;
            return 0;
        }

        /// <summary>
        /// TAB_RowTyp and TAB_Name of the rows of the tree element, in table order.
        /// </summary>
        internal DataTable LoadFullTableForSendStrucutre(TableAndElements table, long TREk_1_ID)
        {
            return WczytajWiersze("`TAB_RowTyp`,`TAB_Name`", table, TREk_1_ID);
        }

        /// <summary>
        /// All columns of the rows of the tree element, in table order.
        /// </summary>
        internal DataTable LoadFullTable(TableAndElements table, long TREk_1_ID)
        {
            return WczytajWiersze("*", table, TREk_1_ID);
        }

        private DataTable WczytajWiersze(string kolumny, TableAndElements table, long TREk_1_ID)
        {
            DataTable ret = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT " + kolumny + " FROM `" + table.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID ORDER BY `TAB_Index`";
            cmd.Parameters.Add("@TAB_TreID", DbType.Int64).Value = TREk_1_ID;
            owner.Execute(cmd, ret);
            return ret;
        }

        /// <summary>
        /// Key of a value kept for one table of one tree element, e.g. "TableR03.12.textBoxTheEnd".
        /// </summary>
        private string KluczDanych(TableAndElements table, long TREk_1_ID, string name)
        {
            return table.ToString() + "." + TREk_1_ID.ToString() + "." + name;
        }

        internal string LoadData(TableAndElements table, long TREk_1_ID, string name)
        {
            return LoadData(table, TREk_1_ID, name, "");
        }

        internal string LoadData(TableAndElements table, long TREk_1_ID, string name, string defaultValue)
        {
            return owner.SettingShortStringGet(KluczDanych(table, TREk_1_ID, name), defaultValue);
        }

        /// <summary>
        /// Stores the value only when it differs from the stored one, so saving an unchanged panel
        /// does not mark the protocol modified.
        /// </summary>
        internal void SaveData(TableAndElements table, long TREk_1_ID, string name, string value)
        {
            if (LoadData(table, TREk_1_ID, name, "") == (value ?? "")) return;
            owner.SettingShortStringZapisz(KluczDanych(table, TREk_1_ID, name), value);
        }

        /// <summary>
        /// The title of the table kind from the protocol's settings, else from the language file.
        /// </summary>
        internal string TableAndObjectElements_Title(TableAndElements table)
        {
            string ret = owner.ustawienia.GetValue("TableAndElements." + table.ToString() + ".Title", null);
            if (string.IsNullOrEmpty(ret))
            {
                ret = Program.interfaceLang.ReadString("TableAndElements", table.ToString(), table.ToString());
            }
            return ret;
        }

        /// <summary>
        /// The setup of every column the protocol's settings give an index for
        /// ("table.column.index"), sorted by index.
        /// </summary>
        internal List<ColumnSetup> LoadColumnsOptions(TableAndElements table)
        {
            List<ColumnSetup> ret = new List<ColumnSetup>();
            string poczatek = table.ToString() + ".";
            const string koniec = ".index";
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `Settings` WHERE `SET_Key` LIKE @SET_Key";
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = poczatek + "%" + koniec;
            DataTable klucze = new DataTable();
            owner.Execute(cmd, klucze);
            foreach (DataRow wiersz in klucze.Rows)
            {
                // LIKE ignores case and reads '_' as any character, so the key is checked again.
                string klucz = wiersz["SET_Key"].ToString();
                if (!klucz.StartsWith(poczatek, StringComparison.Ordinal) || !klucz.EndsWith(koniec, StringComparison.Ordinal)) continue;
                string kolumna = klucz.Substring(poczatek.Length, klucz.Length - poczatek.Length - koniec.Length);
                if (kolumna.Length == 0 || kolumna.Contains(".")) continue;
                int index;
                int.TryParse(wiersz["SET_Value"].ToString(), out index);
                ret.Add(owner.ustawienia.GetColumnSetup(table.ToString(), kolumna, index));
            }
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// The text shown for a stored value of a list column, from the language file (section
        /// "ComboBoxSource", key "source.value"); the value itself when there is none.
        /// </summary>
        internal string GetValueForComboBoxColumn(string source, string value)
        {
            return Program.interfaceLang.ReadString("ComboBoxSource", source + "." + value, value);
        }

        /// <summary>
        /// The data rows with a remark of the given tables: TAB_TableTyp ((int) of the table
        /// kind), TAB_TreID, TAB_Symbol, TAB_Name and TAB_Uwagi, by table, tree element and row
        /// order.
        /// </summary>
        internal DataTable GetUwagiFromTestRow(List<TableAndElements> tables)
        {
            DataTable ret = new DataTable();
            foreach (TableAndElements table in tables)
            {
                if (!TableExists(table)) continue;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT @TAB_TableTyp AS `TAB_TableTyp`,`TAB_TreID`,`TAB_Symbol`,`TAB_Name`,`TAB_Uwagi` FROM `" + table.ToString()
                    + "` WHERE `TAB_RowTyp`=@TAB_RowTyp AND `TAB_Uwagi` IS NOT NULL AND `TAB_Uwagi` <> '' ORDER BY `TAB_TreID`,`TAB_Index`";
                cmd.Parameters.Add("@TAB_TableTyp", DbType.Int64).Value = (long)(int)table;
                cmd.Parameters.Add("@TAB_RowTyp", DbType.Int64).Value = (long)ProtocolTableBase.rowType.DataRow;
                owner.Execute(cmd, ret);
            }
            return ret;
        }
    }
}
