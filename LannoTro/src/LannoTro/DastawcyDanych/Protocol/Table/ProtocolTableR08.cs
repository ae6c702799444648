/*
 * Keeps a table of readings per row and produces statistics about it. CalculateField checks the
 * row, then CalculateOcena compares each of ten reading columns, taken from the edit or from the
 * stored row, with the minimum in TAB_Ra. It writes the result into the rating column of the edit.
 * Two static methods count rows straight from the database through Program.protokol.ExecuteScalar
 * and append labelled count rows to a DataTable. FillStatisticForFactura counts two groups of
 * named rows, split by which reading columns are filled. FillStatisticProtocol adds those counts
 * with rating, remarks and object counts tagged by TAB_InfoTyp.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;	//=>DataTable
using System.Threading;	//=>Task
using System.Diagnostics;	//=>Stopwatch
// ReadString -> Program.interfaceLang.ReadString
// ReadString -> UWI.GetInterfaceText.ReadString StringInsert MessageBox
// Program.userProgramSetting-> Program.bazaDanych.userProgramSetting
// Program.userProgramSetting-> Program.bazaDanych.userProgramSetting
using LannoTro.DastawcyDanych.BazaDanych;//=>CustomComboboxItem

namespace LannoTro.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR08 : ProtocolTableBase
    {
        #region Private
        /// <summary>
        /// Appends the symbol, title, ten readings, TAB_Ra, TAB_Uiso, TAB_S, three user columns and
        /// the rating and remarks columns, then closes the list with ')'.
        /// </summary>
        protected override string createString()
        {
            string s;
            s = base.createString();

            s = s + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_RL1L2 TEXT" +
                ",TAB_RL2L3 TEXT" +
                ",TAB_RL3L1 TEXT" +
                ",TAB_RL1PE TEXT" +
                ",TAB_RL2PE TEXT" +
                ",TAB_RL3PE TEXT" +
                ",TAB_RL1N TEXT" +
                ",TAB_RL2N TEXT" +
                ",TAB_RL3N TEXT" +
                ",TAB_RNPE TEXT" +
                ",TAB_Ra TEXT" +
                ",TAB_Uiso TEXT" +
                ",TAB_S TEXT" +
                ",TAB_User1 TEXT" +
                ",TAB_User2 TEXT" +
                ",TAB_User3 TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            s = s + ")";

            return s;
        }
        /// <summary>
        /// The first reading below the minimum stops the scan, so a fail is final. For example,
        /// TAB_Ra 1 with readings 550 and 0.8 gives '1' after the first reading and '2' at the
        /// second; if no reading parses, '0' is written.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object ocenaValue = null;
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }
            string[] columnNameEvaluate =
            {
            "TAB_RL1L2", //[0](real >= minimum) = 1; real < minimum => 2; real=="" = result 0 (resultDefault)
            "TAB_RL2L3", //[1]
            "TAB_RL3L1", //[2]
            "TAB_RL1PE", //[3]
            "TAB_RL2PE", //[4]
            "TAB_RL3PE", //[5]
            "TAB_RL1N",  //[6]
            "TAB_RL2N",  //[7]
            "TAB_RL3N",  //[8]
            "TAB_RNPE"   //[9]
        };
            string columnName;
            // This scan only decides whether to rate at all. exist starts true when the edit
            // changes TAB_Ra, since a new minimum can change the result for unchanged readings.
            bool exist = dane.ContainsKey("TAB_Ra");

            // Rates only when this edit touches TAB_Ra or at least one reading.
            for (int i = 0; i < columnNameEvaluate.Length; i++)
            {
                columnName = columnNameEvaluate[i];
                if (dane.ContainsKey(columnName))
                {
                    exist = true;
                    break;
                }
            }
            if (!exist) { return; }

            object minimum;
            decimal nlcia;
            char result = '0';
            object value = null;
            // The minimum comes from the edit when it is there, else from the stored row; a value
            // that does not parse leaves ocenaValue null.
            if (dane.ContainsKey("TAB_Ra"))
            {
                if (decimal.TryParse(dane["TAB_Ra"].ToString(), out nlcia))
                { ocenaValue = nlcia; }
            }
            else
            {
                minimum = ValueNeed(rowIndex, "TAB_Ra");
                if (decimal.TryParse(minimum.ToString(), out nlcia))
                { ocenaValue = nlcia; }
            }

            for (int i = 0; i < columnNameEvaluate.Length; i++)
            {
                columnName = columnNameEvaluate[i];
                value = null;
                if (dane.ContainsKey(columnName))
                {
                    string tmpRealstr = dane[columnName].ToString().Trim();
                    // A leading '>' marks a reading given as above a limit: every '>' is removed
                    // and the number is converted from the column's prefix to base units. Plain
                    // numbers are compared as they stand, without conversion.
                    if (tmpRealstr.StartsWith(">"))
                    {
                        tmpRealstr = tmpRealstr.Replace(">", null);
                        if (decimal.TryParse(tmpRealstr, out nlcia))
                        {
                            value = KrookooUnit.ConvertFromTo(nlcia, columnOptions[columnName].prefix, EnumPrefix.NaN);
                        }
                    }
                    else
                    {
                        if (decimal.TryParse(dane[columnName].ToString(), out nlcia))
                        { value = nlcia; }
                    }
                }
                else if (rowIndex > -1)
                {
                    minimum = ValueNeed(rowIndex, columnName);
                    if (minimum == null)
                    { continue; }
                    else
                    {
                        if (minimum is decimal)
                        { value = minimum; }
                        else
                        {
                            string tmpdaneColumnName = minimum.ToString().Trim();
                            if (tmpdaneColumnName.StartsWith(">"))
                            {
                                tmpdaneColumnName = tmpdaneColumnName.Replace(">", null);
                                if (decimal.TryParse(tmpdaneColumnName, out nlcia))
                                {
                                    value = KrookooUnit.ConvertFromTo(nlcia, columnOptions[columnName].prefix, EnumPrefix.NaN);
                                }
                            }
                            else
                            {

                                if (decimal.TryParse(minimum.ToString(), out nlcia))
                                { value = nlcia; }
                            }
                        }
                    }
                }

                // A column that does not parse leaves value null and is not compared.
                if (value is decimal)
                {
                    // A parsed TAB_Ra is a precondition here, because ocenaValue is unboxed as
                    // decimal for each comparison.
                    if ((decimal)value >= (decimal)ocenaValue)
                    {
                        result = '1';
                    }
                    else
                    {
                        result = '2';
                        // Breaking at the first fail keeps '2' from being overwritten by a later
                        // passing reading.
                        break;
                    }
                }
            }
            // The result is written even when it is '0', replacing any rating already in the edit.
            dane.Remove(SpecyficzneKolumny.ColumnOcena);
            dane.Add(SpecyficzneKolumny.ColumnOcena, result.ToString());
        }
        #endregion Private

        #region Public
        #region ctor
        public ProtocolTableR08(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR08;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR08: Table not exist and can't create.");
            }
        }
        #endregion ctor

        #region override
        /// <summary>
        /// Errors raised while checking or rating are logged, not rethrown, so callers get no
        /// exception and dane may lack a new rating.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR08Form.CalculateField:" + ex.Message, true);
            }
        }
        /// <summary>
        /// Counts named measurement rows (TAB_RowTyp 1 with a non-empty TAB_Name) in the database
        /// table named after typ, and appends a heading row plus one row per count.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            // First count: rows where TAB_RL1L2, TAB_RL2L3 and TAB_RL3L1 are not all filled and at
            // least one of TAB_RL1PE to TAB_RL3N is. A row with only TAB_RL1L2 and TAB_RL1PE
            // filled lands in this count and in the second count too.
            command.CommandText = "SELECT COUNT(*) " +
                "FROM `" + typ.ToString() + "` " +
                "WHERE `TAB_RowTyp` =" + 1.ToString() + " " +
                        "AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  " +
                        "AND   NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2` IS NOT NULL)  " +
                        "AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3` IS NOT NULL)  " +
                        "AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1` IS NOT NULL)) " +
                        "AND ((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) " +
                        "OR(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) " +
                        "OR(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) " +
                        "OR(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) " +
                        "OR(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) " +
                        "OR(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL))";
            object count1f = Program.protokol.ExecuteScalar(command);
            // Second count: named rows with any of TAB_RL1L2, TAB_RL2L3 or TAB_RL3L1 filled.
            command.CommandText = "SELECT COUNT(*) " +
                "FROM `" + typ.ToString() + "` " +
                " WHERE `TAB_RowTyp` = " + 1.ToString() + " " +
                "AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                "AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) " +
                "OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) " +
                "OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object count3f = Program.protokol.ExecuteScalar(command);
            // COUNT(*) comes back as long; the is-long checks skip a result of any other type,
            // including null.
            if (count1f is long || count3f is long)
            {
                // Leaves the table untouched only when both counts are longs and zero. If one
                // query gave no long and the other gave zero, the heading and a zero row are still
                // added.
                if ((count1f is long && ((long)count1f) <= 0) && (count3f is long && ((long)count3f) <= 0))
                {
                    return;
                }
                if (tabela == null) { tabela = new DataTable(); }
                // Columns are created only for an empty table, so a table passed in with columns
                // must already have these names.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow newRow = tabela.NewRow();
                // Row type 2 marks a heading row carrying the table title. The count rows that
                // follow use type 1 and a TAB_TableTyp of the typ number followed by ".1" or ".2".
                newRow["TAB_RowTyp"] = 2;
                newRow["TAB_Name"] =  Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(newRow);
                if (count1f is long)
                {
                    newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    newRow["TAB_1"] = count1f;
                    tabela.Rows.Add(newRow);
                }
                if (count3f is long)
                {
                    newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    newRow["TAB_1"] = count3f;
                    tabela.Rows.Add(newRow);
                }
            }
        }
        /// <summary>
        /// Builds statistics rows for one table type: a heading, the two measurement counts
        /// (TAB_InfoTyp 7 and 8), rows rated 1, 2 and not set (2, 3, 4), rows with remarks (5) and
        /// an object count (6). A count of zero adds no row, and column names come from a fresh
        /// SpecificColumnNameClass for typ.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            if (tabela == null) { tabela = new DataTable(); }
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }
            // These are the same two counts as in FillStatisticForFactura.
            command.CommandText = "SELECT COUNT(*) " +
              "FROM `" + typ.ToString() + "` " +
              "WHERE `TAB_RowTyp` =" + 1.ToString() + " " +
                      "AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  " +
                      "AND   NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2` IS NOT NULL)  " +
                      "AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3` IS NOT NULL)  " +
                      "AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1` IS NOT NULL)) " +
                      "AND ((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) " +
                      "OR(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) " +
                      "OR(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) " +
                      "OR(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) " +
                      "OR(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) " +
                      "OR(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL))";
            object count1P = Program.protokol.ExecuteScalar(command);
            command.CommandText = "SELECT COUNT(*) " +
                "FROM `" + typ.ToString() + "` " +
                " WHERE `TAB_RowTyp` = " + 1.ToString() + " " +
                "AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                "AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) " +
                "OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) " +
                "OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object count3P = Program.protokol.ExecuteScalar(command);
            // If a count is a long, the heading is added when one count is above zero; otherwise
            // the method returns before the rating, remarks and object counts. When neither is a
            // long, those counts still follow, with no heading.
            if (count1P is long || count3P is long)
            {
                if ((count1P is long && ((long)count1P) > 0) || (count3P is long && ((long)count3P) > 0))
                {
                    DataRow newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 2;
                    newRow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(newRow);
                }
                else
                { return; }

                if (count1P is long && ((long)count1P) > 0)
                {
                    DataRow newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = ((int)typ).ToString();
                    newRow["TAB_InfoTyp"] = 7;
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    newRow["TAB_1"] = count1P;
                    tabela.Rows.Add(newRow);
                }
                if (count3P is long && ((long)count3P) > 0)
                {
                    DataRow newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = ((int)typ).ToString();
                    newRow["TAB_InfoTyp"] = 8;
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    newRow["TAB_1"] = count3P;
                    tabela.Rows.Add(newRow);
                }
            }

            // Rating counts run only when the column set defines a rating column.
            if (specyficzneKolumny.ColumnOcena != null)
            {
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString()
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL"
                    + " AND `" + specyficzneKolumny.ColumnOcena + "`=1 ";
                count1P = Program.protokol.ExecuteScalar(command);
                if (count1P is long && ((long)count1P) > 0)
                {
                    DataRow newRow = tabela.NewRow();
                    newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = (int)typ;
                    newRow["TAB_InfoTyp"] = 2;
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    newRow["TAB_1"] = count1P;
                    tabela.Rows.Add(newRow);
                }

                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString()
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL"
                    + " AND `" + specyficzneKolumny.ColumnOcena + "`=2 ";
                count1P = Program.protokol.ExecuteScalar(command);
                if (count1P is long && ((long)count1P) > 0)
                {
                    DataRow newRow = tabela.NewRow();
                    newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = (int)typ;
                    newRow["TAB_InfoTyp"] = 3;
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    newRow["TAB_1"] = count1P;
                    tabela.Rows.Add(newRow);
                }

                // A rating of 0, an empty rating or a NULL rating all count as not set.
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString()
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>''"
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL"
                    + " AND (`" + specyficzneKolumny.ColumnOcena + "`=0 OR `" + specyficzneKolumny.ColumnOcena + "`=''"
                    + "OR `" + specyficzneKolumny.ColumnOcena + "` IS NULL)";
                count1P = Program.protokol.ExecuteScalar(command);
                if (count1P is long && ((long)count1P) > 0)
                {
                    DataRow newRow = tabela.NewRow();
                    newRow = tabela.NewRow();
                    newRow["TAB_RowTyp"] = 1;
                    newRow["TAB_TableTyp"] = (int)typ;
                    newRow["TAB_InfoTyp"] = 4;
                    newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    newRow["TAB_1"] = count1P;
                    tabela.Rows.Add(newRow);
                }
            }

            // Counts named rows with non-empty remarks, whatever their rating; this runs even
            // without a rating column.
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString()
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL"
                    + " AND `" + specyficzneKolumny.ColumnUwagi + "`<>'' AND `" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL";
            count1P = Program.protokol.ExecuteScalar(command);
            if (count1P is long && ((long)count1P) > 0)
            {
                DataRow newRow = tabela.NewRow();
                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_InfoTyp"] = 5;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                newRow["TAB_1"] = count1P;
                tabela.Rows.Add(newRow);
            }

            // obiekty
            bool sraj = false;
            bool sraj1 = false;
            long liczbaObiektow = 0;
            // In automatic mode the tree decides: more than one element counts distinct tree IDs,
            // otherwise heading rows (row type 2) are counted. Outside automatic mode both
            // settings apply independently and their counts add up; for example, 3 tree IDs plus 2
            // heading rows give 5.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                { sraj = true; }
                else
                { sraj1 = true; }
            }
            else
            {
                sraj = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                sraj1 = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (sraj)
            {
                // Counts distinct tree IDs among named measurement rows, so several rows under one
                // tree element count once.
                command.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString()
                    + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>'' "
                    + " AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";

                count1P = Program.protokol.ExecuteScalar(command);
                if (count1P is long && ((long)count1P) > 0)
                {
                    liczbaObiektow = liczbaObiektow + (long)count1P;
                }
            }
            if (sraj1)
            {
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                    + "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 2.ToString();
                count1P = Program.protokol.ExecuteScalar(command);
                if (count1P is long && ((long)count1P) > 0)
                {
                    liczbaObiektow = liczbaObiektow + (long)count1P;
                }
            }
            // The object row is added only when the summed total is above zero.
            if (liczbaObiektow > 0)
            {
                DataRow newRow = tabela.NewRow();
                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_InfoTyp"] = 6;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                newRow["TAB_1"] = liczbaObiektow;
                tabela.Rows.Add(newRow);
            }
        }
        #endregion override
        #endregion Public
    }
}
