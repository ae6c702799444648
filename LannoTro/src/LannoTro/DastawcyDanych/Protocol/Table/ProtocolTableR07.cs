/*
 * Keeps the protocol table for fuse and loop measurements: place, fuse data, three phase
 * resistances and currents, Ta and its limit TaChar, Un, user fields, evaluation and remarks.
 * CalculateField takes a dictionary of changed values and derives each phase current as Un over
 * its resistance. It then evaluates the row from those currents, the fuse trip current and the
 * times, reading values missing from the dictionary from the stored row through ValueNeed. The
 * fuse methods copy a Fuse into the fuse columns and rebuild one from a row. Two static methods
 * run SQL COUNT queries through Program.protokol and append statistic rows to a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LannoTro.DastawcyDanych.BazaDanych;
using System.Data.SQLite;

namespace LannoTro.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR07 : ProtocolTableBase
    {
        /// <summary>
        /// Appends this table's columns to the open column list from the base and closes it. The
        /// Ocena and Uwagi columns named by SpecyficzneKolumny are the ones the statistics later
        /// count.
        /// </summary>
        protected override string createString()
        {
            var result = base.createString();
            result += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,"
                + "TAB_Place TEXT,TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseIa TEXT,TAB_FuseSetup TEXT,"
                + "TAB_RL1 TEXT,TAB_RL2 TEXT,TAB_RL3 TEXT,TAB_IL1 TEXT,TAB_IL2 TEXT,TAB_IL3 TEXT,TAB_Ta TEXT,TAB_TaChar TEXT,TAB_Un TEXT,"
                + "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            result += ")";
            return result;
        }
        /// <summary>
        /// Sets the table type and then creates the table. A false result from TRECreateTable
        /// aborts construction with an exception.
        /// </summary>
        public ProtocolTableR07(long TREk_1_ID) :
            base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR07;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableR07: Table not exist and can't create.");
            }
        }


        /// <summary>
        /// Writes an evaluation into dane under the Ocena column: 1 when every check that has data
        /// passes, 2 when any check fails, and 0 when no check can run. It runs only if
        /// CanCalculateEvaluate allows it and dane holds one of the six inputs, so an edit to an
        /// unrelated column leaves the stored evaluation as it is.
        /// </summary>
        void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            if (!CanCalculateEvaluate(rowIndex, dane))
            {
                return;
            }
            // ocen stays 0 when neither the current check nor the time check has parsed values.
            byte ocen = 0;
            if (dane.ContainsKey("TAB_Ta") || dane.ContainsKey("TAB_TaChar") || dane.ContainsKey("TAB_IL1") || dane.ContainsKey("TAB_IL2") || dane.ContainsKey("TAB_IL3") || dane.ContainsKey("TAB_FuseIa"))
            {
                object Ta = null;
                object TaChar = null;
                object IL1 = null;
                object IL2 = null;
                object IL3 = null;
                object Ia = null;

                // Each input comes from dane when present there, otherwise from the stored row. A
                // value present in dane but unparsable is treated as missing, and the row is not
                // consulted for it.
                decimal value;
                if (dane.ContainsKey("TAB_Ta"))
                {
                    // Leading '<' and then '>' signs are stripped before parsing, so "<0.4" and
                    // ">5" give 0.4 and 5. Parsing follows the current culture's decimal
                    // separator.
                    if (decimal.TryParse(dane["TAB_Ta"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        Ta = value;
                    }

                }
                else
                {
                    // A negative rowIndex means there is no stored row to read, so only dane can
                    // supply the value.
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        Ta = value;
                    }
                }
                if (dane.ContainsKey("TAB_TaChar"))
                {
                    if (decimal.TryParse(dane["TAB_TaChar"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        TaChar = value;
                    }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_TaChar").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        TaChar = value;
                    }
                }
                if (dane.ContainsKey("TAB_IL1"))
                {
                    if (decimal.TryParse(dane["TAB_IL1"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL1 = value;
                    }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_IL1").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL1 = value;
                    }
                }
                if (dane.ContainsKey("TAB_IL2"))
                {
                    if (decimal.TryParse(dane["TAB_IL2"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL2 = value;
                    }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_IL2").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL2 = value;
                    }
                }
                if (dane.ContainsKey("TAB_IL3"))
                {
                    if (decimal.TryParse(dane["TAB_IL3"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL3 = value;
                    }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_IL3").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        IL3 = value;
                    }
                }
                if (dane.ContainsKey("TAB_FuseIa"))
                {
                    if (decimal.TryParse(dane["TAB_FuseIa"].ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        Ia = value;
                    }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIa").ToString().TrimStart('<').TrimStart('>'), out value))
                    {
                        Ia = value;
                    }
                }
                // Current check: each phase with a parsed current compares it with the fuse trip
                // current Ia. Ia must be strictly below the current, so Ia 100 with IL1 120 gives
                // 1, while Ia 100 with IL1 100 gives 2.
                if (Ia is decimal)
                {
                    if (IL1 is decimal)
                    {
                        // Once a phase has failed, ocen stays 2. For Ia 100 with IL1 120, IL2 80
                        // and IL3 150 the result is 2, not the 1 the last phase alone would give.
                        if (ocen != 2)
                        {
                            if ((decimal)Ia < (decimal)IL1)
                            {
                                ocen = 1;
                            }
                            else
                            {
                                ocen = 2;
                            }
                        }
                    }
                    if (IL2 is decimal)
                    {
                        if (ocen != 2)
                        {
                            if ((decimal)Ia < (decimal)IL2)
                            {
                                ocen = 1;
                            }
                            else
                            {
                                ocen = 2;
                            }
                        }
                    }
                    if (IL3 is decimal)
                    {
                        if (ocen != 2)
                        {
                            if ((decimal)Ia < (decimal)IL3)
                            {
                                ocen = 1;
                            }
                            else
                            {
                                ocen = 2;
                            }
                        }
                    }
                }
                // The time check runs only when both Ta and TaChar parse, and it only changes a
                // result that has not already failed. Ta 0.2 with TaChar 0.4 gives 2; Ta 0.4 with
                // TaChar 0.4 gives 1.
                if (Ta is decimal && TaChar is decimal)
                {
                    if (ocen != 2)
                    {
                        if ((decimal)Ta >= (decimal)TaChar)
                        {
                            ocen = 1;
                        }
                        else
                        {
                            ocen = 2;
                        }
                    }
                }
                // Remove before Add replaces an existing entry, since Dictionary.Add throws on a
                // duplicate key. The value is stored as the string "0", "1" or "2".
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocen.ToString());
            }
            return;
        }

        /// <summary>
        /// Returns the nominal voltage from dane or, when it is absent there, from the stored row.
        /// A result of 0 means unknown, and CalculateIL then writes no current.
        /// </summary>
        decimal GetUn(int rowIndex, Dictionary<string, object> dane)
        {
            decimal Un;
            if (dane.ContainsKey("TAB_Un"))
            {
                // Unlike the evaluation inputs, no '<' or '>' is stripped here, so a value of
                // "<230" in dane yields 0.
                if (decimal.TryParse(dane["TAB_Un"].ToString(), out Un))
                {
                    return Un;
                }
            }
            else
            {
                if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Un").ToString(), out Un))
                {
                    return Un;
                }
            }
            return 0;
        }

        /// <summary>
        /// Recalculates the current of every phase whose resistance is in dane.
        /// </summary>
        void CalculateIL(int rowIndex, Dictionary<string, object> dane)
        {
            // Only phases whose resistance key is in dane are recomputed, so a change to RL2 alone
            // touches only IL2.
            CalculateIL(rowIndex, dane, "TAB_RL1", "TAB_IL1");
            CalculateIL(rowIndex, dane, "TAB_RL2", "TAB_IL2");
            CalculateIL(rowIndex, dane, "TAB_RL3", "TAB_IL3");
        }

        /// <summary>
        /// IL = Un / RL of one phase, when its resistance tRL1 is in dane.
        /// </summary>
        void CalculateIL(int rowIndex, Dictionary<string, object> dane, string tRL1, string tIL1)
        {
            try
            {
                decimal Un, RL1;

                // Only a resistance present in dane triggers the calculation; stored resistances
                // are not recomputed here.
                if (!dane.ContainsKey(tRL1))
                {
                    return;
                }
                // The resistance may arrive already as a decimal or as text.
                if (dane[tRL1] is decimal)
                {
                    RL1 = (decimal)dane[tRL1];
                }
                else
                {
                    string tRL1str = dane[tRL1].ToString().Trim();
                    if (tRL1str.StartsWith(">"))
                    {
                        // When the text starts with '>', every '>' is removed and the number
                        // itself is used, so ">1.5" gives 1.5.
                        tRL1str = tRL1str.Replace(">", null);
                    }
                    if (!decimal.TryParse(tRL1str, out RL1))
                    {
                        return;
                    }
                }
                // A zero or unparsable resistance returns early, leaving dane and any current
                // already in it untouched; this also prevents dividing by zero.
                if (RL1 == 0)
                {
                    return;
                }
                Un = GetUn(rowIndex, dane);
                // The old current is removed before Un is checked. With Un 0, dane holds no
                // current for this phase, so the evaluation reads the stored one instead.
                dane.Remove(tIL1);
                if (Un != 0)
                {
                    // The current is stored as a decimal, not text; for Un 230 and RL1 0.5 it is
                    // 460.
                    dane.Add(tIL1, Un / RL1);
                }

            }
            catch (Exception ex)
            { Logger.WriteError("CalculateIL TableR07: rowIndex:" + rowIndex + ": e:" + ex.Message, true); }
        }


        /// <summary>
        /// Entry point for recalculating a row from the values in dane. The order matters because
        /// the evaluation reads the currents that CalculateIL has just put into dane.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // CanCalculateRow can stop the whole calculation for this row and dane.
                if (!CanCalculateRow(rowIndex, dane))
                {
                    return;
                }
                CalculateIL(rowIndex, dane);
                this.CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure in the evaluation leaves the
                // currents already written into dane.
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
            }
        }




        /// <summary>
        /// Counts named measurement rows of two kinds for the invoice statistics: rows with one or
        /// two phase resistances, and rows with all three.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            // The first count takes measurement rows with a non-empty name and at least one, but
            // not all three, resistances filled. A resistance counts as filled when it is neither
            // NULL nor empty text.
            SQLiteCommand command = new SQLiteCommand();
            //STATYSTYKI:
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + "TAB_RowTyp" + "`" + " = "
                + ((int)DataRowType.danePomiaru).ToString()
                + " AND (" + "`" + "TAB_Name" + "`" + "<>'' AND `TAB_Name` IS NOT NULL)"
                + "AND  ((`TAB_RL1`<>'' AND `TAB_RL1`IS NOT NULL) OR (`TAB_RL2`<>'' AND `TAB_RL2`IS NOT NULL) OR (`TAB_RL3`<>'' AND `TAB_RL3`IS NOT NULL))"
                + "AND  NOT((`TAB_RL1`<>'' AND `TAB_RL1`IS NOT NULL) AND (`TAB_RL2`<>'' AND `TAB_RL2`IS NOT NULL) AND (`TAB_RL3`<>'' AND `TAB_RL3`IS NOT NULL))";

            // COUNT(*) comes back from SQLite as a long. Any other result is treated below as
            // unavailable.
            object ile1 = Program.protokol.ExecuteScalar(command);

            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                " WHERE " + "`" + "TAB_RowTyp" + "`" + " = " + ((int)DataRowType.danePomiaru).ToString()
                + " AND (" + "`" + "TAB_Name" + "`" + "<>'' AND `TAB_Name` IS NOT NULL) "
                + "AND (`TAB_RL1` <> '' AND `TAB_RL1`IS NOT NULL) AND (`TAB_RL2` <> '' AND `TAB_RL2`IS NOT NULL) AND (`TAB_RL3` <> '' AND `TAB_RL3`IS NOT NULL)";
            // The second count needs all three resistances filled, so the two counts split the
            // named measurement rows that have any resistance, without overlap.
            object ile2 = Program.protokol.ExecuteScalar(command);

            if (ile1 is long || ile2 is long)
            {
                // Nothing is added only when both counts are known and zero. If one count is
                // unavailable and the other is zero, the header and a zero row are still added.
                if (ile1 is long && (long)ile1 <= 0 && ile2 is long && (long)ile2 <= 0)
                {
                    return;
                }
                if (tabela == null)
                {
                    tabela = new DataTable();
                }
                // Columns are added only to an empty table, so several table types can append to
                // one shared table.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                // A header row with the table title comes before the count rows.
                var dr = tabela.NewRow();
                dr["TAB_RowTyp"] = (int)DataRowType.statystyki;
                dr["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(dr);

                //ile1
                if (ile1 is long)
                {
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    // The table type number gets a .1 suffix for the partial-phase count and .2
                    // for the three-phase count; a type numbered 7 gives "7.1" and "7.2".
                    dr["TAB_TableTyp"] = (int)typ + ".1";
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    // Rows are added here even for a zero count, so ile1 3 and ile2 0 give a
                    // header, a row with 3 and a row with 0.
                    dr["TAB_1"] = ile1;
                    tabela.Rows.Add(dr);
                }

                if (ile2 is long)
                {
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    dr["TAB_TableTyp"] = (int)typ + ".2";
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    dr["TAB_1"] = ile2;
                    tabela.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Builds the protocol statistics for one table type: the same two resistance counts,
        /// evaluation counts, rows with remarks and the number of objects. Each one is appended as
        /// a row only when its count is above zero.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            // Column names for the evaluation, title text, remarks, tree ID and row type come from
            // this per-type name set, not from fixed names.
            var specyficzneKolumny = new SpecificColumnNameClass(typ);
            SQLiteCommand command = new SQLiteCommand();
            if (tabela == null)
            {
                tabela = new DataTable();
            }

            // This layout has TAB_InfoTyp, which tells apart rows of the same table type, in place
            // of the TAB_2 column of the invoice layout.
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            //STATYSTYKI:

            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + "TAB_RowTyp" + "`" + " = "
                + ((int)DataRowType.danePomiaru).ToString()
                + " AND (" + "`" + "TAB_Name" + "`" + "<>'' AND `TAB_Name` IS NOT NULL)"
                + "AND  ((`TAB_RL1`<>'' AND `TAB_RL1`IS NOT NULL) OR (`TAB_RL2`<>'' AND `TAB_RL2`IS NOT NULL) OR (`TAB_RL3`<>'' AND `TAB_RL3`IS NOT NULL))"
                + "AND  NOT((`TAB_RL1`<>'' AND `TAB_RL1`IS NOT NULL) AND (`TAB_RL2`<>'' AND `TAB_RL2`IS NOT NULL) AND (`TAB_RL3`<>'' AND `TAB_RL3`IS NOT NULL))";
            object ile1 = Program.protokol.ExecuteScalar(command);

            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                " WHERE " + "`" + "TAB_RowTyp" + "`" + " = " + ((int)DataRowType.danePomiaru).ToString()
                + " AND (" + "`" + "TAB_Name" + "`" + "<>'' AND `TAB_Name` IS NOT NULL) "
                + "AND (`TAB_RL1` <> '' AND `TAB_RL1`IS NOT NULL) AND (`TAB_RL2` <> '' AND `TAB_RL2`IS NOT NULL) AND (`TAB_RL3` <> '' AND `TAB_RL3`IS NOT NULL)";
            object ile2 = Program.protokol.ExecuteScalar(command);
            if (ile1 is long || ile2 is long)
            {
                // Unlike the invoice method, the header is added only if a count is above zero,
                // and zero counts get no row. When both counts are zero or unavailable, the method
                // returns before the evaluation, remarks and object counts.
                if ((ile1 is long && (long)ile1 > 0) || (ile2 is long && (long)ile2 > 0))
                {
                    var dr0 = tabela.NewRow();
                    dr0["TAB_RowTyp"] = (int)DataRowType.statystyki;
                    dr0["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(dr0);
                }
                else
                {
                    return;
                }
                DataRow dr;
                if (ile1 is long && (long)ile1 > 0)
                {
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    // TAB_TableTyp holds the plain type number; the kind of count is carried in
                    // TAB_InfoTyp instead of a suffix.
                    dr["TAB_TableTyp"] = ((int)typ).ToString();
                    dr["TAB_InfoTyp"] = (int)StatisticInfoType.danePomiaru1;
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    dr["TAB_1"] = ile1;
                    tabela.Rows.Add(dr);
                }

                if (ile2 is long && (long)ile2 > 0)
                {
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    dr["TAB_TableTyp"] = ((int)typ).ToString();
                    dr["TAB_InfoTyp"] = (int)StatisticInfoType.danePomiaru3;
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    dr["TAB_1"] = ile2;
                    tabela.Rows.Add(dr);
                }
            }
            // Evaluation counts run only when this type has an evaluation column. They count rows
            // by the values CalculateOcena writes: 1, 2, and 0, empty or NULL for not evaluated.
            if (specyficzneKolumny.ColumnOcena != null)
            {

                // A row counts only if it is a measurement row with non-empty title text; the
                // remarks and tree counts use the same filter.
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                    + ((int)DataRowType.danePomiaru).ToString()
                    + " AND " + "`" + specyficzneKolumny.ColumnTitleText + "`" + "<>'' " + "AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " + "`" + specyficzneKolumny.ColumnOcena + "`" + "=1 ";
                ile1 = Program.protokol.ExecuteScalar(command);
                if (ile1 is long && (long)ile1 > 0)
                {
                    var dr = tabela.NewRow();
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    dr["TAB_TableTyp"] = (int)typ;
                    dr["TAB_InfoTyp"] = (int)StatisticInfoType.evaluateOK;
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    dr["TAB_1"] = ile1;
                    tabela.Rows.Add(dr);
                }

                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                   + ((int)DataRowType.danePomiaru).ToString()
                   + " AND " + "`" + specyficzneKolumny.ColumnTitleText + "`" + "<>'' " + "AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " + "`" + specyficzneKolumny.ColumnOcena + "`" + "=2 ";
                ile1 = Program.protokol.ExecuteScalar(command);
                if (ile1 is long && (long)ile1 > 0)
                {
                    var dr = tabela.NewRow();
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    dr["TAB_TableTyp"] = (int)typ;
                    dr["TAB_InfoTyp"] = (int)StatisticInfoType.evaluateNOK;
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    dr["TAB_1"] = ile1;
                    tabela.Rows.Add(dr);
                }

                // Rows never evaluated may hold NULL or empty text rather than 0, so all three are
                // counted as not set.
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                   + ((int)DataRowType.danePomiaru).ToString()
                   + " AND " + "`" + specyficzneKolumny.ColumnTitleText + "`" + "<>'' " + "AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND (" + "`" + specyficzneKolumny.ColumnOcena + "`" + "=0 OR"
                   + " `" + specyficzneKolumny.ColumnOcena + "`" + "=''OR `" + specyficzneKolumny.ColumnOcena + "` IS NULL)";
                ile1 = Program.protokol.ExecuteScalar(command);
                if (ile1 is long && (long)ile1 > 0)
                {
                    var dr = tabela.NewRow();
                    dr = tabela.NewRow();
                    dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                    dr["TAB_TableTyp"] = (int)typ;
                    dr["TAB_InfoTyp"] = (int)StatisticInfoType.danePomiaruOcenaNotSet;
                    dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    dr["TAB_1"] = ile1;
                    tabela.Rows.Add(dr);
                }
            }
            // Rows with a non-empty remark are counted whether or not an evaluation column exists.
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                  + ((int)DataRowType.danePomiaru).ToString()
                  + " AND " + "`" + specyficzneKolumny.ColumnTitleText + "`" + "<>'' " + "AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND "
                  + "`" + specyficzneKolumny.ColumnUwagi + "`" + "<>'' " + "AND `" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL";
            ile1 = Program.protokol.ExecuteScalar(command);
            if (ile1 is long && (long)ile1 > 0)
            {
                var dr = tabela.NewRow();
                dr = tabela.NewRow();
                dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                dr["TAB_TableTyp"] = (int)typ;
                dr["TAB_InfoTyp"] = (int)StatisticInfoType.danePomiaruUwagi;
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                dr["TAB_1"] = ile1;
                tabela.Rows.Add(dr);
            }
            //Wyświetlanie ilości urządzeń
            bool drzewo, rowTyp2;
            // drzewo selects counting distinct tree IDs and rowTyp2 selects counting component
            // name rows. Both may be on, and their counts are then added.
            drzewo = rowTyp2 = false;
            long counterDevices = 0;
            // In automatic mode exactly one source is chosen: the object tree when it has more
            // than one element, otherwise the name rows.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    drzewo = true;
                }
                else
                {
                    rowTyp2 = true;
                }
            }
            else
            {
                drzewo = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                rowTyp2 = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (drzewo)
            {
                // Counts distinct tree IDs among named measurement rows, so several rows of one
                // object count once; 5 rows on 2 tree IDs give 2.
                command.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString()
                    + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                  + ((int)DataRowType.danePomiaru).ToString()
                  + " AND (`" + specyficzneKolumny.ColumnTitleText + "`" + "<>''  " + "AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
                ile1 = Program.protokol.ExecuteScalar(command);
                if (ile1 is long && (long)ile1 > 0)
                {
                    counterDevices += (long)ile1;
                }
            }

            if (rowTyp2)
            {
                // Counts every row of the name-row type, with no filter on its text.
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE " + "`" + specyficzneKolumny.ColumnNameRowTyp + "`" + " = "
                + ((int)DataRowType.nazwaSkladnika).ToString();
                ile1 = Program.protokol.ExecuteScalar(command);
                if (ile1 is long && (long)ile1 > 0)
                {
                    counterDevices += (long)ile1;
                }
            }
            // The object row appears only when the total is above zero.
            if (counterDevices > 0)
            {
                var dr = tabela.NewRow();
                dr = tabela.NewRow();
                dr["TAB_RowTyp"] = (int)DataRowType.danePomiaruStatystyki;
                dr["TAB_TableTyp"] = (int)typ;
                dr["TAB_InfoTyp"] = (int)StatisticInfoType.danePomiaruNrObiektow;
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                dr["TAB_1"] = counterDevices;
                tabela.Rows.Add(dr);
            }
        }




        /// <summary>
        /// Registers this table's fuse columns as one group. The ';' after each name lets lookups
        /// match whole names.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            // The fuse methods below read groupFuseField[0], so they depend on this list being the
            // first entry.
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseIa;TAB_FuseSetup;TAB_TaChar;");
        }

        /// <summary>
        /// Fills the fuse columns of a stored row from bezpiecznik through UpdateDataRow. The undo
        /// caption has %1% replaced by Name, Characteristic and In, so "X", "B" and 16 give "X B
        /// 16".
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            this.InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));

        }
        /// <summary>
        /// When columnName belongs to the fuse group, writes all six fuse columns into dane and
        /// returns true. For any other column, dane is left unchanged and false is returned.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            // columnName plus ';' must match a whole entry, so "TAB_Ta" does not match through
            // "TAB_TaChar;" and Ta edits are not treated as fuse columns.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                // Each key is removed first so that Add cannot meet an existing key.
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseIa");
                // "-" when the catalogue has no trip current for this time, so no current check
                // runs on it.
                dane.Add("TAB_FuseIa", bezpiecznik.IaString);
                dane.Remove("TAB_FuseSetup");
                // The fuse type enum is stored as its number; GetFuseFromGroup parses it back with
                // long.TryParse and casts it.
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);
                dane.Remove("TAB_TaChar");
                // The fuse's ta goes into TAB_TaChar, the limit that CalculateOcena compares the
                // measured TAB_Ta against.
                dane.Add("TAB_TaChar", bezpiecznik.ta);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a Fuse from the stored row; a newTa of decimal.MinValue means the stored TAB_Ta
        /// is used, and when that cannot be parsed ta is left unset.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            Fuse bezpiecznik = null;
            // Here columnName is matched without ';', so any part of the list matches: "TAB_Ta"
            // matches through "TAB_TaChar". A column that does not match returns null.
            if (groupFuseField[0].Contains(columnName))
            {
                bezpiecznik = new Fuse();
                bezpiecznik.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                bezpiecznik.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // A stored In that does not parse leaves In at 0, because TryParse assigns 0 on
                // failure.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out bezpiecznik.In);
                if (newTa == decimal.MinValue)
                {
                    decimal ta;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out ta))
                    {
                        bezpiecznik.ta = ta;

                    }
                }
                else
                {
                    bezpiecznik.ta = newTa;
                }
                try
                {
                    long ustawieniaZadzialania;
                    // An unparsable setup gives 0, so Typ becomes the FuseType with value 0.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out ustawieniaZadzialania);
                    bezpiecznik.Typ = (FuseType)ustawieniaZadzialania;
                }
                catch (Exception)
                {
                }

            }
            return bezpiecznik;
        }
    }
}
