/*
 * Keeps one SQLite file of reference data: owners and their measuring places, persons with
 * signature and certificate scans, meters with calibration data, and a dictionary of measuring
 * points. It serves add, edit, delete and list operations over that data through a single shared
 * connection. The constructor prepares the file before any other member runs: it copies a template
 * when the file is missing, builds the schema when even the template is absent, and hands an
 * existing file that lacks a Config table to SQLiteUnpassword. It then reads the stored version
 * and makes sure the points table exists. Read methods return a DataTable or fill out parameters,
 * while write methods return true, a new row id, or false/-1 after logging. Dispose vacuums and
 * closes the connection, after which the read methods that test for a null connection return null,
 * false or -1.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using LannoTro;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Implements IDisposable because it owns _connection, which stays open from construction until
    /// Dispose and is shared by every public method.
    /// </summary>
    class classUniwersalDataBase:System.IDisposable
    {
        /// <summary>
        /// Full path of the database file, built in the constructor as katalogDanych followed by
        /// nazwaPliku, and exposed read-only through PlikBazyDanych.
        /// </summary>
        private string _PlikBazyDanych;
        /// <summary>
        /// The one connection used by all commands. The constructor opens it and Dispose sets it to
        /// null, which is what the null checks in the read methods test.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// File name appended to the data folder. The template path in the constructor repeats the
        /// same name as a literal instead of using this constant.
        /// </summary>
        private const string nazwaPliku = "uniwersalData.db5";
        /// <summary>
        /// Template database in the program's Data folder, copied into place only when the working
        /// file is missing.
        /// </summary>
        private string plikWorcowy;
        /// <summary>
        /// Written into Config as the Version value by CreateStructure and compared by UpateIfNeed.
        /// No code in this class assigns it, so it keeps int's default of 0.
        /// </summary>
        private int silnikVersion;
        /// <summary>
        /// True between BeginTransaction and CommitTransaction or RollBackTransaction. Each of
        /// those three methods skips its SQL when the flag already matches, so a second
        /// BeginTransaction does not try to start a nested transaction.
        /// </summary>
        private bool transactionIsOn;

        /// <summary>
        /// Read-only path of the database file, the same value the connection string was built
        /// from.
        /// </summary>
        public string PlikBazyDanych
        { 
            get { return this._PlikBazyDanych; }
                
        }

        /// <summary>
        /// Asks sqlite_master whether any object of the given name exists. Because sqlite_master
        /// also lists indexes, views and triggers, a non-table object with that name counts as
        /// well. Null or empty names give false, and so does any error, after it is logged. The
        /// constructor treats a false result as the sign that the file must go through
        /// SQLiteUnpassword.
        /// </summary>
        private bool TableExist(string tableName)
        {
            try
            {
                if (string.IsNullOrEmpty(tableName)) return false;
                // The parameter is declared with size 255 and its value is set just below.
                // COUNT(*) always yields exactly one row, so the scalar is a count of zero or
                // more.
                SQLiteCommand command = new SQLiteCommand
                {
                    CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name",
                    Parameters = {
                              { "@name", DbType.String, 255 } }
                };
                // The name is bound as a parameter, so quotes in a table name cannot change the
                // query text.
                command.Parameters["@name"].Value = tableName;
                command.Connection = _connection;
                object obj = command.ExecuteScalar();
                // Comparing the text form works for the Int64 count the driver returns: 0 becomes
                // "0" and gives false, while any other count, for example 1 or 2, gives true.
                if (obj == null) return false;
                if (obj.ToString() == "0") return false;
                else return true;

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so a failed query looks the same as a missing
                // table. In the constructor that sends the file to SQLiteUnpassword.
                Logger.LogError("bazaFuses.TableExist('" + tableName + "'):" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Version read from Config by CheckVersion. It stays -1 when the Version row is missing or
        /// its value does not parse as an integer.
        /// </summary>
        private long thisFileVersion = -1;
        /// <summary>
        /// The order of steps matters: the file must exist or be created before the connection
        /// opens, the Config check needs the open connection, and CheckVersion needs Config, which
        /// a fresh file only gets from CreateStructure. Exceptions from the file or connection
        /// calls here are not caught inside the constructor and reach the caller.
        /// </summary>
        public classUniwersalDataBase(string katalogDanych)
        { //konstruktor klassy
            plikWorcowy = Program.katalogEXE + @"Data\uniwersalData.db5";
            _PlikBazyDanych = katalogDanych + nazwaPliku;
            bool createStructure = false;
            //if file dont exist and exist file worcowy, copy as basic
            if (!File.Exists(_PlikBazyDanych))
            {
                // The template is copied only when the working file is absent, so an existing file
                // is never replaced by it.
                if (File.Exists(plikWorcowy))
                {
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    // Attributes are applied to the copied file before any connection opens it.
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
                }
            }


            // If the file is still missing here, no template was available, and an empty schema is
            // created by CreateStructure once the connection is open.
            if (!File.Exists(_PlikBazyDanych))
            {
                createStructure = true;
            }


            // Opening a connection to a file that does not exist makes SQLite create it. That is
            // how the createStructure path gets a file to work with.
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");
            _connection.Open();
            // This check is skipped for a freshly created file, which has no tables yet and would
            // otherwise be sent to SQLiteUnpassword.
            if (!createStructure && !TableExist("Config"))
            {
                /*
                 * tabela Config nie istnieje - wiec szansa, ze plik jest zaszyfrowany jest duża, spytajmy woworkę do plików
                 * więc ZAmykam plik
                 * i jądę do woworki
                 */
                _connection.Close();
                // Closing the connection and clearing all pools leaves no pooled handle from this
                // process on the file while SQLiteUnpassword works on it. The connection is then
                // reopened without checking for Config a second time.
                SQLiteConnection.ClearAllPools();
                // Receives the database path and the program folder; whatever it does to the file
                // happens while this object's connection is closed.
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(this._PlikBazyDanych, Program.katalogEXE);
                _connection.Open();
            }
            //if file after open not exist = then must be create
            if (createStructure)
            {
                // The first Open created the file. The connection is closed so that
                // SetFileAttributes runs on a file no connection holds. The short sleeps with
                // DoEvents let the UI message loop run between the steps before the reopen and
                // table creation.
                _connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                // CreateStructure writes the Config row, so the CheckVersion call below finds a
                // Version value.
                CreateStructure();
            }
            //if exist, check version, and update whence need.
            CheckVersion();
            UpateIfNeed();
            // This runs on every construction and uses CREATE TABLE IF NOT EXISTS. A file whose
            // schema lacks PunktyPomiarowe gets the table here, and a file that already has it is
            // left unchanged.
            UtworzTabelePunktowPomiarowych();
        }


        /// <summary>
        /// Builds the Config, Wlasciciele, MiejscaPomiarowe, MIERNIKI and OSOBY tables, each keyed
        /// by an INTEGER PRIMARY KEY that SQLite fills as the rowid. The Version row is inserted
        /// without checking for an existing one. Run against a file that already has Config, it
        /// adds a second Version row, and CheckVersion reads whichever row ExecuteScalar returns
        /// first.
        /// </summary>
        private void CreateStructure()
        {
            string sqlText = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,"+
                                                                  "CON_Key TEXT,"+
                                                                  "CON_Value TEXT);";
            DbCommand command = new SQLiteCommand(_connection);
            command.CommandText = sqlText;
            command.ExecuteNonQuery();
            // silnikVersion is quoted into the SQL, so CON_Value is stored as text, for example
            // '0'. That is why CheckVersion also parses string values.
            command.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + silnikVersion.ToString() + "')";
            command.ExecuteNonQuery();


            sqlText = "CREATE TABLE IF NOT EXISTS `Wlasciciele` (WLAk_1_ID INTEGER PRIMARY KEY," +
                                                                "WLA_Nazwa TEXT," +
                                                                "WLA_ShortNazwa TEXT," +
                                                                "WLA_Adres TEXT," +
                                                                "WLA_MiastoIKod TEXT," +
                                                                "WLA_Telefon TEXT," +
                                                                "WLA_FAX TEXT," +
                                                                "WLA_Email TEXT," +
                                                                "WLA_WWW TEXT," +
                                                                "WLA_Opis TEXT," +
                                                                "WLA_NIP TEXT);";
            DbCommand command1 = new SQLiteCommand(_connection);
            command1.CommandText = sqlText;
            command1.ExecuteNonQuery();


            // A place points to its owner through WLA_ID, which holds a Wlasciciele WLAk_1_ID. No
            // foreign key is declared, so UsunWlasiciela deletes an owner's places itself.
            sqlText = "CREATE TABLE IF NOT EXISTS `MiejscaPomiarowe` (MIEk_1_ID INTEGER PRIMARY KEY," +
                                                                      "WLA_ID INTEGER," +
                                                                      "MIE_Nazwa TEXT,"+
                                                                      "MIE_ShortNazwa TEXT," +
                                                                      "MIE_Adres TEXT," +
                                                                      "MIE_MiastoIKod TEXT," +
                                                                      "MIE_Telefon TEXT," +
                                                                      "MIE_FAX TEXT," +
                                                                      "MIE_Email TEXT," +
                                                                      "MIE_WWW TEXT," +
                                                                      "MIE_Opis TEXT);";
            DbCommand command3 = new SQLiteCommand(_connection);
            command3.CommandText = sqlText;
            command3.ExecuteNonQuery();


            // The date columns are declared DATE, which System.Data.SQLite reads back as DateTime.
            // The calibration certificate is kept as a BLOB inside the row.
            sqlText = "CREATE TABLE IF NOT EXISTS `MIERNIKI` (MIEk_1_ID INTEGER PRIMARY KEY," +
                                                              "MIE_Name TEXT," +
                                                              "MIE_Typ TEXT," +
                                                              "MIE_SN TEXT," +
                                                              "MIE_MaxValue TEXT," +
                                                              "MIE_Precision TEXT," +
                                                              "MIE_CalibrationDate DATE," +
                                                              "MIE_NextCalibrationDate DATE," +
                                                              "MIE_CalibrationNumber TEXT," +
                                                              "MIE_CalibrationLabolatory TEXT," +
                                                              "MIE_CalibrationDocument BLOB);";
            DbCommand command4 = new SQLiteCommand(_connection);
            command4.CommandText = sqlText;
            command4.ExecuteNonQuery();


            // Later queries write the name as `Osoby`. SQLite treats that as this same table
            // because table names are case-insensitive.
            sqlText = "CREATE TABLE IF NOT EXISTS `OSOBY` ("+
                "OSOk_1_ID INTEGER PRIMARY KEY,"
                + "OSO_Imie TEXT,"
                + "OSO_Nazwisko TEXT,"
                + "OSO_Adres TEXT,"
                + "OSO_NrUprawnien TEXT,"
                + "OSO_Stanowisko TEXT,"
                + "OSO_Podpis BLOB,"
                + "OSO_DataUprawnien DATE,"
                + "OSO_Uprawnienia BLOB);";
            SQLiteCommand command2 = new SQLiteCommand(_connection);
            command2.CommandText = sqlText;
            command2.ExecuteNonQuery();
            command2.Dispose();
        }

        /// <summary>
        /// metoda odczytuje wersję bazy danych i ustawia zmienna klasową thisFileVersion
        /// </summary>
        private void CheckVersion()
        {
            // Accepts two forms of the value: an Int64 when the column holds an integer, otherwise
            // text that parses as Int64, so "3" gives 3. A missing row (null), text such as "abc",
            // or a number beyond Int64 leaves thisFileVersion unchanged, which is -1 after
            // construction.
            SQLiteCommand chechv = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';");
            chechv.Connection = this._connection;
            object version = chechv.ExecuteScalar();
            if (version is Int64)
            {
                Int64 val = (Int64)version;
                thisFileVersion = val;
                return;
            }
            Int64 ddd;
            // The null test comes first because ToString on a missing row's null result would
            // throw.
            if (version != null && Int64.TryParse(version.ToString(), out ddd))
            {
                thisFileVersion = ddd;
                return;
            }
        }

        private void UpateIfNeed()
        {
            // Compares the file's version with silnikVersion. With no readable Version row the
            // file side is -1, which differs from the engine's default of 0.
            Int64 fileV = thisFileVersion;
            Int64 silnikV = silnikVersion;
            if (fileV == silnikV) return;
        }

        private void BeginTransaction()
        {
            // Opens an explicit transaction on the shared connection unless transactionIsOn says
            // one is already open. If the BEGIN throws, the flag stays false, because the
            // assignment comes after ExecuteNonQuery.
            if (!transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", this._connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = true;
            }
        }

        private void CommitTransaction()
        {
            // Commits only while the flag is set, then clears it. A COMMIT that throws leaves
            // transactionIsOn true, and the exception reaches the caller.
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", this._connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }


        private void RollBackTransaction()
        {
            // Uses the same guard as CommitTransaction, so calling it with no open transaction
            // does nothing.
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", this._connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        public void Defragmentacja()
        {
            // VACUUM rebuilds the whole database file, and SQLite refuses it inside an open
            // transaction. Any error is logged through Logger.WriteError and not rethrown.
            try
            {
                SQLiteCommand command = new SQLiteCommand
                {
                    CommandText = "VACUUM;",
                    Connection = this._connection
                };
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message,true); 
            }
        }

        public void Dispose()
        {

            // A second call finds _connection null and does nothing. After this, the read methods
            // with a null check return null, false or -1. Methods without that check fail inside
            // their try block and take their own error path.
            if (this._connection != null)
            {
                if (this._connection.State == ConnectionState.Open)
                {
                    // Disposing an object whose connection is open costs a full VACUUM before the
                    // close.
                    this.Defragmentacja();
                    this._connection.Close();
                }
                this._connection.Dispose();
                this._connection = null;
            }
        }

        public DataTable DajFirmy(string nameFiltr)
        {
            // Lists owners sorted by WLA_Nazwa. A non-empty filter becomes a LIKE pattern with %
            // on both sides, so "kow" matches any name containing it, with SQLite LIKE's
            // ASCII-only case folding. A null or empty filter returns every owner.
            DataTable dt = new DataTable();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = _connection;
                string command = "SELECT * FROM `Wlasciciele`";
                if (!String.IsNullOrEmpty(nameFiltr))
                {
                    // The WHERE clause has to be appended before the ORDER BY added below. The
                    // filter is bound as a parameter, so a quote in it stays data, but % and _
                    // typed by the user still act as LIKE wildcards.
                    command += " WHERE `WLA_Nazwa` LIKE @WLA_Nazwa";
                    cmd.Parameters.Add("@WLA_Nazwa", DbType.String, 255);
                    cmd.Parameters["@WLA_Nazwa"].Value = "%" + nameFiltr + "%";
                }
                command += " ORDER BY `WLA_Nazwa`";
                cmd.CommandText = command;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt);
                da.Dispose();
                cmd.Dispose();
                cmd = null;
            }
            catch (Exception ex)
            {
                // Errors are shown in a MessageBox instead of the Logger, and dt is still
                // returned, usually empty.
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        public DataTable DajObiektyFirmy(int FIRk_1_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Any id of 0 or more is queried. A negative id, such as the -1 a failed
                // DodajWlasciciel returns, gives an empty table without touching the database.
                if (FIRk_1_ID > -1)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _connection;
                    // Returns the places whose WLA_ID equals the owner id, with no ORDER BY, so
                    // rows come in SQLite's order.
                    string command = "SELECT * FROM `MiejscaPomiarowe`";
                    command += " WHERE `WLA_ID`=" + "@WLA_ID";
                    cmd.Parameters.Add("@WLA_ID", DbType.Int32);
                    cmd.Parameters["@WLA_ID"].Value = FIRk_1_ID;
                    cmd.CommandText = command;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(dt);
                    da.Dispose();
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Inserts an owner and returns its new rowid, or -1 when the insert fails or the id query
        /// returns something other than Int64. Every string argument except adres is sized by its
        /// own Length. A null value in any of those throws on .Length inside the try, is logged,
        /// and yields -1 without touching the table.
        /// </summary>
        public Int64 DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
          string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                string command = "INSERT  INTO `Wlasciciele` " +
                    "(`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`,`WLA_NIP`) " +
                    "VALUES (@WLA_Nazwa,@WLA_ShortNazwa,@WLA_Adres,@WLA_MiastoIKod,@WLA_Telefon,@WLA_FAX,@WLA_Email,@WLA_WWW,@WLA_Opis,@WLA_NIP)";
                SQLiteCommand cmd = new SQLiteCommand(command, this._connection);
                cmd.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                cmd.Parameters["@WLA_Nazwa"].Value = nazwa;
                cmd.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                cmd.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                cmd.Parameters.Add("@WLA_Adres", DbType.String, 255);
                cmd.Parameters["@WLA_Adres"].Value = adres;
                cmd.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                cmd.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                cmd.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                cmd.Parameters["@WLA_Telefon"].Value = telefon;
                cmd.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                cmd.Parameters["@WLA_FAX"].Value = FAX;
                cmd.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                cmd.Parameters["@WLA_Email"].Value = Email;
                cmd.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                cmd.Parameters["@WLA_WWW"].Value = WWW;
                cmd.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                cmd.Parameters["@WLA_Opis"].Value = opis;
                cmd.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                cmd.Parameters["@WLA_NIP"].Value = nip;
                cmd.ExecuteNonQuery();
                // last_insert_rowid is kept per connection, so reading it on the shared connection
                // right after the insert gives this row's id. The insert's parameters are cleared
                // because the new text takes none.
                cmd.CommandText = "SELECT last_insert_rowid();";
                cmd.Parameters.Clear();
                object obj = cmd.ExecuteScalar();
                if (obj is Int64)
                {
                    return ((Int64)obj);
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        /// <summary>
        /// Overwrites every column of the owner whose WLAk_1_ID equals id. The id is bound as text,
        /// and SQLite's comparison affinity turns numeric text like "12" into 12 against the
        /// INTEGER PRIMARY KEY, so it still matches. Returns true even when no row has that id, and
        /// false only after a logged exception, such as a null argument other than id hitting
        /// .Length.
        /// </summary>
        public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
           string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                string command = "UPDATE `Wlasciciele` SET `WLA_Nazwa`=@WLA_Nazwa,`WLA_ShortNazwa`=@WLA_ShortNazwa,`WLA_Adres`=@WLA_Adres,`WLA_MiastoIKod`=@WLA_MiastoIKod,`WLA_Telefon`=@WLA_Telefon,`WLA_FAX`=@WLA_FAX,`WLA_Email`=@WLA_Email,`WLA_WWW`=@WLA_WWW,`WLA_Opis`=@WLA_Opis,`WLA_NIP`=@WLA_NIP WHERE `WLAk_1_ID`=@id";
                SQLiteCommand cmd = new SQLiteCommand(command, this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                cmd.Parameters["@WLA_Nazwa"].Value = nazwa;
                cmd.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                cmd.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                cmd.Parameters.Add("@WLA_Adres", DbType.String, adres.Length);
                cmd.Parameters["@WLA_Adres"].Value = adres;
                cmd.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                cmd.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                cmd.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                cmd.Parameters["@WLA_Telefon"].Value = telefon;
                cmd.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                cmd.Parameters["@WLA_FAX"].Value = FAX;
                cmd.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                cmd.Parameters["@WLA_Email"].Value = Email;
                cmd.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                cmd.Parameters["@WLA_WWW"].Value = WWW;
                cmd.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                cmd.Parameters["@WLA_Opis"].Value = opis;
                cmd.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                cmd.Parameters["@WLA_NIP"].Value = nip;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunWlasiciela(string id)
        {
            try
            {
                // Deletes the owner and then, reusing the same @id binding, every measuring place
                // whose WLA_ID matches it.
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@id", this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                // The two deletes are separate statements outside any transaction. If the second
                // fails, the owner is already gone, its places remain, and false is returned.
                cmd.ExecuteNonQuery();
                //firma ma miejsca pomiarowe, jesli ich nie usuniesz to beda nadal dostepne
                cmd.CommandText = "DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@id";
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunWlasiciele()
        {
            try
            {
                // Empties both tables, places before owners. If the second delete fails, the
                // places are already removed, the owners stay, and false is returned.
                DbCommand cmd = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe`", this._connection);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM `Wlasciciele`";
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Inserts a place linked to an owner and returns the new rowid, or -1. WLA_ID arrives as
        /// text, and the column's INTEGER affinity stores numeric text such as "7" as the integer
        /// 7. That stored integer is what DajObiektyFirmy's Int32 comparison matches. Here every
        /// size is fixed at 255, so a null argument does not throw on .Length as it does in
        /// DodajWlasciciel.
        /// </summary>
        public Int64 DodajMiejsce(string WLA_ID, string nazwa,  string shortNazwa, string adres, string miastoIKod, string telefon,
                    string FAX, string Email, string WWW, string opis)

        {
            try
            {
                string command = "INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`) " +
                                         "VALUES (@WLA_ID ,@MIE_Nazwa, @MIE_ShortNazwa, @MIE_Adres, @MIE_MiastoIKod, @MIE_Telefon, @MIE_FAX, @MIE_Email, @MIE_WWW, @MIE_Opis)";
                SQLiteCommand cmd = new SQLiteCommand ( command, this._connection ) ;
                 cmd.Parameters.Add("@WLA_ID", DbType.String, 255);
                    cmd.Parameters["@WLA_ID"].Value = WLA_ID;
                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                    cmd.Parameters["@MIE_Nazwa"].Value = nazwa;
                cmd.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                    cmd.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                cmd.Parameters.Add("@MIE_Adres", DbType.String, 255);
                    cmd.Parameters["@MIE_Adres"].Value = adres;
                cmd.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                    cmd.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                cmd.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                    cmd.Parameters["@MIE_Telefon"].Value = telefon;
                cmd.Parameters.Add("@MIE_FAX", DbType.String, 255);
                    cmd.Parameters["@MIE_FAX"].Value = FAX;
                cmd.Parameters.Add("@MIE_Email", DbType.String, 255);
                    cmd.Parameters["@MIE_Email"].Value = Email;
                cmd.Parameters.Add("@MIE_WWW", DbType.String, 255);
                    cmd.Parameters["@MIE_WWW"].Value = WWW;
                cmd.Parameters.Add("@MIE_Opis", DbType.String, 255);
                    cmd.Parameters["@MIE_Opis"].Value = opis;
                cmd.ExecuteNonQuery();

                // Uses the same connection-scoped rowid read as DodajWlasciciel.
                cmd.CommandText = "SELECT last_insert_rowid();";
                cmd.Parameters.Clear();
                object obj = cmd.ExecuteScalar();
                if ( obj is Int64 )
                {
                    return ( (Int64)obj );
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        /// <summary>
        /// Updates the descriptive columns of the place whose MIEk_1_ID equals id. WLA_ID is not in
        /// the SET list, so this method cannot move a place to another owner. Returns true also
        /// when no row matched.
        /// </summary>
        public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
           string FAX, string Email, string WWW, string opis) 
        {
            try
            {
                string command = "UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=@MIE_Nazwa,`MIE_ShortNazwa`=@MIE_ShortNazwa,`MIE_Adres`=@MIE_Adres,`MIE_MiastoIKod`=@MIE_MiastoIKod,`MIE_Telefon`=@MIE_Telefon,`MIE_FAX`=@MIE_FAX,`MIE_Email`=@MIE_Email,`MIE_WWW`=@MIE_WWW,`MIE_Opis`=@MIE_Opis WHERE `MIEk_1_ID`=@id";
                SQLiteCommand cmd = new SQLiteCommand(command, this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                cmd.Parameters["@MIE_Nazwa"].Value = nazwa;
                cmd.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                cmd.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                cmd.Parameters.Add("@MIE_Adres", DbType.String, 255);
                cmd.Parameters["@MIE_Adres"].Value = adres;
                cmd.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                cmd.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                cmd.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                cmd.Parameters["@MIE_Telefon"].Value = telefon;
                cmd.Parameters.Add("@MIE_FAX", DbType.String, 255);
                cmd.Parameters["@MIE_FAX"].Value = FAX;
                cmd.Parameters.Add("@MIE_Email", DbType.String, 255);
                cmd.Parameters["@MIE_Email"].Value = Email;
                cmd.Parameters.Add("@MIE_WWW", DbType.String, 255);
                cmd.Parameters["@MIE_WWW"].Value = WWW;
                cmd.Parameters.Add("@MIE_Opis", DbType.String, 255);
                cmd.Parameters["@MIE_Opis"].Value = opis;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Deletes one place by id and returns true even when nothing matched.
        /// </summary>
        public bool UsunMiejsce(string id) 
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@id", this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /*
         * OSOBY - sekcja
         * 
         */
        

        //pobranie z bazy listy osób
        public DataTable DajOsoby(string filtr)
        {
            // Returns null once Dispose has run. A non-empty filter becomes %filtr% and matches
            // when any one of surname, first name, permit number or position contains it. Rows are
            // not sorted. Errors are logged and give null, unlike DajFirmy's MessageBox and empty
            // table, so callers must handle null.
            if (_connection == null) return null;
            try
            {
                DataTable dt = new DataTable ( ) ;
                string command = "SELECT * FROM `Osoby`";
                SQLiteCommand cmd = new SQLiteCommand(this._connection);
                if (filtr != null && filtr.Length > 0)
                {
                    command += " WHERE ((`OSO_Nazwisko` LIKE @filtr)" + 
                               " OR (`OSO_Imie` LIKE @filtr)"+
                               " OR (`OSO_NrUprawnien` LIKE @filtr)"+
                               " OR (`OSO_Stanowisko` LIKE @filtr))";
                    cmd.Parameters.Add("@filtr", DbType.String, 255);
                    cmd.Parameters["@filtr"].Value = "%" + filtr + "%";
                }
                cmd.CommandText = command;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Reads one person by id into the out parameters and returns true only when a row was
        /// found. Every out value is reset first, so on false callers get nulls and
        /// DateTime.MinValue.
        /// </summary>
        public bool DajOsobe(Int64 id, out string imie, out string nazwisko, out string adres,
            out string nrUprawnien, out string stanowisko, out DateTime dataUprawnien,
            out byte[] podpis, out byte[] skanUprawnien)
        {
            imie = null;
            nazwisko = null;
            adres = null;
            nrUprawnien = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien=null;

            // Checked after the resets, so even a disposed object hands back defined out values.
            if (_connection == null) return false;

            SQLiteDataReader dr = null;
            bool retr = false;
            try
            {
                // The id is an Int64, so its ToString holds only digits and an optional minus sign
                // and can go straight into the SQL text.
                dr = new SQLiteCommand("SELECT * FROM `Osoby` WHERE `OSOk_1_ID`=" + id.ToString(), this._connection).ExecuteReader();
                // Only the first row is read; OSOk_1_ID is the primary key, so there is at most
                // one.
                if (dr != null && dr.Read())
                {
                    // In a found row, a text column that is NULL or not a string becomes "", never
                    // null. This differs from the blob fields below, which become null.
                    if (dr["OSO_Imie"] is String)
                    {
                        imie = (dr["OSO_Imie"]).ToString();
                    }
                    else
                    {
                        imie = "";
                    }
                    if (dr["OSO_Nazwisko"] is String)
                    {
                        nazwisko = (dr["OSO_Nazwisko"]).ToString();
                    }
                    else
                    {
                        nazwisko = "";
                    }
                    if (dr["OSO_Adres"] is String)
                    {
                        adres = (dr["OSO_Adres"]).ToString();
                    }
                    else
                    {
                        adres = "";
                    }
                    if (dr["OSO_NrUprawnien"] is String)
                    {
                        nrUprawnien = (dr["OSO_NrUprawnien"]).ToString();
                    }
                    else
                    {
                        nrUprawnien = "";
                    }
                    if (dr["OSO_Stanowisko"] is String)
                    {
                        stanowisko = (dr["OSO_Stanowisko"]).ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }
                    if (dr["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])dr["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }
                    if (dr["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = (DateTime)(dr["OSO_DataUprawnien"]);
                        // The time of day is cut off, so callers always get midnight of the stored
                        // day.
                        dataUprawnien = dataUprawnien.Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }
                    if (dr["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])dr["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }
                    retr = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            // Runs after both the found path and the logged-error path, since the catch does not
            // rethrow, so the reader is closed before the method returns.
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
                dr = null;
            }
            return retr;

        }

        /// <summary>
        /// Finds a person by exact first name, surname and permit number and fills id and the
        /// remaining fields. id stays -1 when nothing matches. A null name argument throws on
        /// .Length inside the try, is logged, and gives false. If several rows share the three
        /// values, only the first one returned is used.
        /// </summary>
        public bool DajOsobe(string imie, string nazwisko, string nrUprawnien,out Int64 id, out string adres,
            out string stanowisko, out DateTime dataUprawnien,
            out byte[] podpis, out byte[] skanUprawnien)
        {
            id = -1;
            adres = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;

            // The out values were already reset, so a disposed object returns false with id -1.
            if (_connection == null) return false;

            SQLiteDataReader dr = null;
            bool retr = false;
            try
            {
                SQLiteCommand commad = new SQLiteCommand("SELECT * FROM `Osoby` WHERE ((`OSO_Imie` = @OSO_Imie) AND (`OSO_Nazwisko` = @OSO_Nazwisko) AND (`OSO_NrUprawnien` = @OSO_NrUprawnien))", this._connection);
                commad.Parameters.Add("@OSO_Imie", System.Data.DbType.String, imie.Length);
                commad.Parameters["@OSO_Imie"].Value = imie;
                commad.Parameters.Add("@OSO_Nazwisko", System.Data.DbType.String, nazwisko.Length);
                commad.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                commad.Parameters.Add("@OSO_NrUprawnien", System.Data.DbType.String, nrUprawnien.Length);
                commad.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;

                dr = commad.ExecuteReader();
                if (dr != null && dr.Read())
                {
                    // The primary key comes back as Int64, so the unboxing cast matches its type.
                    id = (Int64)dr["OSOk_1_ID"];

                    if (dr["OSO_Adres"] is String)
                    {
                        adres = (dr["OSO_Adres"]).ToString();
                    }
                    else
                    {
                        adres = "";
                    }
                    if (dr["OSO_Stanowisko"] is String)
                    {
                        stanowisko = (dr["OSO_Stanowisko"]).ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }
                    if (dr["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])dr["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }
                    if (dr["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = (DateTime)(dr["OSO_DataUprawnien"]);
                        dataUprawnien = dataUprawnien.Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }
                    if (dr["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])dr["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }
                    retr = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
                dr = null;
            }
            return retr;

        }

        /// <summary>
        /// Note the argument order: nazwisko comes before imie, the reverse of both DajOsobe
        /// overloads, so swapped arguments land in the wrong columns. Returns true without the new
        /// id; the id can be found afterwards with DajOsobe by the three key values.
        /// </summary>
        public bool DodajOsobe(string nazwisko, string imie, string adres, string nrUprawnien,
                              string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            try
            {
                string command = "INSERT  INTO `OSOBY` (`OSO_Nazwisko`,`OSO_Adres`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`,`OSO_DataUprawnien`,`OSO_Uprawnienia`) " +
                                         "VALUES (@OSO_Nazwisko,@OSO_Adres,@OSO_Imie,@OSO_NrUprawnien,@OSO_Stanowisko,@OSO_Podpis,@OSO_DataUprawnien,@OSO_Uprawnienia)";
                SQLiteCommand cmd = new SQLiteCommand ( command, this._connection ) ;
                cmd.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                    cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                cmd.Parameters.Add("@OSO_Adres", DbType.String, 255);
                    cmd.Parameters["@OSO_Adres"].Value = adres;
                cmd.Parameters.Add("@OSO_Imie", DbType.String, 255);
                    cmd.Parameters["@OSO_Imie"].Value = imie;
                cmd.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                    cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                cmd.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                    cmd.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                // A signature of 256 bytes or fewer is stored as NULL, the same as a null one. A
                // 200-byte array gives NULL, while a 300-byte array is stored whole.
                if (podpis == null || podpis.Length <= 256)
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    cmd.Parameters["@OSO_Podpis"].Value = null;
                    cmd.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    cmd.Parameters["@OSO_Podpis"].Value = podpis;
                }
                cmd.Parameters.Add("@OSO_DataUprawnien", DbType.Date);
                // DateTime.MinValue means no date and is stored as NULL. Any other date is stored
                // without its time part.
                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    cmd.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    cmd.Parameters["@OSO_DataUprawnien"].Value = null;

                }
                else
                {
                    cmd.Parameters["@OSO_DataUprawnien"].Value = dataWaznosciUprawnien.Date;
                }
                // The permit scan follows the same 256-byte rule as the signature.
                if (swiadectwoUprawnien == null || swiadectwoUprawnien.Length <= 256)
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = null;
                    cmd.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the person whose OSOk_1_ID equals id, blobs included. A null or
        /// short signature or scan therefore clears the stored one instead of keeping it. Returns
        /// true also when no row matched.
        /// </summary>
        public bool EdytujOsobe(string id, string nazwisko, string imie, string adres, string nrUprawnien,
                              string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            try
            {
                string command = "UPDATE `OSOBY` SET `OSO_Nazwisko`=@OSO_Nazwisko,`OSO_Adres`=@OSO_Adres,`OSO_Imie`=@OSO_Imie,`OSO_NrUprawnien`=@OSO_NrUprawnien,`OSO_Stanowisko`=@OSO_Stanowisko,`OSO_Podpis`=@OSO_Podpis,`OSO_DataUprawnien`=@OSO_DataUprawnien,`OSO_Uprawnienia`=@OSO_Uprawnienia WHERE `OSOk_1_ID`=@id";
                SQLiteCommand cmd = new SQLiteCommand(command, this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                cmd.Parameters.Add("@OSO_Adres", DbType.String, 255);
                cmd.Parameters["@OSO_Adres"].Value = adres;
                cmd.Parameters.Add("@OSO_Imie", DbType.String, 255);
                cmd.Parameters["@OSO_Imie"].Value = imie;
                cmd.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                cmd.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                cmd.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                if (podpis == null || podpis.Length <= 256)
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    cmd.Parameters["@OSO_Podpis"].Value = null;
                    cmd.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    cmd.Parameters["@OSO_Podpis"].Value = podpis;
                }
                cmd.Parameters.Add("@OSO_DataUprawnien", DbType.Date);
                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    cmd.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    cmd.Parameters["@OSO_DataUprawnien"].Value = null;

                }
                else
                {
                    cmd.Parameters["@OSO_DataUprawnien"].Value = dataWaznosciUprawnien.Date;
                }
                if (swiadectwoUprawnien == null || swiadectwoUprawnien.Length <= 256)
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = null;
                    cmd.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Shorthand that opens the edit dialog with its OK button disabled (okEnable false).
        /// </summary>
        public Int64 UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien)
        {
           return UpdateOsobaInMainBase(parent, imie, nazwisko, numerUprawnien, false); 
        }

        /// <summary>
        /// Looks the person up by first name, surname and permit number; if none is found, it
        /// returns -1 without showing anything. Otherwise it opens frmDodajPomiarowca in edit mode,
        /// filled from the row. It returns the id parsed from frm.ID when the user confirms and the
        /// save succeeds, and -2 when the dialog ends with anything but OK. When OK was pressed but
        /// EdytujOsobe returned false, it returns the found id.
        /// </summary>
        public Int64 UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien, bool okEnable)
        {
            Int64 id = -1;
            string adres;
            DateTime dataWaznosci;
            string stanowisko;
            byte[] podpis;
            byte[] skanUprawnien;

            if (DajOsobe(imie, nazwisko, numerUprawnien, out id, out adres,
             out stanowisko, out dataWaznosci,
             out podpis, out skanUprawnien))
            {
                frmDodajPomiarowca frm = new frmDodajPomiarowca();
                frm.ID = id.ToString();
                frm.imie = imie;
                frm.nazwisko = nazwisko;
                frm.nrUprawnien = numerUprawnien;
                frm.adres = adres;
                frm.stanowisko = stanowisko;
                frm.dataWaznosciUprawnien = dataWaznosci;
                frm.podpis = podpis;
                frm.skanUprawnien = skanUprawnien;
                frm.trybEdit = true;

                frm.SetButton(Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobe", "EdytujOsobe"),
                Properties.Resources.edit_32, Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobeTytul", "EdytujOsobeTytul"));
                // okEnable decides whether the dialog's OK button starts out enabled.
                frm.ribbonButtonOK.Enabled = okEnable;
                if (frm.ShowDialog(parent) == DialogResult.OK)
                {
                    // The save goes through Program.bazaDanych.Zasoby, not through EdytujOsobe on
                    // this object.
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(frm.ID, frm.nazwisko,
                          frm.imie, frm.adres, frm.nrUprawnien, frm.stanowisko, frm.podpis, frm.dataWaznosciUprawnien, frm.skanUprawnien))
                    {

                        // frm.ID holds the id as text and is parsed here, outside any try.
                        return Int64.Parse(frm.ID);
                    }
                }
                else
                {
                    id = -2;
                }
            }

            return id;
        }

        /// <summary>
        /// Deletes the person whose OSOk_1_ID equals id and returns true even when none matched.
        /// </summary>
        public bool UsunOsobe(string id) 
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@id", this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Empties OSOBY only; the other tables keep their rows.
        /// </summary>
        public bool UsunOsoby()
        {
            try
            {
                DbCommand cmd = new SQLiteCommand("DELETE FROM `OSOBY`", this._connection);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich osób z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }


        /*
         * MIERNIKI - sekcja
         * 
         */


        //pobranie z bazy listy mierników
        public DataTable DajMierniki(string filtr)
        {
            // Returns null after Dispose or after a logged error. A non-empty filter is matched as
            // %filtr% against name or serial number.
            if (_connection == null) return null;
            try
            {
                DataTable dt = new DataTable();
                string command = "SELECT * FROM `MIERNIKI`";
                SQLiteCommand cmd = new SQLiteCommand(this._connection);
                if (filtr != null && filtr.Length > 0)
                {
                    command += " WHERE ((`MIE_Name` LIKE @filtr)" +
                               " OR (`MIE_SN` LIKE @filtr))"; 
                    cmd.Parameters.Add("@filtr", DbType.String, 255);
                    cmd.Parameters["@filtr"].Value = "%" + filtr + "%";
                }
                // Rows are sorted by name, then by serial number, with or without a filter.
                command += " ORDER BY `MIE_Name`,`MIE_SN`";
                cmd.CommandText = command;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        public Int64 LocaliseMeterID(string producent, string name,  string serialNumber)
        {
            // Returns the id of the first meter whose name, producent and serial number all equal
            // the arguments exactly. It returns -1 when none matches, after Dispose, or after a
            // logged error.
            if (_connection == null) return -1;
            try
            {
                DataTable dt = new DataTable();
                SQLiteCommand commad = new SQLiteCommand("SELECT `MIEk_1_ID` FROM `MIERNIKI` WHERE ((`MIE_Name` = @MIE_Name) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", this._connection);
                commad.Parameters.Add("@MIE_Name", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_Name"].Value = name;
                commad.Parameters.Add("@MIE_Producent", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_Producent"].Value = producent;
                commad.Parameters.Add("@MIE_SN", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_SN"].Value = serialNumber;
                // ExecuteScalar gives null when no row matches, which fails the Int64 test and
                // leads to -1.
                object obj = commad.ExecuteScalar();
                if (obj is Int64)
                {
                    return (Int64)(obj);
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        public bool GetMeter(string producent, string name, string serialNumber, out Int64 id,
            out string pin, out DateTime dataWzorcowania,
            out byte[] swiadectwo)
        {
            // Finds a meter by exact name, producent and serial number and returns true when a row
            // was read. All out values are reset before anything else, so false always comes with
            // id -1 and empty results.
            id = -1;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;

            if (_connection == null) return false;
            bool retr = false;
            SQLiteDataReader dr = null;
            try
            {
                SQLiteCommand commad = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE ((`MIE_Name` = @MIE_Name) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", this._connection);
                commad.Parameters.Add("@MIE_Name", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_Name"].Value = name;
                commad.Parameters.Add("@MIE_Producent", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_Producent"].Value = producent;
                commad.Parameters.Add("@MIE_SN", System.Data.DbType.String, producent.Length);
                commad.Parameters["@MIE_SN"].Value = serialNumber;
                dr = commad.ExecuteReader();
                if (dr != null && dr.Read())
                {
                    id = (Int64)dr["MIEk_1_ID"];
                    // In a found row, a non-text PIN becomes "", a non-date calibration date
                    // becomes MinValue, and a non-blob document becomes null.
                    if (dr["MIE_PIN"] is String)
                    {
                        pin = (dr["MIE_PIN"]).ToString();
                    }
                    else
                    {
                        pin = "";
                    }
                    // Unlike DajOsobe, this date keeps its time part.
                    if (dr["MIE_DateCalibration"] is DateTime)
                    {
                        dataWzorcowania = (DateTime)(dr["MIE_DateCalibration"]);
                    }
                    else
                    {
                        dataWzorcowania = DateTime.MinValue;
                    }
                    if (dr["MIE_CalibrationDocument"] is byte[])
                    {
                        swiadectwo = (byte[])dr["MIE_CalibrationDocument"];
                    }
                    else
                    {
                        swiadectwo = null;
                    }
                    retr = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            // The reader is closed on both the found path and the logged-error path, since the
            // catch does not rethrow.
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
                dr = null;
            }
            return retr;
        }

        public bool GetMeter(Int64 id, out string producent, out string name, out string serialNumber,
            out string pin, out DateTime dataWzorcowania,
            out byte[] swiadectwo)
        {
            // Follows the same field rules as the other GetMeter, and also fills producent, name
            // and serial number, each "" when not text. The reassignment of id from the row does
            // not reach the caller, because id is passed by value.
            producent = null;
            name = null;
            serialNumber = null;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;

            if (_connection == null) return false;
            bool retr = false;
            SQLiteDataReader dr = null;
            try
            {
                DataTable dt = new DataTable();
                // Unlike the person lookup by id, this id is bound as an Int64 parameter rather
                // than placed in the SQL text.
                SQLiteCommand commad = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE (`MIEk_1_ID` = @MIEk_1_ID)", this._connection);
                commad.Parameters.Add("@MIEk_1_ID", System.Data.DbType.Int64);
                commad.Parameters["@MIEk_1_ID"].Value = id;
                dr = commad.ExecuteReader();
                if (dr != null && dr.Read())
                {
                    id = (Int64)dr["MIEk_1_ID"];

                    if (dr["MIE_Producent"] is String)
                    {
                        producent = (dr["MIE_Producent"]).ToString();
                    }
                    else
                    {
                        producent = "";
                    }
                    if (dr["MIE_Name"] is String)
                    {
                        name = (dr["MIE_Name"]).ToString();
                    }
                    else
                    {
                        name = "";
                    }
                    if (dr["MIE_SN"] is String)
                    {
                        serialNumber = (dr["MIE_SN"]).ToString();
                    }
                    else
                    {
                        serialNumber = "";
                    }
                    if (dr["MIE_PIN"] is String)
                    {
                        pin = (dr["MIE_PIN"]).ToString();
                    }
                    else
                    {
                        pin = "";
                    }
                    if (dr["MIE_DateCalibration"] is DateTime)
                    {
                        dataWzorcowania = (DateTime)(dr["MIE_DateCalibration"]);
                    }
                    else
                    {
                        dataWzorcowania = DateTime.MinValue;
                    }
                    if (dr["MIE_CalibrationDocument"] is byte[])
                    {
                        swiadectwo = (byte[])dr["MIE_CalibrationDocument"];
                    }
                    else
                    {
                        swiadectwo = null;
                    }
                    retr = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
                dr = null;
            }
            return retr;

        }

        public bool DodajMiernik(string name, string typ, string sn, 
                     string maxValue, string precision, DateTime calibrationDate, DateTime nextCalibrationDate,  
                     string calibrationNumber, string calibrationLabolatory, byte[] swiadectwoWzorcowania)
        {
            // Inserts a meter and returns true, without the new id. MinValue dates become NULL and
            // other dates lose their time. A null certificate becomes NULL, but any non-null array
            // is stored, even a short one, unlike the 256-byte cut-off used for persons.
            try
            {
                string command = "INSERT  INTO `MIERNIKI` " +
                                "(`MIE_Name`,`MIE_Typ`,`MIE_SN`"+
                                 ",`MIE_MaxValue`,`MIE_Precision`,`MIE_CalibrationDate`,`MIE_NextCalibrationDate`,`MIE_CalibrationNumber`"+
                                 ",`MIE_CalibrationLabolatory`,`MIE_CalibrationDocument`) " +
                                "VALUES (@MIE_Name,@MIE_Typ,@MIE_SN"+
                                         ",@MIE_MaxValue,@MIE_Precision,@MIE_CalibrationDate,@MIE_NextCalibrationDate,@MIE_CalibrationNumber," +
                                         "@MIE_CalibrationLabolatory,@MIE_CalibrationDocument)";
                SQLiteCommand cmd = new SQLiteCommand ( command, this._connection ) ;
                cmd.Parameters.Add("@MIE_Name", DbType.String, 255);
                    cmd.Parameters["@MIE_Name"].Value = name;
                cmd.Parameters.Add("@MIE_Typ", DbType.String, 255);
                    cmd.Parameters["@MIE_Typ"].Value = typ;
                cmd.Parameters.Add("@MIE_SN", DbType.String, 255);
                    cmd.Parameters["@MIE_SN"].Value = sn;
                cmd.Parameters.Add("@MIE_MaxValue", DbType.String, 255);
                    cmd.Parameters["@MIE_MaxValue"].Value = maxValue;
                cmd.Parameters.Add("@MIE_Precision", DbType.String, 255);
                    cmd.Parameters["@MIE_Precision"].Value = precision;

                if (calibrationDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_CalibrationDate"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDate"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_CalibrationDate"].Value = calibrationDate.Date;
                }

                if (nextCalibrationDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_NextCalibrationDate", DbType.String);
                    cmd.Parameters["@MIE_NextCalibrationDate"].Value = null;
                    cmd.Parameters["@MIE_NextCalibrationDate"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_NextCalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_NextCalibrationDate"].Value = nextCalibrationDate.Date;
                }

                cmd.Parameters.Add("@MIE_CalibrationNumber", DbType.String, 255);
                    cmd.Parameters["@MIE_CalibrationNumber"].Value = calibrationNumber;
                cmd.Parameters.Add("@MIE_CalibrationLabolatory", DbType.String, 255);
                cmd.Parameters["@MIE_CalibrationLabolatory"].Value = calibrationLabolatory;
                // Only a null document maps to NULL; an empty array is still bound as a value.
                if (swiadectwoWzorcowania == null)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                    
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem Miernika:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UpdateMiernik(string id, string name,string typ, string sn, string maxValue, string precision, DateTime calibrationDate, DateTime nexcalibrationDate,  string calibrationNumber, string calibrationLabolatory, byte[] swiadectwoWzorcowania)
        {
            // Overwrites all columns of the meter whose MIEk_1_ID equals id, with the same NULL
            // rules as DodajMiernik. Passing null for the document therefore clears a stored
            // certificate. Returns true also when no row matched.
            try
            {
                string command = "UPDATE `MIERNIKI` SET `MIE_Name`=@MIE_Name,`MIE_Typ`=@MIE_Typ,`MIE_SN`=@MIE_SN,`MIE_MaxValue`=@MIE_MaxValue,`MIE_Precision`=@MIE_Precision,`MIE_CalibrationDate`=@MIE_CalibrationDate,`MIE_NextCalibrationDate`=@MIE_NextCalibrationDate,`MIE_CalibrationNumber`=@MIE_CalibrationNumber,`MIE_CalibrationLabolatory`=@MIE_CalibrationLabolatory,`MIE_CalibrationDocument`=@MIE_CalibrationDocument WHERE `MIEk_1_ID`=@id";
                SQLiteCommand cmd = new SQLiteCommand ( command, this._connection ) ;
                cmd.Parameters.Add("@id", DbType.String, 255);
                    cmd.Parameters["@id"].Value = id;
                cmd.Parameters.Add("@MIE_Name", DbType.String, 255);
                    cmd.Parameters["@MIE_Name"].Value = name;
                cmd.Parameters.Add("@MIE_Typ", DbType.String, 255);
                    cmd.Parameters["@MIE_Typ"].Value = typ;
                cmd.Parameters.Add("@MIE_SN", DbType.String, 255);
                    cmd.Parameters["@MIE_SN"].Value = sn;
                cmd.Parameters.Add("@MIE_MaxValue", DbType.String, 255);
                    cmd.Parameters["@MIE_MaxValue"].Value = maxValue;
                cmd.Parameters.Add("@MIE_Precision", DbType.String, 255);
                    cmd.Parameters["@MIE_Precision"].Value = precision;
                if (calibrationDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_CalibrationDate"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDate"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_CalibrationDate"].Value = calibrationDate.Date;
                }

                // MinValue for the next calibration date stores NULL and replaces any date the row
                // held.
                if (nexcalibrationDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_NextCalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_NextCalibrationDate"].Value = null;
                    cmd.Parameters["@MIE_NextCalibrationDate"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_NextCalibrationDate", DbType.Date);
                    cmd.Parameters["@MIE_NextCalibrationDate"].Value = nexcalibrationDate.Date;
                }

                cmd.Parameters.Add("@MIE_CalibrationNumber", DbType.String, 255);
                    cmd.Parameters["@MIE_CalibrationNumber"].Value = calibrationNumber;
                cmd.Parameters.Add("@MIE_CalibrationLabolatory", DbType.String, 255);
                    cmd.Parameters["@MIE_CalibrationLabolatory"].Value = calibrationLabolatory;
                if (swiadectwoWzorcowania == null)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miernika w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunMiernik(string id)
        {
            try
            {
                // Deletes one meter by id and returns true even for an id with no row.
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@id", this._connection);
                cmd.Parameters.Add("@id", DbType.String, 255);
                cmd.Parameters["@id"].Value = id;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miernika z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunMierniki()
        {
            try
            {
                // Empties MIERNIKI only; persons, owners and places are untouched.
                DbCommand cmd = new SQLiteCommand("DELETE FROM `MIERNIKI`", this._connection);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich mierników z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /*
         * PUNKTY POMIAROWE - sekcja
         * 
         */

        /// <summary>
        /// Creates the table of the measuring points dictionary when the file has none yet. A row
        /// is a single point or, when PUN_Elementy is not NULL, a group whose points are the lines
        /// of PUN_Elementy. PUN_Rodzaj is 1 for a circuit and 2 for a receiving point.
        /// </summary>
        private void UtworzTabelePunktowPomiarowych()
        {
            // Because of IF NOT EXISTS, this can run on every construction: an existing table and
            // its rows are left as they are. It has no catch, so an error here propagates out of
            // the constructor.
            SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `PunktyPomiarowe` (PUNk_1_ID INTEGER PRIMARY KEY," +
                                                                                             "PUN_Nazwa TEXT," +
                                                                                             "PUN_Rodzaj INTEGER," +
                                                                                             "PUN_Elementy TEXT);", this._connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// The single points (grupy false) or the groups (grupy true) of one kind, sorted by name;
        /// rodzaj 0 gives both kinds. Null on error.
        /// </summary>
        public DataTable DajPunktyPomiarowe(bool grupy, long rodzaj)
        {
            // The @PUN_Rodzaj=0 test lets one statement serve both cases. With rodzaj 0 the first
            // half is true for every row; with rodzaj 2 it is false, so only rows whose PUN_Rodzaj
            // is 2 pass. For example, grupy true with rodzaj 1 yields rows with PUN_Rodzaj 1 and
            // non-NULL PUN_Elementy, sorted by name.
            if (_connection == null) return null;
            try
            {
                DataTable dt = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand(this._connection);
                // Only the constant text NULL or NOT NULL is spliced in from grupy; the kind is
                // bound as a parameter.
                cmd.CommandText = "SELECT * FROM `PunktyPomiarowe` WHERE (@PUN_Rodzaj=0 OR `PUN_Rodzaj`=@PUN_Rodzaj) AND `PUN_Elementy` IS " +
                    (grupy ? "NOT NULL" : "NULL") + " ORDER BY `PUN_Nazwa`";
                cmd.Parameters.Add("@PUN_Rodzaj", DbType.Int64);
                // The same parameter is used in both comparisons, so one value drives both the
                // all-kinds test and the exact match.
                cmd.Parameters["@PUN_Rodzaj"].Value = rodzaj;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt);
                da.Dispose();
                cmd.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem punktów pomiarowych:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Adds a single point (elementy null) or a group and returns its new row id, or -1 on
        /// failure.
        /// </summary>
        public Int64 DodajPunktPomiarowy(string nazwa, long rodzaj, string elementy)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO `PunktyPomiarowe` (`PUN_Nazwa`,`PUN_Rodzaj`,`PUN_Elementy`) VALUES (@PUN_Nazwa,@PUN_Rodzaj,@PUN_Elementy)", this._connection);
                cmd.Parameters.Add("@PUN_Nazwa", DbType.String);
                cmd.Parameters["@PUN_Nazwa"].Value = nazwa;
                cmd.Parameters.Add("@PUN_Rodzaj", DbType.Int64);
                // Any long is accepted; a value other than 1 or 2 is stored as given and only
                // shows up when DajPunktyPomiarowe is asked for that value or for 0.
                cmd.Parameters["@PUN_Rodzaj"].Value = rodzaj;
                cmd.Parameters.Add("@PUN_Elementy", DbType.String);
                // A null elementy is bound as DBNull, so the row counts as a single point for
                // DajPunktyPomiarowe's IS NULL test. An empty string is not NULL, so "" creates a
                // group with no lines.
                cmd.Parameters["@PUN_Elementy"].Value = elementy == null ? (object)DBNull.Value : elementy;
                cmd.ExecuteNonQuery();
                // Reads the rowid on the same connection right after the insert, as the other
                // insert methods do; the parameters are cleared first because the new text takes
                // none.
                cmd.CommandText = "SELECT last_insert_rowid();";
                cmd.Parameters.Clear();
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                if (obj is Int64)
                {
                    return ((Int64)obj);
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        /// <summary>
        /// Removes a single point or a group. An id matching no row still returns true.
        /// </summary>
        public bool UsunPunktPomiarowy(Int64 id)
        {
            try
            {
                // Only the row with that id is removed; no group's PUN_Elementy text is changed.
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `PunktyPomiarowe` WHERE `PUNk_1_ID`=@id", this._connection);
                // Unlike the other delete methods, the id is bound as Int64 instead of text.
                cmd.Parameters.Add("@id", DbType.Int64);
                cmd.Parameters["@id"].Value = id;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

    }
}
