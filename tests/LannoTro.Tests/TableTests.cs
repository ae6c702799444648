/*
 * Exercises the measurement and attachment tables of a protocol file. Each test makes a protocol,
 * adds objects to its object tree and builds table objects for one object through Tabela. Rows are
 * passed as column-name-to-value dictionaries made by Wiersz. The tests check rows surviving save
 * and reopen, the grade each table writes into TAB_Ocena and the derived columns it fills, and
 * inserting, moving, filling and deleting rows. They also check writing a catalogue fuse as one
 * undo step, the statistics counted from graded rows and the list of meters. Values go in as
 * strings; ValueNeed returns DBNull.Value for cells never set, and TAB_No and row ids come back as
 * long.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AlvaDor.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// Measurement and attachment tables of a protocol made by classProtokol.
    /// </summary>
    public partial class ProtocolTests
    {
        /// <summary>
        /// Maps each table kind to its class, built for the given object id; any kind not listed,
        /// TableMierniki included, gets the meters table.
        /// </summary>
        private static ProtocolTableBase Tabela(TableAndElements typ, long obiekt)
        {
            switch (typ)
            {
                case TableAndElements.TableR01: return new ProtocolTableR01(obiekt);
                case TableAndElements.TableR03: return new ProtocolTableR03(obiekt);
                case TableAndElements.TableR05: return new ProtocolTableR05(obiekt);
                case TableAndElements.TableR07: return new ProtocolTableR07(obiekt);
                case TableAndElements.TableR08: return new ProtocolTableR08(obiekt);
                case TableAndElements.TableR12: return new ProtocolTableR12(obiekt);
                case TableAndElements.ZalacznikE: return new ProtocolTableE(obiekt);
                case TableAndElements.TablePlan: return new ProtocolTablePlan(obiekt);
                default: return new ProtocolTableMierniki(obiekt);
            }
        }

        /// <summary>
        /// Arguments alternate column name and value, so "TAB_Ra", "0.6" becomes one entry. An odd
        /// count throws IndexOutOfRangeException on the last name, and a repeated name makes
        /// Dictionary.Add throw.
        /// </summary>
        private static Dictionary<string, object> Wiersz(params string[] kolumnyIWartosci)
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();
            for (int i = 0; i < kolumnyIWartosci.Length; i += 2) ret.Add(kolumnyIWartosci[i], kolumnyIWartosci[i + 1]);
            return ret;
        }

        [Theory]
        [InlineData("TableR01")]
        [InlineData("TableR03")]
        [InlineData("TableR05")]
        [InlineData("TableR07")]
        [InlineData("TableR08")]
        [InlineData("TableR12")]
        [InlineData("ZalacznikE")]
        [InlineData("TablePlan")]
        [InlineData("TableMierniki")]
        public void Table_RowsInserted_AreReadBackAfterSaveAndReopen(string nazwa)
        {
            // Enum.Parse throws for a name that is not a table kind.
            TableAndElements typ = (TableAndElements)Enum.Parse(typeof(TableAndElements), nazwa);
            classProtokol protokol = NowyProtokol("t" + typ + ".sp2");
            // The object's id ties the rows below to it; a second object gets one row later.
            long obiekt = protokol.ObiectTree.AddObject(0, "Switchboard A");
            ProtocolTableBase tabela = Tabela(typ, obiekt);
            Dictionary<string, object> tytul = tabela.DictionaryForTitleRowOnEnd(null);
            // The title text goes under the table's own title column, and the reads below use
            // TAB_Name, so every table here keeps it there.
            tytul.Add(tabela.SpecyficzneKolumny.ColumnTitleText, "Ground floor");
            tabela.InsertDataRow(null, tytul, "add");
            // Two default rows are generated for the end of the table and only then given their
            // names.
            List<Dictionary<string, object>> nowe = tabela.GenerateDefaultDataToNewRowOnEnd(2, null);
            nowe[0].Add(tabela.SpecyficzneKolumny.ColumnTitleText, "Socket 1");
            nowe[1].Add(tabela.SpecyficzneKolumny.ColumnTitleText, "Socket 2");
            tabela.AddDataRowToEnd(nowe, "add");
            // This row belongs to a second object and must not show up among the first object's
            // rows after reopening.
            Tabela(typ, protokol.ObiectTree.AddObject(0, "Switchboard B")).AddDataRowToEnd(Wiersz(tabela.SpecyficzneKolumny.ColumnTitleText, "Other"), "add");
            protokol.Save();
            protokol.Close(false);

            // The file is opened again by name. The reopened protocol is stored in
            // Program.protokol before the tables are built again from the object id alone.
            Program.protokol = protokol = new classProtokol(Path.Combine(katalog, "t" + typ + ".sp2"));
            Assert.True(protokol.Open(false, false, false));
            Assert.True(protokol.TableAndProtocolElements.TableExists(typ));
            tabela = Tabela(typ, obiekt);
            // Three rows remain: the title row and the two data rows, with the other object's row
            // left out.
            Assert.Equal(3, tabela.RowCount);
            Assert.Equal(ProtocolTableBase.rowType.TitleRow, tabela.GetRowType(0));
            Assert.Equal("Ground floor", tabela.ValueNeed(0, "TAB_Name"));
            Assert.Equal("Socket 2", tabela.ValueNeed(2, "TAB_Name"));
            Assert.Equal(ProtocolTableBase.rowType.DataRow, tabela.GetRowType(2));
            // The second data row sits at index 2, behind the title row, and carries number 2.
            Assert.Equal(2L, tabela.ValueNeed(2, "TAB_No"));
        }

        /// <summary>
        /// Each case adds a row with k1 and a name, then edits k2 and k3, and expects a grade and
        /// one derived value; grade 1 is the passing row and 2 the failing one. In the R01 cases
        /// TAB_Rsx is Rs × Kp (0.5 × 1.2 = 0.60, 0.6 × 1.2 = 0.72), and only 0.72 is above Ra 0.6.
        /// In the R07 cases TAB_IL1 is Un / RL1 (230 / 2 = 115, 230 / 4 = 57.5), and only 57.5 is
        /// below Ia 80.
        /// </summary>
        [Theory]
        [InlineData("TableR01", "TAB_Ra", "0.6", "TAB_Rs", "0.5", "TAB_Kp", "1.2", "1", "TAB_Rsx", "0.60")]
        [InlineData("TableR01", "TAB_Ra", "0.6", "TAB_Rs", "0.6", "TAB_Kp", "1.2", "2", "TAB_Rsx", "0.72")]
        [InlineData("TableR03", "TAB_Ra", "10", "TAB_Rs", "8", "TAB_User1", "", "1", "TAB_Rs", "8")]
        [InlineData("TableR03", "TAB_Ra", "10", "TAB_Rs", "12", "TAB_User1", "", "2", "TAB_Rs", "12")]
        [InlineData("TableR05", "TAB_FuseIdn", "0.03", "TAB_FuseIdo", "<15", "TAB_Ia", "0.022", "1", "TAB_FuseIdo", "<15")]
        [InlineData("TableR05", "TAB_FuseIdn", "0.03", "TAB_FuseIdo", "<15", "TAB_Ia", "0.035", "2", "TAB_FuseIdo", "<15")]
        [InlineData("TableR07", "TAB_Un", "230", "TAB_RL1", "2", "TAB_FuseIa", "80", "1", "TAB_IL1", "115")]
        [InlineData("TableR07", "TAB_Un", "230", "TAB_RL1", "4", "TAB_FuseIa", "80", "2", "TAB_IL1", "57.5")]
        [InlineData("TableR08", "TAB_Ra", "1000000", "TAB_RL1PE", "5000000", "TAB_RL2PE", ">999", "1", "TAB_RL2PE", ">999")]
        [InlineData("TableR08", "TAB_Ra", "1000000", "TAB_RL1PE", ">999", "TAB_RL2PE", "500000", "2", "TAB_RL2PE", "500000")]
        public void Grade_OfAPassingAndAFailingRow_IsStoredAsTheStatisticsCountIt(string nazwa, string k1, string w1, string k2, string w2, string k3, string w3, string ocena, string wyliczona, string wartosc)
        {
            TableAndElements typ = (TableAndElements)Enum.Parse(typeof(TableAndElements), nazwa);
            classProtokol protokol = NowyProtokol("g.sp2");
            ProtocolTableBase tabela = Tabela(typ, protokol.ObiectTree.AddObject(0, "Switchboard A"));
            tabela.AddDataRowToEnd(Wiersz(k1, w1, "TAB_Name", "Circuit 1"), "add");
            // Part of the values come in through an edit, so the grade is checked after an update,
            // not only after an insert.
            tabela.UpdateDataRow(0, Wiersz(k2, w2, k3, w3), false, null, "edit");

            Assert.Equal(ocena, tabela.ValueNeed(0, "TAB_Ocena"));
            Assert.Equal(wartosc, tabela.ValueNeed(0, wyliczona));
            // The grade must also be stored: exactly one row of the table has it in the file.
            SQLiteCommandCount(protokol, typ, 1, ocena == "1" ? 1 : 2);
        }

        private static void SQLiteCommandCount(classProtokol protokol, TableAndElements typ, long ile, int ocena)
        {
            // The enum member's name is the table's name in the file.
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM `" + typ + "` WHERE `TAB_Ocena`=" + ocena);
            // ile is a long because the boxed count is compared with Equals, which does not treat
            // an int as equal to a long.
            Assert.Equal(ile, protokol.ExecuteScalar(cmd));
        }

        [Fact]
        public void Grade_FollowsTheRules_OfUserChoiceHiddenGradeTitleRowsAndAllThreePhases()
        {
            classProtokol protokol = NowyProtokol("r.sp2");
            long obiekt = protokol.ObiectTree.AddObject(0, "Switchboard A");
            ProtocolTableBase r01 = Tabela(TableAndElements.TableR01, obiekt);
            // A row given grade 2 explicitly keeps it, although by the R01 cases above 0.5 × 1 is
            // within Ra 0.6.
            r01.AddDataRowToEnd(Wiersz("TAB_Ra", "0.6", "TAB_Rs", "0.5", "TAB_Kp", "1", "TAB_Ocena", "2"), "user");
            r01.AddDataRowToEnd(Wiersz("TAB_Ra", "0.6", "TAB_Rs", "0.5", "TAB_Kp", "1", "TAB_Ocena", "3"), "hidden");
            // Raising Rs to 0.9 would fail the row, yet the grade 3 it was given stays.
            r01.ValuePush(1, "TAB_Rs", "0.9", "edit");
            Assert.Equal("2", r01.ValueNeed(0, "TAB_Ocena"));
            Assert.Equal("3", r01.ValueNeed(1, "TAB_Ocena"));

            ProtocolTableBase r03 = Tabela(TableAndElements.TableR03, obiekt);
            // A value that is not a number gives grade 0 rather than 1 or 2.
            r03.AddDataRowToEnd(Wiersz("TAB_Ra", "10", "TAB_Rs", "x", "TAB_Ocena", ""), "add");
            Assert.Equal("0", r03.ValueNeed(0, "TAB_Ocena"));

            ProtocolTableBase r07 = Tabela(TableAndElements.TableR07, obiekt);
            // Although measurement values are passed for the title row, it gets no current and no
            // grade.
            r07.InsertDataRow(null, r07.DictionaryForTitleRowOnEnd(Wiersz("TAB_Un", "230", "TAB_RL1", "2")), "title");
            // Each phase is checked against Ia 50: 230 / 2 = 115, 230 / 4 = 57.5 and 230 / 5 = 46.
            // The one phase below 50 makes the whole row grade 2.
            r07.AddDataRowToEnd(Wiersz("TAB_Un", "230", "TAB_RL1", "2", "TAB_RL2", "4", "TAB_RL3", "5", "TAB_FuseIa", "50"), "3 phases");
            Assert.Equal(DBNull.Value, r07.ValueNeed(0, "TAB_IL1"));
            Assert.Equal(DBNull.Value, r07.ValueNeed(0, "TAB_Ocena"));
            Assert.Equal("57.5", r07.ValueNeed(1, "TAB_IL2"));
            Assert.Equal("46", r07.ValueNeed(1, "TAB_IL3"));
            Assert.Equal("2", r07.ValueNeed(1, "TAB_Ocena"));
        }

        [Fact]
        public void Rows_InsertedBefore_MovedUp_FilledOnlyWhereEmpty_AndDeleted_KeepTheirOrder()
        {
            classProtokol protokol = NowyProtokol("o.sp2");
            ProtocolTableBase tabela = Tabela(TableAndElements.TableR03, protokol.ObiectTree.AddObject(0, "Switchboard A"));
            // The dictionary given to the generator sets TAB_Ra in the generated rows; only the
            // first row is used.
            List<Dictionary<string, object>> nowe = tabela.GenerateDefaultDataToNewRowOnEnd(2, Wiersz("TAB_Ra", "10"));
            nowe[0].Add("TAB_Symbol", "A9");
            tabela.AddDataRowToEnd(nowe[0], "a");
            // The next default row continues the symbol from A9 to A10.
            tabela.AddDataRowToEnd(tabela.GenerateDefaultDataToNewRowOnEnd(1, null), "b");
            Assert.Equal("A10", tabela.ValueNeed(1, "TAB_Symbol"));
            Assert.Equal("10", tabela.ValueNeed(0, "TAB_Ra"));

            // One default row is generated to go before index 1.
            List<Dictionary<string, object>> wstawione = tabela.GenerateDefaultDataToNewDataRowBefore(1, 1, null);
            wstawione[0].Add("TAB_Name", "inserted");
            tabela.InsertDataRow(null, wstawione, "insert");
            // The inserted row takes the symbol after A9, so two rows now read A10; existing
            // symbols are not renumbered.
            Assert.Equal(new object[] { "A9", "A10", "A10" }, new[] { tabela.ValueNeed(0, "TAB_Symbol"), tabela.ValueNeed(1, "TAB_Symbol"), tabela.ValueNeed(2, "TAB_Symbol") });
            Assert.Equal("inserted", tabela.ValueNeed(1, "TAB_Name"));

            // The row at index 2 is moved with the row at index 1 as its neighbour. Moving up puts
            // it before that neighbour, so the inserted row drops from index 1 to 2.
            ProtocolClassTableAndElements.moveSegment segment = new ProtocolClassTableAndElements.moveSegment();
            segment.idSasiada = (long)tabela.ValueNeed(1, "TABk_1_ID");
            segment.AddMovedIDList((long)tabela.ValueNeed(2, "TABk_1_ID"));
            Assert.True(tabela.MoveRows(true, new List<ProtocolClassTableAndElements.moveSegment>() { segment }, "up"));
            Assert.Equal("inserted", tabela.ValueNeed(2, "TAB_Name"));

            // One dictionary fills three rows from index 1; index 3 does not exist yet and is
            // added, which the return value 1 counts. Cells that already hold a value keep it, so
            // row 2 keeps its name "inserted" while the new row 3 takes "filled".
            int dodane = tabela.UpdateDataRow(1, new List<Dictionary<string, object>>() { Wiersz("TAB_Ra", "5", "TAB_Name", "filled") }, 3, true, new List<string>() { "TAB_Ra" }, "fill");
            Assert.Equal(1, dodane);
            Assert.Equal(4, tabela.RowCount);
            Assert.Equal("5", tabela.ValueNeed(1, "TAB_Ra"));
            Assert.Equal("inserted", tabela.ValueNeed(2, "TAB_Name"));
            Assert.Equal("filled", tabela.ValueNeed(3, "TAB_Name"));

            // Row 0 is named by both index and id; the row with A9 goes and the rest move up one
            // place.
            tabela.DeleteRows(new List<ProtocolClassTableAndElements.paraIdTypWiersza>() { new ProtocolClassTableAndElements.paraIdTypWiersza(0, (long)tabela.ValueNeed(0, "TABk_1_ID"), 0, ProtocolTableBase.rowType.DataRow) }, null, "delete");
            Assert.Equal(3, tabela.RowCount);
            Assert.Equal("A10", tabela.ValueNeed(0, "TAB_Symbol"));
        }

        [Fact]
        public void Fuse_ChosenFromTheCatalogue_IsWrittenIntoItsRow_AsOneUndoStep()
        {
            classProtokol protokol = NowyProtokol("f.sp2");
            long obiekt = protokol.ObiectTree.AddObject(0, "Switchboard A");
            ProtocolTableBase r07 = Tabela(TableAndElements.TableR07, obiekt);
            ProtocolTableBase r05 = Tabela(TableAndElements.TableR05, obiekt);
            ProtocolTableBase r12 = Tabela(TableAndElements.TableR12, obiekt);
            r07.AddDataRowToEnd(Wiersz("TAB_Un", "230", "TAB_RL1", "2"), "add");
            // A row without a fuse gives a fuse whose Ia is -1.
            Fuse z_wiersza = r07.GetFuseFromGroup("TAB_TaChar", 0);
            Assert.Equal(-1, z_wiersza.Ia);
            z_wiersza.Name = "MCB"; z_wiersza.Characteristic = "B"; z_wiersza.In = 16; z_wiersza.ta = 0.4m; z_wiersza.Typ = FuseType.Przetezeniowy;
            // The undo count is taken before the insert to check that the insert adds exactly one
            // step.
            int punkty = protokol.UNDOList.Count;
            r07.InsertFuseIntoField("TAB_TaChar", z_wiersza, 0);
            Assert.Equal(punkty + 1, protokol.UNDOList.Count);
            // 80 is five times In 16, and 230 / 2 = 115 is above it, so the row passes.
            Assert.Equal("80", r07.ValueNeed(0, "TAB_FuseIa"));
            Assert.Equal("1", r07.ValueNeed(0, "TAB_Ocena"));
            // The fuse reads back through another field of the same group, with ta 0.4 given.
            Fuse odczytany = r07.GetFuseFromGroup("TAB_FuseName", 0, 0.4m);
            Assert.Equal("B", odczytany.Characteristic);
            Assert.Equal(16, odczytany.In);
            Assert.Equal(FuseType.Przetezeniowy, odczytany.Typ);

            r05.AddDataRowToEnd(Wiersz("TAB_Name", "RCD 1"), "add");
            r05.InsertFuseIntoField("TAB_FuseIn", new Fuse() { Name = "RCD", Characteristic = "[AC]", In = 40, Idn = 0.03m, Typ = FuseType.RCD }, 0);
            // An RCD with Idn 0.03 gives the same TAB_FuseIdo as the R05 cases above.
            Assert.Equal("<15", r05.ValueNeed(0, "TAB_FuseIdo"));
            odczytany = r05.GetFuseFromGroup("TAB_FuseIdn", 0);
            Assert.Equal(40, odczytany.In);
            Assert.Equal(0.03m, odczytany.Idn);
            Assert.Equal(FuseType.RCD, odczytany.Typ);

            r12.AddDataRowToEnd(Wiersz("TAB_Name", "Circuit 1"), "add");
            r12.InsertFuseIntoField("TAB_FuseIn", new Fuse() { Name = "gG", Characteristic = "gG", In = 25 }, 0);
            // This table stores In alone in TAB_FuseIn.
            Assert.Equal("25", r12.ValueNeed(0, "TAB_FuseIn"));

            // Undo steps are taken back newest first. After these five, the r07 row still exists,
            // since ReLoadRow and the insert below work on row 0, but its fuse value is gone.
            Assert.True(protokol.UNDORollbackLast());
            Assert.True(protokol.UNDORollbackLast());
            Assert.True(protokol.UNDORollbackLast());
            Assert.True(protokol.UNDORollbackLast());
            Assert.True(protokol.UNDORollbackLast());
            // The row is reloaded so the check reads it as stored after the rollbacks.
            r07.ReLoadRow();
            Assert.Equal(DBNull.Value, r07.ValueNeed(0, "TAB_FuseIa"));

            r07.InsertFuseIntoField("TAB_FuseName", new Fuse() { Name = "gG", Characteristic = "gG", In = 16, ta = 3 }, 0);
            // For this gG fuse with ta 3, the row gets "-" as Ia and grade 0 instead of 1 or 2.
            Assert.Equal("-", r07.ValueNeed(0, "TAB_FuseIa"));
            Assert.Equal("0", r07.ValueNeed(0, "TAB_Ocena"));
        }

        [Fact]
        public void Statistics_OfR07AndR08_CountGradedRowsPhasesAndRemarks()
        {
            classProtokol protokol = NowyProtokol("s.sp2");
            ProtocolTableBase r07 = Tabela(TableAndElements.TableR07, protokol.ObiectTree.AddObject(0, "Switchboard A"));
            // Worked through: C1 has one phase, and 230 / 2 = 115 is above Ia 80, so it passes. C2
            // has three phases at 230 / 4 = 57.5 and fails. C3 has only a remark, so its grade is
            // not set. Each statistic checked below therefore counts 1.
            r07.AddDataRowToEnd(Wiersz("TAB_Name", "C1", "TAB_Un", "230", "TAB_RL1", "2", "TAB_FuseIa", "80"), "a");
            r07.AddDataRowToEnd(Wiersz("TAB_Name", "C2", "TAB_Un", "230", "TAB_RL1", "4", "TAB_RL2", "4", "TAB_RL3", "4", "TAB_FuseIa", "80"), "b");
            r07.AddDataRowToEnd(Wiersz("TAB_Name", "C3", "TAB_Uwagi", "cover missing"), "c");
            ProtocolTableBase r08 = Tabela(TableAndElements.TableR08, protokol.ObiectTree.AddObject(0, "Switchboard B"));
            r08.AddDataRowToEnd(Wiersz("TAB_Name", "C1", "TAB_Ra", "1000000", "TAB_RL1PE", "5000000"), "d");

            DataTable protokolu = new DataTable();
            // The statistics are written by a static method into the empty DataTable passed in.
            ProtocolTableR07.FillStatisticProtocol(TableAndElements.TableR07, protokolu);
            Dictionary<int, long> liczby = new Dictionary<int, long>();
            // Only rows whose TAB_InfoTyp is a string carry a count, kept as text in TAB_1; Add
            // throws if a type shows up twice.
            foreach (DataRow wiersz in protokolu.Rows)
                if (wiersz["TAB_InfoTyp"] is string) liczby.Add(int.Parse((string)wiersz["TAB_InfoTyp"]), long.Parse((string)wiersz["TAB_1"]));
            Assert.Equal(1, liczby[(int)StatisticInfoType.danePomiaru1]);
            Assert.Equal(1, liczby[(int)StatisticInfoType.danePomiaru3]);
            Assert.Equal(1, liczby[(int)StatisticInfoType.evaluateOK]);
            Assert.Equal(1, liczby[(int)StatisticInfoType.evaluateNOK]);
            Assert.Equal(1, liczby[(int)StatisticInfoType.danePomiaruOcenaNotSet]);
            Assert.Equal(1, liczby[(int)StatisticInfoType.danePomiaruUwagi]);

            DataTable faktury = new DataTable();
            // Both tables' invoice statistics go into one DataTable; ToString turns a DBNull cell
            // into an empty string.
            ProtocolTableR07.FillStatisticForFactura(TableAndElements.TableR07, faktury);
            ProtocolTableR08.FillStatisticForFactura(TableAndElements.TableR08, faktury);
            Assert.Equal(new[] { "", "1", "1", "", "1", "0" }, new[] { faktury.Rows[0]["TAB_1"].ToString(), faktury.Rows[1]["TAB_1"].ToString(), faktury.Rows[2]["TAB_1"].ToString(), faktury.Rows[3]["TAB_1"].ToString(), faktury.Rows[4]["TAB_1"].ToString(), faktury.Rows[5]["TAB_1"].ToString() });
            DataTable r08Protokolu = new DataTable();
            ProtocolTableR08.FillStatisticProtocol(TableAndElements.TableR08, r08Protokolu);
            // The R08 row of the second object is counted in the R08 statistics.
            Assert.Contains(r08Protokolu.Rows.Cast<DataRow>(), w => w["TAB_InfoTyp"].ToString() == "2" && w["TAB_1"].ToString() == "1");
        }

        [Fact]
        public void MetersOfATable_AreAddedCountedAndDeleted()
        {
            classProtokol protokol = NowyProtokol("m.sp2");
            protocolTableMeters mierniki = protokol.metersOfProtocolTable;
            // The id of the first meter is kept so it can be deleted later.
            long id = mierniki.AddMeterts(3, TableAndElements.TableR07, "Installation tester", "multifunction", "SN1", "1000 V", "1%", new DateTime(2026, 1, 5, 13, 0, 0), new DateTime(2027, 1, 5), "C-1", "Lab");
            mierniki.AddMeterts(3, TableAndElements.TableR07, "Earth tester", "earth", "SN2", "2000 Ω", "2%", DateTime.Now, DateTime.Now, "C-2", "Lab");
            mierniki.AddMeterts(3, TableAndElements.TableR08, "Other", "", "SN3", "", "", DateTime.Now, DateTime.Now, "", "");
            // Three meters are added, but only two belong to R07 under the same first argument.
            Assert.Equal(2, mierniki.GetMetersCount(3, TableAndElements.TableR07));
            DataTable lista = mierniki.GetMeters(3, TableAndElements.TableR07);
            Assert.Equal("SN1", lista.Rows[0]["MIE_SN"]);
            // The time of day given with the calibration date is dropped when it is read back.
            Assert.Equal(new DateTime(2026, 1, 5), lista.Rows[0]["MIE_CalibrationDate"]);

            // Deleting by id removes that meter only, so the R08 meter is still counted.
            mierniki.DeleteMeter(id);
            Assert.Equal(1, mierniki.GetMetersCount(3, TableAndElements.TableR07));
            Assert.Equal(1, mierniki.GetMetersCount(3, TableAndElements.TableR08));
        }
    }
}
