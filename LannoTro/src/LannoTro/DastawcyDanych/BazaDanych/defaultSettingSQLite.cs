using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// The program's default protocol settings: key/value rows of the table Settings in
    /// defaultProtocolSetting.db5 in the all-users data folder. A new protocol copies them into its
    /// own Settings table (protocolOptions), so both tables share one structure.
    /// </summary>
    class defaultSettingSQLite : System.IDisposable
    {
        private const string nazwaPliku = "defaultProtocolSetting.db5";
        private const string kluczWersji = "VersionSettin";

        private string _PlikBazyDanych;
        private SQLiteConnection _connection;

        /// <summary>
        /// Name of the settings table, here and in every protocol file.
        /// </summary>
        internal static string tableName
        {
            get { return "Settings"; }
        }

        /// <summary>
        /// CREATE TABLE of the settings table. SET_Key is the primary key, so INSERT OR REPLACE
        /// overwrites a key instead of adding a second row.
        /// </summary>
        internal static string polecenieStruktury
        {
            get { return "CREATE TABLE IF NOT EXISTS `" + tableName + "` (`SET_Key` TEXT PRIMARY KEY, `SET_Value` TEXT)"; }
        }

        /// <summary>
        /// Version of these defaults, from the key VersionSettin; 0 when it is missing or not a
        /// number.
        /// </summary>
        internal int VersionSettin
        {
            get
            {
                int wersja;
                int.TryParse(GetValue(kluczWersji, "0"), out wersja);
                return wersja;
            }
        }

        /// <summary>
        /// Opens defaultProtocolSetting.db5 in the all-users data folder, creating it on the first
        /// start. While it holds no VersionSettin (a new file, or the data file was missing when it
        /// was made), it is filled from Data\defaultProtocolSetting.txt beside the program.
        /// </summary>
        public defaultSettingSQLite()
        {
            _PlikBazyDanych = ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory + nazwaPliku;
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;");
            _connection.Open();

            SQLiteCommand cmd = new SQLiteCommand(polecenieStruktury, _connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            if (GetValue(kluczWersji, null) == null)
            {
                WczytajPlikDanych(Program.katalogEXE + @"Data\defaultProtocolSetting.txt");
            }
        }

        /// <summary>
        /// Copies the data file into the table in one transaction. The file holds one key=value a
        /// line (the key ends at the first '='); empty lines and lines starting with '#' are
        /// skipped. A missing file is only logged, leaving the table empty.
        /// </summary>
        private void WczytajPlikDanych(string plikDanych)
        {
            if (!File.Exists(plikDanych))
            {
                Logger.WriteError("defaultSettingSQLite: missing data file " + plikDanych, true);
                return;
            }
            string[] linie = File.ReadAllLines(plikDanych, Encoding.UTF8);
            SQLiteTransaction transakcja = _connection.BeginTransaction();
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            cmd.Transaction = transakcja;
            cmd.CommandText = "INSERT OR REPLACE INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            cmd.Parameters.Add("@SET_Key", DbType.String);
            cmd.Parameters.Add("@SET_Value", DbType.String);
            foreach (string linia in linie)
            {
                int znak = linia.IndexOf('=');
                if (linia.StartsWith("#") || znak < 1) continue;
                cmd.Parameters["@SET_Key"].Value = linia.Substring(0, znak);
                cmd.Parameters["@SET_Value"].Value = linia.Substring(znak + 1);
                cmd.ExecuteNonQuery();
            }
            transakcja.Commit();
            cmd.Dispose();
            transakcja.Dispose();
        }

        /// <summary>
        /// Runs the query into a new table with the columns SET_Key and SET_Value; null on error,
        /// which is logged.
        /// </summary>
        private DataTable Wczytaj(SQLiteCommand cmd)
        {
            try
            {
                DataTable dt = new DataTable();
                cmd.Connection = _connection;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt);
                da.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("defaultSettingSQLite.Wczytaj(" + cmd.CommandText + "):" + ex.Message, true);
                return null;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Every default setting except VersionSettin, which protocolOptions writes into a new
        /// protocol itself before it copies these rows (a second VersionSettin row would break
        /// its plain INSERT). Null on error.
        /// </summary>
        internal DataTable GetAllDefaultSetting()
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Key`,`SET_Value` FROM `" + tableName + "` WHERE `SET_Key` <> @SET_Key");
            cmd.Parameters.Add("@SET_Key", DbType.String);
            cmd.Parameters["@SET_Key"].Value = kluczWersji;
            return Wczytaj(cmd);
        }

        /// <summary>
        /// The default settings of one table: the keys that begin with "&lt;table&gt;.", e.g.
        /// "TableR07.TAB_RL1.unit". Null on error.
        /// </summary>
        internal DataTable GetDefaultSettingForTable(TableAndElements table)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Key`,`SET_Value` FROM `" + tableName + "` WHERE `SET_Key` LIKE @SET_Key");
            cmd.Parameters.Add("@SET_Key", DbType.String);
            cmd.Parameters["@SET_Key"].Value = table.ToString() + ".%";
            return Wczytaj(cmd);
        }

        /// <summary>
        /// The value of the key, or defaultValue when the key is missing, its value is NULL or the
        /// read fails (the error is logged).
        /// </summary>
        internal string GetValue(string key, string defaultValue)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Value` FROM `" + tableName + "` WHERE `SET_Key` = @SET_Key", _connection);
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                object wynik = cmd.ExecuteScalar();
                cmd.Dispose();
                if (wynik != null && wynik != DBNull.Value)
                {
                    return wynik.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message, true);
            }
            return defaultValue;
        }

        /// <summary>
        /// Closes the file. A second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
