using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LannoTro.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// The catalogue of protective devices (fuses, circuit breakers, RCDs) and of their trip
    /// currents, kept in bazaFuses.db5 in the user's data folder.
    /// </summary>
    partial class bazaFuses : System.IDisposable
    {
        private const string nazwaPliku = "bazaFuses.db5";
        private SQLiteConnection _connection;

        /// <summary>
        /// Opens or creates bazaFuses.db5 in katalogDanych, which must end with a path separator.
        /// When the tables are missing they are created and filled from Data\bazaFuses.txt beside
        /// the program, in one transaction, so a failed fill leaves no tables and is tried again
        /// on the next start.
        /// </summary>
        public bazaFuses(string katalogDanych)
        {
            string plikBazy = katalogDanych + nazwaPliku;
            _connection = new SQLiteConnection("Data Source=" + plikBazy + ";Version=3;");
            _connection.Open();
            if (!TableExist("Fuses"))
            {
                CreateStructure();
            }
        }

        /// <summary>
        /// Returns true when sqlite_master has an entry with this name.
        /// </summary>
        private bool TableExist(string tableName)
        {
            SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE name=@name", _connection);
            command.Parameters.Add("@name", DbType.String, 255);
            command.Parameters["@name"].Value = tableName;
            object obj = command.ExecuteScalar();
            command.Dispose();
            return Convert.ToInt64(obj) > 0;
        }

        /// <summary>
        /// Creates the table of devices (Fuses) and the table of trip currents (FusesIa) and fills
        /// them from the data file. Lines of the file: "D;name;FuseType;characteristic" is a
        /// device, "I;characteristic;In;time ms;Ia" a trip current (numbers with '.'); any other
        /// line, such as a '#' comment, is skipped.
        /// </summary>
        private void CreateStructure()
        {
            string plikDanych = Program.katalogEXE + @"Data\bazaFuses.txt";
            using (SQLiteTransaction transakcja = _connection.BeginTransaction())
            {
                SQLiteCommand command = new SQLiteCommand(_connection);
                command.CommandText = "CREATE TABLE `Fuses` (FUSk_1_ID INTEGER PRIMARY KEY," +
                                                            "FUS_Name TEXT," +
                                                            "FUS_Typ INTEGER," +
                                                            "FUS_Characteristic TEXT);";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE `FusesIa` (FIAk_1_ID INTEGER PRIMARY KEY," +
                                                              "FIA_Characteristic TEXT," +
                                                              "FIA_In REAL," +
                                                              "FIA_TimeMs INTEGER," +
                                                              "FIA_Ia REAL);";
                command.ExecuteNonQuery();
                command.Dispose();

                foreach (string linia in File.ReadAllLines(plikDanych, Encoding.UTF8))
                {
                    string[] pola = linia.Trim().Split(';');
                    if (pola[0] == "D")
                    {
                        InsertFuse(pola[1], (FuseType)int.Parse(pola[2]), pola[3]);
                    }
                    else if (pola[0] == "I")
                    {
                        SQLiteCommand cmd = new SQLiteCommand("INSERT INTO `FusesIa` (`FIA_Characteristic`,`FIA_In`,`FIA_TimeMs`,`FIA_Ia`) VALUES (@char,@In,@time,@Ia)", _connection);
                        cmd.Parameters.Add("@char", DbType.String, 255);
                        cmd.Parameters["@char"].Value = pola[1];
                        cmd.Parameters.Add("@In", DbType.Double);
                        cmd.Parameters["@In"].Value = double.Parse(pola[2], CultureInfo.InvariantCulture);
                        cmd.Parameters.Add("@time", DbType.Int32);
                        cmd.Parameters["@time"].Value = int.Parse(pola[3], CultureInfo.InvariantCulture);
                        cmd.Parameters.Add("@Ia", DbType.Double);
                        cmd.Parameters["@Ia"].Value = double.Parse(pola[4], CultureInfo.InvariantCulture);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                }
                transakcja.Commit();
            }
        }

        /// <summary>
        /// Adds one device row, without checking whether it is there already.
        /// </summary>
        private void InsertFuse(string name, FuseType typ, string characteristic)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO `Fuses` (`FUS_Name`,`FUS_Typ`,`FUS_Characteristic`) VALUES (@name,@typ,@char)", _connection);
            cmd.Parameters.Add("@name", DbType.String, 255);
            cmd.Parameters["@name"].Value = name;
            cmd.Parameters.Add("@typ", DbType.Int64);
            cmd.Parameters["@typ"].Value = (long)typ;
            cmd.Parameters.Add("@char", DbType.String, 255);
            cmd.Parameters["@char"].Value = characteristic;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Trip current of a device of this characteristic and rated current that disconnects
        /// within timeMs (whole milliseconds as text, e.g. "400"); -1 when the catalogue has no
        /// such value or the query fails.
        /// </summary>
        internal decimal GetIa(string characteristic, decimal In, string timeMs)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT `FIA_Ia` FROM `FusesIa` WHERE `FIA_Characteristic`=@char AND `FIA_In`=@In AND `FIA_TimeMs`=@time", _connection);
                cmd.Parameters.Add("@char", DbType.String, 255);
                cmd.Parameters["@char"].Value = characteristic;
                cmd.Parameters.Add("@In", DbType.Double);
                cmd.Parameters["@In"].Value = (double)In;
                // Bound as text; the INTEGER column turns "400" into a number for the comparison.
                cmd.Parameters.Add("@time", DbType.String, 255);
                cmd.Parameters["@time"].Value = timeMs;
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                if (obj == null || obj is DBNull)
                {
                    return -1;
                }
                return Convert.ToDecimal(obj);
            }
            catch (Exception ex)
            {
                Logger.LogError("bazaFuses.GetIa:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// True when the catalogue has a device of this name, characteristic and type.
        /// </summary>
        internal bool checkFuseExist(string name, string characteristic, FuseType typ)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM `Fuses` WHERE `FUS_Name`=@name AND `FUS_Characteristic`=@char AND `FUS_Typ`=@typ", _connection);
                cmd.Parameters.Add("@name", DbType.String, 255);
                cmd.Parameters["@name"].Value = name;
                cmd.Parameters.Add("@char", DbType.String, 255);
                cmd.Parameters["@char"].Value = characteristic;
                cmd.Parameters.Add("@typ", DbType.Int64);
                cmd.Parameters["@typ"].Value = (long)typ;
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                return Convert.ToInt64(obj) > 0;
            }
            catch (Exception ex)
            {
                Logger.LogError("bazaFuses.checkFuseExist:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds the device name of type typ with each of the characteristics it does not have yet.
        /// </summary>
        internal void AddFuse(string name, FuseType typ, List<string> characteristics)
        {
            try
            {
                foreach (string characteristic in characteristics)
                {
                    if (!checkFuseExist(name, characteristic, typ))
                    {
                        InsertFuse(name, typ, characteristic);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.AddFuse:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Names of the devices of type typ in the catalogue, in alphabetical order.
        /// </summary>
        internal List<string> GetFuseNames(FuseType typ)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT `FUS_Name` FROM `Fuses` WHERE `FUS_Typ`=@typ ORDER BY `FUS_Name`", _connection);
            cmd.Parameters.Add("@typ", DbType.Int64);
            cmd.Parameters["@typ"].Value = (long)typ;
            return ReadStrings(cmd);
        }

        /// <summary>
        /// Characteristics the catalogue holds for the device name of type typ, in the order they
        /// were added.
        /// </summary>
        internal List<string> GetCharacteristics(string name, FuseType typ)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT `FUS_Characteristic` FROM `Fuses` WHERE `FUS_Name`=@name AND `FUS_Typ`=@typ ORDER BY `FUSk_1_ID`", _connection);
            cmd.Parameters.Add("@name", DbType.String, 255);
            cmd.Parameters["@name"].Value = name;
            cmd.Parameters.Add("@typ", DbType.Int64);
            cmd.Parameters["@typ"].Value = (long)typ;
            return ReadStrings(cmd);
        }

        /// <summary>
        /// Rated currents that have trip currents for the characteristic, smallest first; empty
        /// for a characteristic without any (such as an RCD's).
        /// </summary>
        internal List<decimal> GetRatedCurrents(string characteristic)
        {
            List<decimal> wynik = new List<decimal>();
            SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT `FIA_In` FROM `FusesIa` WHERE `FIA_Characteristic`=@char ORDER BY `FIA_In`", _connection);
            cmd.Parameters.Add("@char", DbType.String, 255);
            cmd.Parameters["@char"].Value = characteristic;
            foreach (string wartosc in ReadStrings(cmd))
            {
                wynik.Add(decimal.Parse(wartosc, CultureInfo.InvariantCulture));
            }
            return wynik;
        }

        /// <summary>
        /// Runs the query and returns the first column of each row as invariant text; disposes
        /// the command.
        /// </summary>
        private List<string> ReadStrings(SQLiteCommand cmd)
        {
            List<string> wynik = new List<string>();
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    wynik.Add(Convert.ToString(reader.GetValue(0), CultureInfo.InvariantCulture));
                }
            }
            cmd.Dispose();
            return wynik;
        }

        /// <summary>
        /// Shows the device picker under screenRectangle (the edited cell), offering the device
        /// types that rcd and overcurrent allow and starting from current. Returns the picked
        /// device with current's disconnection time, or null when the user cancels.
        /// </summary>
        internal Fuse Fuse_SelectFuse(Fuse current, IWin32Window owner, Rectangle screenRectangle, bool rcd, bool overcurrent)
        {
            Fuse wynik = null;
            frmFuses f = new frmFuses(this, current, screenRectangle, rcd, overcurrent);
            if (f.ShowDialog(owner ?? Program.mainForm) == DialogResult.OK)
            {
                wynik = f.WybranyBezpiecznik;
            }
            f.Dispose();
            return wynik;
        }

        /// <summary>
        /// Closes the database. A second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this._connection != null)
            {
                this._connection.Close();
                this._connection.Dispose();
                this._connection = null;
            }
        }
    }
}
