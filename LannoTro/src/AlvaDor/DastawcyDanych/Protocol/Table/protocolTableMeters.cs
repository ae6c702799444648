/*
 * Stores and reads custom measuring-instrument records for protocols in a SQLite table, grouped by
 * a parent ID and a protocol type name. The constructor creates the table through the owning
 * protocol object, and every command then runs on that owner's connection. Reads and counts filter
 * on the pair of parent ID and the text of the type's ToString(), so they only see rows added with
 * the same pair. Each method catches its own failures and returns a fallback: an empty table, -1,
 * or nothing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using LannoTro.DastawcyDanych.Protocol;
using TableAndElements = LannoTro.DastawcyDanych.Protocol.TableAndElements;

namespace AlvaDor.DastawcyDanych.Protocol.Table {
    internal class protocolTableMeters {
        /// <summary>
        /// Owning protocol object; it supplies both the table-creation helper and the connection
        /// used by every command here.
        /// </summary>
        private classProtokol _owner;
        private const string tableName = "tableProtocolCustomMeters";

        internal protocolTableMeters(classProtokol protocol) {
            _owner = protocol;
            // Creating the table here means it exists before any read, count, insert or delete
            // runs on this instance.
            createTableIfNeed();
        }

        protected void createTableIfNeed() {
            // IF NOT EXISTS lets each new instance run this without error; MIEk_1_ID as INTEGER
            // PRIMARY KEY is the rowid, which is what last_insert_rowid returns after an insert.
            _owner.TableAndProtocolElements.CreateTable("CREATE TABLE IF NOT EXISTS `tableProtocolCustomMeters`(" +
                "MIEk_1_ID INTEGER PRIMARY KEY" +
                ",MIE_TreID INTEGER" +
                ",MIE_ProtocolTyp TEXT" +
                ",MIE_Index INTEGER" +

                ",MIE_Name TEXT" +
                ",MIE_Typ TEXT" +
                ",MIE_SN TEXT" +
                ",MIE_MaxValue TEXT" +
                ",MIE_Precision TEXT" +
                ",MIE_CalibrationDate DATE" +
                ",MIE_NextCalibrationDate DATE" +
                ",MIE_CalibrationNumber TEXT" +
                ",MIE_CalibrationLabolatory TEXT" +

                ")");
        }


        /// <summary>
        /// Returns the rows for one parent ID and protocol type, or a DataTable with no rows when
        /// the query fails before filling.
        /// </summary>
        internal DataTable GetMeters(long TREk_1_ID, TableAndElements typTabeli) {
            DataTable table = new DataTable();
            try {
                SQLiteCommand metersCommand = new SQLiteCommand("SELECT * FROM `tableProtocolCustomMeters` WHERE `MIE_TreID` = @MIE_TreID AND `MIE_ProtocolTyp` = @MIE_ProtocolTyp", _owner.Conneciton);
                metersCommand.Parameters.Add("@MIE_TreID", DbType.Int64).Value = TREk_1_ID;
                // Rows match on the text of typTabeli.ToString(), the same text AddMeterts stores,
                // so both sides must produce identical strings.
                metersCommand.Parameters.Add("@MIE_ProtocolTyp", DbType.String).Value = typTabeli.ToString();
                using(SQLiteDataAdapter metersAdapter = new SQLiteDataAdapter(metersCommand)) {
                    metersAdapter.Fill(table);
                    return table;
                }
            } catch {

            }
            return table;
        }

        /// <summary>
        /// Returns the number of matching rows, or -1 when the query fails, so a valid 0 stays
        /// distinct from an error.
        /// </summary>
        internal long GetMetersCount(long TREk_1_ID, TableAndElements typTabeli) {
            try {
                SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM `tableProtocolCustomMeters` WHERE `MIE_TreID` = @MIE_TreID AND `MIE_ProtocolTyp` = @MIE_ProtocolTyp", _owner.Conneciton);
                command.Parameters.Add("@MIE_TreID", DbType.Int64).Value = TREk_1_ID;
                command.Parameters.Add("@MIE_ProtocolTyp", DbType.String).Value = typTabeli.ToString();

                object count = command.ExecuteScalar();
                // System.Data.SQLite returns SQLite integers as long; any other result type falls
                // through to -1.
                if(count is long) {
                    return (long)count;
                }
            } catch {

            }
            return -1;
        }


        /// <summary>
        /// Inserts one meter row and returns its new MIEk_1_ID, or -1 if the insert or the key
        /// lookup fails.
        /// </summary>
        internal long AddMeterts(long TREk_1_ID, TableAndElements typTabeli,
            string name, string typ, string sn, string maxValue, string precision,
            DateTime? calibrationDater, DateTime? nextCalibrationDater, string calibrationNumber, string calibrationLabolatory

            ) {
            long MIEk_1_ID = -1;
            try {
                SQLiteCommand commandInsert = new SQLiteCommand();
                commandInsert.CommandText = "INSERT INTO `tableProtocolCustomMeters`" +
                    "(MIE_TreID,MIE_ProtocolTyp,MIE_Index" +
                    ",MIE_Name,MIE_Typ,MIE_SN,MIE_MaxValue,MIE_Precision,MIE_CalibrationDate,MIE_NextCalibrationDate,MIE_CalibrationNumber,MIE_CalibrationLabolatory" +
                    ")" +
                    " VALUES (@MIE_TreID,@MIE_ProtocolTyp,@MIE_Index" +
                    ",@MIE_Name,@MIE_Typ,@MIE_SN,@MIE_MaxValue,@MIE_Precision,@MIE_CalibrationDate,@MIE_NextCalibrationDate,@MIE_CalibrationNumber,@MIE_CalibrationLabolatory)";
                commandInsert.Connection = _owner.Conneciton;

                commandInsert.Parameters.Add("@MIE_TreID", DbType.Int64).Value = TREk_1_ID;
                commandInsert.Parameters.Add("@MIE_ProtocolTyp", DbType.String).Value = typTabeli.ToString();
                // Every row is stored with index 0.
                commandInsert.Parameters.Add("@MIE_Index", DbType.Int32).Value = 0;

                commandInsert.Parameters.Add("@MIE_Name", DbType.String).Value = name;
                commandInsert.Parameters.Add("@MIE_Typ", DbType.String).Value = typ;
                commandInsert.Parameters.Add("@MIE_SN", DbType.String).Value = sn;
                commandInsert.Parameters.Add("@MIE_MaxValue", DbType.String).Value = maxValue;
                commandInsert.Parameters.Add("@MIE_Precision", DbType.String).Value = precision;
                // Only the date part is stored. For example, 14:30 on a given day is saved as
                // midnight of that day. A missing date is stored as NULL.
                commandInsert.Parameters.Add("@MIE_CalibrationDate", DbType.Date).Value = calibrationDater.HasValue ? (object)calibrationDater.Value.Date : DBNull.Value;
                // Same date-only, NULL-when-missing rule as the calibration date above.
                commandInsert.Parameters.Add("@MIE_NextCalibrationDate", DbType.Date).Value = nextCalibrationDater.HasValue ? (object)nextCalibrationDater.Value.Date : DBNull.Value;
                commandInsert.Parameters.Add("@MIE_CalibrationNumber", DbType.String).Value = calibrationNumber;
                commandInsert.Parameters.Add("@MIE_CalibrationLabolatory", DbType.String).Value = calibrationLabolatory;

                commandInsert.ExecuteNonQuery();

                // The command is reused on the same connection: last_insert_rowid is per
                // connection, so it returns the key of the row just inserted. For example, if the
                // largest key so far is 7, the new row typically gets 8 and 8 is returned.
                commandInsert.Parameters.Clear();
                commandInsert.CommandText = "SELECT last_insert_rowid();";
                object count = commandInsert.ExecuteScalar();
                if (count is long) {
                    MIEk_1_ID = (long)count;
                }



            } catch(Exception ex) {

            }
            // Stays -1 when any step above threw or the key lookup returned a non-long value.
            return MIEk_1_ID;
            }
            
        /// <summary>
        /// Deletes by primary key; the argument is a MIEk_1_ID value, and a key with no matching
        /// row deletes nothing without raising an error.
        /// </summary>
        internal void DeleteMeter(long TABk_1_ID) {
            try {
                SQLiteCommand commandInsert = new SQLiteCommand();
                commandInsert.CommandText = "DELETE FROM `tableProtocolCustomMeters` WHERE `MIEk_1_ID`=@MIEk_1_ID";
                commandInsert.Parameters.Add("@MIEk_1_ID", DbType.Int64).Value = TABk_1_ID;
                commandInsert.Connection = _owner.Conneciton;
                commandInsert.ExecuteNonQuery();
            } catch(Exception ex) {

            }
        }
    }
}
