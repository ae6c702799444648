/*
 * Manages one protocol document kept as an SQLite file. A normal Open copies the file to a working
 * copy (the path plus "_") and edits go to that copy through an undo engine. Save, SaveAs and
 * Close with saving copy the working copy back over the original. CreateNew writes a fresh file
 * directly, closes it and reopens it through Open, which builds the section objects and moves
 * older structure versions step by step up to version 4. The remaining members route SQL for those
 * sections, keep key/value rows in SettingShortString, build protocol numbers and masks from a
 * template, and walk the tree into a nested structure for sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using AlvaDor.DastawcyDanych.Protocol.Table;

namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// Holds the connection, the undo engine and the section objects for one protocol file. The
    /// constructor only records the path, so nothing touches the disk until CreateNew or Open runs,
    /// and every helper below uses whatever _Connection holds at the time.
    /// </summary>
    class classProtokol
    {
        /// <summary>
        /// Null before the first open and after Close. SaveAs closes and reopens the same
        /// connection object through this property.
        /// </summary>
        public System.Data.SQLite.SQLiteConnection Conneciton
        {
            get { return _Connection; }
        }
        /// <summary>
        /// Path of the original file. After a normal Open the connection points at the working copy
        /// from PlikKopi, not at this path.
        /// </summary>
        internal string FileName { get { return plik; } }

        /// <summary>
        /// Tablica historii
        /// </summary>
        private UndoEngine saveObject = null;
        /// <summary>
        /// połączenie z bazą SQLite
        /// </summary>
        private System.Data.SQLite.SQLiteConnection _Connection = null;
        /// <summary>
        /// Nazwa pliku bazy danych SQLite
        /// </summary>
        private string plik;
        /// <summary>
        /// Czy prtokół był modyfikowany
        /// </summary>
        public bool isModified = false;
        /// <summary>
        /// Aktualna wersja protoiku
        /// </summary>
        private const int actualVersionProtocol = 4;
        /// <summary>
        /// Obiekt zawierający główne informacje dotyczące tego protokołu
        /// </summary>
        internal ProtocolClassMainSettings mainInformationData = null;
        /// <summary>
        /// Ustawienia protokołu
        /// </summary>
        internal protocolOptions ustawienia = null;
        /// <summary>
        /// Załączniki do protokołu
        /// </summary>
        internal ProtocolZalaczniki Zalaczniki = null;
        /// <summary>
        /// Obiekt zawierający dane wymagane do poprawnej obsługi drzewka
        /// </summary>
        internal ProtocolClassTree ObiectTree = null;
        /// <summary>
        /// Obiekt zawierający informacje o tabelach i elementach protokołu
        /// </summary>
        internal ProtocolClassTableAndElements TableAndProtocolElements = null;
        /// <summary>
        /// Obiekt zawierający informacje o mierników dodanych do pomiarów w tabelach i ich konfiguracjach
        /// </summary>
        internal protocolTableMeters metersOfProtocolTable = null;
        /// <summary>
        /// Zasoby protokołu
        /// </summary>
        internal ProtocolZasoby Zasoby = null;

        /// <summary>
        /// Read from a user setting in GetklientStructure and cleared by generateKlientChildren
        /// after the first node that is too deep, so the warning box is shown at most once per
        /// structure build.
        /// </summary>
        private bool shoComunicat;

        /// <summary>
        /// Structure version read from the options during a normal open. It stays -1 until then,
        /// and Open fails when the read value is -1.
        /// </summary>
        private int _fileVersion = -1;


        /// <summary>
        /// Stores the path only; the file is not checked or opened here.
        /// </summary>
        public classProtokol(string _plik)
        {
            plik = _plik;
        }

        #region Obsługa poszczególncyh tabel w protokole
        /// <summary>
        /// Sprawdza czy wskazana tabela istnieje w bazie
        /// </summary>
        /// <param name="tableName">Nazwa tabeli</param>
        internal bool TableExist(string tableName)
        {
            // Counts entries in sqlite_master with the given name, so any schema object of that
            // name (table, index, view or trigger) makes this true. Open uses it with "Tree" to
            // decide whether the file could be read as it is.
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
            cmd.Parameters.Add("@name", System.Data.DbType.String, 255);
            cmd.Parameters["@name"].Value = tableName;

            // ExecuteScalar logs and returns null on an SQL error, so a failed query reads here as
            // "does not exist".
            object odpowiedz = ExecuteScalar(cmd);
            if (odpowiedz == null) return false;

            // The count comes back boxed as a number. Comparing its text with "0" avoids choosing
            // a numeric type for a cast.
            if (odpowiedz.ToString() == "0") return false;
            return true;
        }
        #endregion

        #region Obsługa UNDO
        /// <summary>
        /// Zapisuje nowy punkt cofnięcia z etykietą
        /// </summary>
        public void UNDOSetNewPoint(string label) { if (saveObject != null)saveObject.CreateNewUndoPoint(label); }
        /// <summary>
        /// Zapisuje nowy punkt cofnięcia z etykietą, jeżeli ostatni punkt nie miał takiej samej etykiety.
        /// </summary>
        public void UNDOSetNewPoint(string label, bool cancelIfLastIsSame)
        { if (saveObject != null) { if (cancelIfLastIsSame && saveObject.CompareLastUndoText(label)) return; saveObject.CreateNewUndoPoint(label); } }

        /// <summary>
        /// Zwraca listę punktów śledzenia ostatniej operacji
        /// </summary>
        public List<string> UNDOList { get { if (saveObject != null) return saveObject.GetUndoList(); else return new List<string>(); } }

        /// <summary>
        /// Przywraca stan bazy do punktu przywracania
        /// </summary>
        public bool UNDORollbackTo(int undoKey) { return saveObject.Undo(undoKey); }
        /// <summary>
        /// Metoda przywraca poprzedni punkt operacji.
        /// </summary>
        public bool UNDORollbackLast() { return saveObject.UndoLast(); }

        /// <summary>
        /// Zatwierdza wszystkie niezapiane operacje
        /// </summary>
        public bool UNDOSaveAllPoint() { return saveObject.CommitAll(); }
        #endregion



        /// <summary>
        /// %%%1%%% takes the prefix, %%%2%%% the number padded to four digits, and %%%3%%% the
        /// current year. For example, "41" becomes "0041". A number that does not parse is put in
        /// unchanged.
        /// </summary>
        public static string GenerujNowyNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            // Each placeholder is replaced everywhere it appears, in the order prefix, number,
            // year. For example, the template "%%%1%%% - %%%2%%% - %%%3%%%" with prefix "RAP" and
            // number "7" gives "RAP - 0007 - " followed by the current year.
            string strukturaFinalne = struktora;
            strukturaFinalne = strukturaFinalne.Replace("%%%1%%%", przedrostek);
            string after;
            int numerF;
            if (int.TryParse(numer, out numerF))
            {
                // D4 sets a minimum width only. 12345 stays "12345", and -5 becomes "-0005".
                after = numerF.ToString("D4");
            }
            else after = numer;

            strukturaFinalne = strukturaFinalne.Replace("%%%2%%%", after);
            // The year comes from the local clock when the call is made.
            string rok = DateTime.Now.Year.ToString();
            strukturaFinalne = strukturaFinalne.Replace("%%%3%%%", rok);

            return strukturaFinalne;
        }
        /// <summary>
        /// Builds the matching mask for the same template. The numer argument is not read: the
        /// number slot always becomes "####", which matches the four digits from D4 padding. Each
        /// character of the prefix and of the year gets a backslash in front of it.
        /// </summary>
        public static string GenerujMaskeNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            string strukturaFinalne = struktora;
            // Walks from the last index down so that each Insert leaves the positions not yet
            // visited unchanged. For "RAP", i=2 gives "RA\P", i=1 gives "R\A\P" and i=0 gives
            // "\R\A\P".
            for (int i = przedrostek.Length - 1; i >= 0; i--)
                przedrostek = przedrostek.Insert(i, "\\");

            strukturaFinalne = strukturaFinalne.Replace("%%%1%%%", przedrostek);
            strukturaFinalne = strukturaFinalne.Replace("%%%2%%%", "####");
            string rok = DateTime.Now.Year.ToString();
            // The same escaping is applied to the year, so every digit of it is preceded by a
            // backslash.
            for (int i = rok.Length - 1; i >= 0; i--)
                rok = rok.Insert(i, "\\");
            strukturaFinalne = strukturaFinalne.Replace("%%%3%%%", rok);
            return strukturaFinalne;
        }

        /// <summary>
        /// Reads the template, the prefix and the next number from the user program settings, with
        /// defaults of the three-part template, "RAP" and 1. It then writes the number and the mask
        /// into mainInformationData, so that object must already exist; CreateNew builds it before
        /// calling this.
        /// </summary>
        public void WygenerujIZapiszNowyNumerProtokolu()
        {
            string struktura = Program.bazaDanych.userProgramSetting.GetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
            string przedrostek = Program.bazaDanych.userProgramSetting.GetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
            int numerDoWygenerowania = Program.bazaDanych.userProgramSetting.GetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberNextProtocol, 1);

            // The mask is built from the same template and prefix, so it lines up with the number
            // produced below.
            string maska = GenerujMaskeNumerProtokolu(struktura, przedrostek, numerDoWygenerowania.ToString());
            // The stored number is the one this protocol gets: a stored 1 gives "0001", and the
            // stored value then becomes 2.
            string numerProtokolu = GenerujNowyNumerProtokolu(struktura, przedrostek, numerDoWygenerowania.ToString());

            // The counter is raised as soon as a number is handed out, whether or not this
            // protocol is saved later.
            Program.bazaDanych.userProgramSetting.SetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberNextProtocol, numerDoWygenerowania + 1);

            mainInformationData.NumerProtokoluValue = numerProtokolu;
            mainInformationData.NumerProtokoluMaska = maska;
        }

        /// <summary>
        /// Working copy path: the original path with "_" appended, so "a.sp2" becomes "a.sp2_".
        /// </summary>
        private string PlikKopi
        {
            get
            {
                return plik + "_";
            }
        }

        /// <summary>
        /// True when a working copy exists beside the original file. A normal Open deletes such a
        /// file before it makes its own copy.
        /// </summary>
        public bool ExistsCopyProtocol()
        {
            return System.IO.File.Exists(PlikKopi);
        }

        /// <summary>
        /// Tworzenie nowego pliku bazy danych
        /// </summary>
        public bool CreateNew()
        {
            // Default creation: a new protocol number is generated and the default tree structure
            // is built.
            return CreateNew(false,true);
        }
        

        /// <summary>
        /// Tworzenie nowego pliku bazy danych
        /// </summary>
        /// <param name="notGenerateNewNumber">Czy niegenerować numeru protokołu (nowy wersja dostępu)</param>
        public bool CreateNew(bool notGenerateNewNumber, bool createDefaultTreeStructure)
        {
            // Any failure in the steps below is logged and turns into false. A file left
            // half-written at plik is not removed.
            bool ret = false;
            try
            {
                // An existing file at the target path is deleted first, so creating a protocol
                // overwrites it.
                if (System.IO.File.Exists(plik))
                    System.IO.File.Delete(plik);
                // This connection points straight at plik, not at a working copy. Exclusive
                // locking keeps the file held until Close below.
                _Connection = new System.Data.SQLite.SQLiteConnection("Data Source = " + plik + ";Version = 3;PRAGMA count_changes = OFF;PRAGMA temp_store = MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;");
                _Connection.Open();
                // The undo engine is created before the sections because their constructors write
                // the initial structure through this instance.
                saveObject = new UndoEngine(_Connection);

                mainInformationData = new ProtocolClassMainSettings(this);
                ObiectTree = new ProtocolClassTree(this,createDefaultTreeStructure);
                // The options object is created with true and then receives the current structure
                // version, so a new file starts at version 4 and needs no migration when reopened.
                ustawienia = new protocolOptions(this,true);
                ustawienia.ProtocolVersionStructure = actualVersionProtocol;
                Zalaczniki = new ProtocolZalaczniki(this);
                TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                metersOfProtocolTable = new protocolTableMeters(this);
                Zasoby = new ProtocolZasoby(this);
                // Numbering needs mainInformationData, which was created above.
                if (notGenerateNewNumber == false)
                    WygenerujIZapiszNowyNumerProtokolu();

                // The engine commits everything written so far. isModified is cleared afterwards
                // so that the new file opens as unchanged.
                isModified = true;
                saveObject.CommitAll();
                isModified = false;
                // The engine is dropped and the connection closed so that Open can copy the
                // finished file to its working copy.
                saveObject = null;
                _Connection.Close();
                // Open in normal mode with asNew set copies the file, loads all sections and skips
                // the version check. The result of CreateNew is whatever Open returns.
                ret = Open(false, true, false);

            }
            catch (Exception ee) { Logger.WriteError("CreateNew: " + ee.Message, true); ret = false; }
            return ret;
        }

        /// <summary>
        /// Runs VACUUM on the current connection to rebuild the database into a compact file.
        /// Errors are logged and swallowed, so Save and Close carry on after a failed vacuum.
        /// </summary>
        public void Defragmentacja()
        {
            // A forced collection runs before the vacuum starts.
            System.GC.Collect();
            try
            {
                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                // SQLite refuses VACUUM inside an open transaction. Save and Close commit or close
                // the undo engine before calling this method.
                cmd.CommandText = "VACUUM;";
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // A half-second pause and a message pump follow the vacuum, keeping the window
                // responsive before file copies start.
                System.Threading.Thread.Sleep(500);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ee)
            {
                Logger.WriteError("Protocol.Defragmentacja:" + ee.Message, true);
            }
        }

        /// <summary>
        /// Same options as the string in CreateNew, with different spacing. It is used for both the
        /// working copy and a fast open of the original.
        /// </summary>
        private string generateConnectionString(string plik)
        {
            return "Data Source=" + plik + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;";
        }

        /// <summary>
        /// Otwarcie pliku bazy danych
        /// </summary>
        /// <param name="asNew">Traktuj jako nowy</param>
        public bool Open(bool openCopyIfExist, bool asNew, bool fastOpen)
        {
            // Set only when the user answers Yes to the newer-version question. After the file is
            // closed it opens the update window.
            bool updateDataFotm = false;
            bool ret = false;
            try
            {
                // Normal mode replaces any old working copy with a fresh copy of the original and
                // opens the copy. Fast mode opens the original directly, builds only
                // mainInformationData and skips the version check.
                if (!fastOpen)//tryb normalnego otwarcia dokumentu
                {
                    // If an old working copy cannot be deleted, Open returns false before any
                    // connection is made. Deleting a path that does not exist is not an error.
                    try { System.IO.File.Delete(PlikKopi); }
                    catch (Exception) { return false; }

                    System.Threading.Thread.Sleep(500);
                    System.Windows.Forms.Application.DoEvents();

                    Program.mainForm.Cursor = Cursors.WaitCursor;

                    // The copy does not overwrite, which works only because the old copy was
                    // deleted just above.
                    System.IO.File.Copy(plik, PlikKopi);
                    System.Threading.Thread.Sleep(500);
                    System.Windows.Forms.Application.DoEvents();

                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    _Connection = new System.Data.SQLite.SQLiteConnection(generateConnectionString(PlikKopi));
                }
                else//tryb szybkiego odczytu
                    _Connection = new System.Data.SQLite.SQLiteConnection(generateConnectionString(plik));

                // A failure in this block is logged and ret set to false, but the steps below
                // still run.
                try
                {
                    _Connection.Open();

                    // When no Tree table is found, the connection is closed and the pools cleared.
                    // SQLiteUnpassword.Unpassword is then run on the same file that was opened
                    // (the working copy or the original), and the connection is opened again.
                    if (!TableExist("Tree"))
                    {
                        _Connection.Close();
                        // Clearing the pools releases any pooled handle that would still hold the
                        // file while Unpassword works on it.
                        System.Data.SQLite.SQLiteConnection.ClearAllPools();
                        if (!fastOpen)
                            SQLiteUnpassword.SQLiteUnpassword.Unpassword(PlikKopi, Program.katalogEXE);
                        else
                            SQLiteUnpassword.SQLiteUnpassword.Unpassword(plik, Program.katalogEXE);
                        _Connection.Open();
                    }
                }
                catch (Exception eeee) { Logger.WriteError("Open protocol: " + eeee.Message, true); ret = false; }

                // A new undo engine on this connection. Its count changes are forwarded to the
                // main form through saveObject_ChangeUndoList.
                saveObject = new UndoEngine(_Connection);
                saveObject.ChangeUndoList += new UndoEngine.ChangeUndoListDelegate(saveObject_ChangeUndoList);
                mainInformationData = new ProtocolClassMainSettings(this);

                Program.mainForm.Cursor = Cursors.WaitCursor;
                // The sections are built in this order: tree, options, resources, attachments,
                // tables, meters. The version migration below uses the tree, options, tables and
                // resources objects.
                if (!fastOpen) ObiectTree = new ProtocolClassTree(this,false);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen) ustawienia = new protocolOptions(this,false);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen) Zasoby = new ProtocolZasoby(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen) Zalaczniki = new ProtocolZalaczniki(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen) TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen) metersOfProtocolTable = new protocolTableMeters(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;

                // A file opened as new skips the version check entirely and counts as opened.
                if (asNew)//Jeżeli to ma być nowy plik
                {
                    ret = true;
                }
                else
                {
                    if (!fastOpen)
                    {
                        //Sprawdzanie wersji protokołu
                        _fileVersion = ustawienia.ProtocolVersionStructure;
                        // An unreadable version makes Open return false at once, before the
                        // closing step at the end.
                        if (_fileVersion == -1) { ret = false; return ret; }
                        // The blocks below run in sequence because each one updates _fileVersion.
                        // A version 1 file goes 1→2→3→4 in one call, and a failed step returns
                        // false at once. Going from 3 to 4 changes only the stored number.
                        if (_fileVersion < actualVersionProtocol)
                        {
                            //Jezeli potrzebne to robione aktualizacje struktury prtokołu

                            //Z wersji 1 do wersji 2
                            if (_fileVersion == 1)
                            {
                                if (!ObiectTree.UpdateStructure(_fileVersion)) return false;
                                ustawienia.ProtocolVersionStructure = 2;
                                _fileVersion = 2;
                                ret = true;
                            }
                            if (_fileVersion == 2)
                            {
                                if (!TableAndProtocolElements.UpdateStructure(_fileVersion)) return false;
                                if (!Zasoby.Update(_fileVersion)) return false;
                                ustawienia.ProtocolVersionStructure = 3;
                                _fileVersion = 3;
                                ret = true;
                            }
                            if (_fileVersion == 3)
                            {
                                ustawienia.ProtocolVersionStructure = 4;
                                _fileVersion = 4;
                                ret = true;
                            }

                            // The stored version has changed, so the protocol is marked modified.
                            isModified = true;
                        }
                        else if (_fileVersion > actualVersionProtocol)//jeżli DO jest większa to znaczy, że nie potrafimy tego otworzyć ponieważ załatwia to nowszy program.
                        {
                            // The file comes from a newer structure than 4. The user is asked a
                            // Yes/No question; Yes only sets updateDataFotm. The open fails either
                            // way.
                            if (KryptonMessageBox.Show(Program.mainForm,
                                           Program.interfaceLang.ReadString("Other", "protocolIsNewVersion", "protocolIsNewVersion"),
                                           Application.ProductName,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Asterisk,
                                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                updateDataFotm = true;
                            }
                            ret = false;
                        }
                        else//W przypadku kiedy wersja pliku jest zgodna to ustawiamy wcyztanie czyli true
                        {
                            ret = true;
                        }
                    }
                    else
                        ret = true;
                }

                //Jeżeli przebieg funkcji zakończyć się błędem to zamkamy plik bazy danych
                if (ret == false)
                {
                    // A failed open is closed without saving, which also deletes the working copy.
                    Close(false);
                    if (updateDataFotm)
                        Program.mainForm.UpdateWindowShow();
                }

            }
            catch (Exception e)
            {
                // Any other exception is shown in a message box and logged. The connection
                // reference is then dropped.
                _Connection = null;
                MessageBox.Show("Open: " + e.Message);
                Logger.WriteError("Open: " + e.Message, true);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Passes the current number of undo entries to the main form.
        /// </summary>
        private void saveObject_ChangeUndoList(int itemsCount)
        {
            Program.mainForm.UndoListchange(itemsCount);
        }


        /// <summary>
        /// Zapisz plik
        /// </summary>
        public void Save()
        {
            // Runs only while the connection is open. It commits pending undo points and vacuums
            // the working copy, then replaces the original with that copy. The connection stays on
            // the working copy, so editing can continue.
            if (_Connection != null && _Connection.State == ConnectionState.Open)
            {
                if (saveObject != null) saveObject.CommitAll();
                Defragmentacja();
                // The original is deleted before the copy, and a short pause and a message pump
                // follow, so the path is free when File.Copy runs without overwrite.
                System.IO.File.Delete(plik);
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(500);
                System.IO.File.Copy(PlikKopi, plik);
                isModified = false;
            }
        }


        /// <summary>
        /// Zapis pod inną nazwą
        /// </summary>
        public void SaveAs(string newFile)
        {
            // The suffix check is case-sensitive, so "a.SP2" becomes "a.SP2.sp2". The check for
            // the same file compares the strings exactly, after the suffix is added.
            if (newFile.EndsWith(".sp2") == false) newFile = newFile + ".sp2";
            if (newFile == plik) { Save(); return; }

            // Nothing happens unless the connection is open. The undo points are committed and the
            // file vacuumed first.
            if (_Connection != null && _Connection.State == ConnectionState.Open)
            {
                if (saveObject != null) saveObject.CommitAll();
                Defragmentacja();

                // The connection is closed before copying so that its exclusive lock on the
                // working copy is released.
                Conneciton.Close();

                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(500);
                // The working copy goes to the new path, with overwrite. The old working copy is
                // then deleted, plik switches to the new path, and a new working copy is made from
                // the new file.
                System.IO.File.Copy(PlikKopi, newFile, true);
                if (System.IO.File.Exists(PlikKopi)) System.IO.File.Delete(PlikKopi);
                plik = newFile;
                System.IO.File.Copy(plik, PlikKopi, true);

                // The same connection object is pointed at the new working copy and reopened. The
                // new path is then added to the recently opened list.
                Conneciton.ConnectionString = generateConnectionString(PlikKopi);
                Conneciton.Open();
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                isModified = false;
            }
        }

        /// <summary>
        /// Zamknij i zwolnij obiekty do modyfikacji plików
        /// </summary>
        public void Close(bool saveChange)
        {
            // Close does nothing unless the connection is open, and in that case any working copy
            // is left on disk.
            if (_Connection != null && _Connection.State == ConnectionState.Open)
            {
                // Only the options and resources sections are released here; the other section
                // fields keep their objects.
                ustawienia = null;
                Zasoby = null;

                if (saveObject != null)
                {
                    // The undo engine is closed with the saveChange flag and then dropped.
                    if (saveChange) saveObject.Close(true);
                    else saveObject.Close(false);
                    saveObject = null;
                }

                // The vacuum runs only when changes are kept.
                if (saveChange) Defragmentacja();
                if (_Connection != null)
                {
                    // The connection must be closed and disposed before the file copies below,
                    // because the exclusive lock holds the working copy.
                    _Connection.Close();
                    _Connection.Dispose();
                    _Connection = null;
                }

                // The original is first copied to a temporary file. If deleting it or copying the
                // working copy over it fails, the temporary copy is written back to plik, and the
                // temporary file is removed in either case.
                if (saveChange && System.IO.File.Exists(PlikKopi))
                {
                    string tempFile = System.IO.Path.GetTempFileName();
                    System.IO.File.Copy(plik, tempFile,true);
                    try
                    {                        
                        System.IO.File.Delete(plik);
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        System.IO.File.Copy(PlikKopi, plik,true);
                        System.IO.File.Delete(PlikKopi);
                    }
                    catch(Exception ee)
                    {
                        Logger.WriteError("Protocol.Close.OverrideCopy:" + ee.Message, true);
                        System.IO.File.Copy(tempFile, plik, true);
                    }
                    if(System.IO.File.Exists(tempFile))
                        System.IO.File.Delete(tempFile);
                }

                // Any working copy still present is deleted and errors are ignored. When closing
                // without saving, this is how the unsaved edits are discarded.
                try { if (System.IO.File.Exists(PlikKopi)) System.IO.File.Delete(PlikKopi); }
                catch (Exception) { }
                GC.Collect();
            }
        }
        #region Obsługa tabel w protokole

        /// <summary>
        /// Wykonuje tworzenie tabeli oraz zapisuje punkt przywracania zmian
        /// </summary>
        internal bool CreateTable(System.Data.SQLite.SQLiteCommand cmd, string transactionName)
        {
            // Sets an undo point named after the transaction, runs the statement and commits all
            // undo points at once. On failure it logs the SQL, undoes the last point and returns
            // false.
            try
            {
                cmd.Connection = _Connection;
                if (saveObject != null) saveObject.CreateNewUndoPoint(transactionName);
                cmd.ExecuteNonQuery();
                if (saveObject != null) saveObject.CommitAll();

                return true;
            }
            catch (Exception ee)
            {
                Logger.WriteError("CreateTable-sql=" + cmd.CommandText + " :" + ee.Message, true);
                if (saveObject != null) saveObject.UndoLast();//Cofnij zmiany
                return false;
            }
        }

        /// <summary>
        /// Runs the command as a scalar query and returns its first value through odp. The existing
        /// comment covers how the label and undo points are handled.
        /// </summary>
        internal bool WykonajPolecenie(System.Data.SQLite.SQLiteCommand cmd, string transacrionLabel, out object odp)
        {
            try
            {
                cmd.Connection = _Connection;
                // An undo point is created only when a label is given. On failure that undo
                // point is rolled back and odp is null.
                if (saveObject != null && !string.IsNullOrEmpty(transacrionLabel)) saveObject.CreateNewUndoPoint(transacrionLabel);
                odp = cmd.ExecuteScalar();

                return true;
            }
            catch (Exception ee)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ee.Message, true);
                if (saveObject != null && !string.IsNullOrEmpty(transacrionLabel)) saveObject.UndoLast();//Cofnij zmiany
                odp = null;
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, with the returned value discarded.
        /// </summary>
        internal bool WykonajPolecenie(System.Data.SQLite.SQLiteCommand cmd, string transacrionLabel)
        {
            object zbedny;
            return WykonajPolecenie(cmd, transacrionLabel, out zbedny);
        }

        /// <summary>
        /// No label is given, so no undo point is created and a failure rolls nothing back.
        /// </summary>
        internal bool WykonajPolecenie(System.Data.SQLite.SQLiteCommand cmd)
        {
            return WykonajPolecenie(cmd, null);
        }

        /// <summary>
        /// Logs failures by default.
        /// </summary>
        internal object ExecuteScalar(System.Data.SQLite.SQLiteCommand cmd)
        {
            return ExecuteScalar(cmd, false);
        }

        /// <summary>
        /// Returns null both on error and when the query yields no row, so callers cannot tell
        /// these apart. runAsTry set to true only suppresses the log entry.
        /// </summary>
        internal object ExecuteScalar(System.Data.SQLite.SQLiteCommand cmd,bool runAsTry)
        {
            try
            {
                cmd.Connection = _Connection;

                return cmd.ExecuteScalar();
            }
            catch (Exception ee)
            {
                if (!runAsTry)
                    Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ee.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Runs the statement without an undo point and returns false after logging any error.
        /// </summary>
        internal bool ExecuteNonQuery(System.Data.SQLite.SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ee)
            {
                Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ee.Message, true);
                return false;
            }
        }

        /// <summary>
        /// The Execute overloads share one body and pass null for whatever the caller leaves out.
        /// </summary>
        internal bool Execute(System.Data.SQLite.SQLiteCommand cmd)
        { return Execute(cmd, null,null); }
        internal bool Execute(System.Data.SQLite.SQLiteCommand cmd, string undoText)
        { return Execute(cmd, null,undoText); }
        internal bool Execute(System.Data.SQLite.SQLiteCommand cmd, DataTable tabela)
        { return Execute(cmd, tabela,null); }
        /// <summary>
        /// With tabela null the command runs as a statement; otherwise an adapter fills tabela with
        /// the result rows. A non-empty undoText adds an undo point first, but unlike
        /// WykonajPolecenie a failure does not undo it.
        /// </summary>
        internal bool Execute(System.Data.SQLite.SQLiteCommand cmd, DataTable tabela, string undoText)
        {
            try
            {
                System.Data.SQLite.SQLiteDataAdapter adapter = null;
                cmd.Connection = _Connection;
                if (saveObject != null && !string.IsNullOrEmpty(undoText)) saveObject.CreateNewUndoPoint(undoText);
                if (tabela == null) cmd.ExecuteNonQuery();
                else
                {
                    adapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                    adapter.Fill(tabela);
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                    adapter = null;
                }
                // The caller's command is disposed on success, so it must not be reused after this
                // call. Setting cmd to null affects only the local variable.
                cmd.Dispose();
                cmd = null;
                return true;
            }
            catch (Exception ee)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ee.Message, true);
                return false;
            }
        }

        /// <summary>
        /// The caller owns the reader it gets back and must close it. Null means the query failed
        /// and was logged.
        /// </summary>
        internal System.Data.SQLite.SQLiteDataReader ExecuteDataReader(System.Data.SQLite.SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteReader();

                
            }
            catch (Exception ee)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ee.Message, true);
                return null;
            }
        }
        #endregion

        #region Obsługa SettingShortString
        /// <summary>
        /// Zapis w tabeli SettingShort
        /// </summary>
        public bool SettingShortStringZapisz(string key, string value)
        {
            // Writes a key by deleting any existing row and then inserting a new one, with two
            // statements and no undo point. An empty or null key returns false without touching
            // the database. Success marks the protocol modified.
            bool ret = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand()
                    { Connection = _Connection, CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key", Parameters = { { "@SET_Key", System.Data.DbType.String, 255 } } };
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.ExecuteNonQuery();
                    // The same command object is reused for the insert, so its parameters are
                    // cleared and added again.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.String, 255);
                    cmd.Parameters["@SET_Value"].Value = value;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    ret = true;
                    isModified = true;
                }
            }
            catch (Exception ee) { Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],value:[" + value + "]): " + ee.Message, true); ret = false; }
            return ret;
        }
        /// <summary>
        /// Binary variant of the write above. It uses the same delete-then-insert steps and stores
        /// the stream's bytes as a blob.
        /// </summary>
        public bool SettingShortStringZapisz(string key, System.IO.MemoryStream strumien)
        {
            bool ret = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // ToArray returns only the bytes up to strumien.Length, and that array is
                    // stored.
                    var dane = strumien.ToArray();
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand()
                    { Connection = _Connection, CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key", Parameters = { { "@SET_Key", System.Data.DbType.String, 255 } } };
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    // The parameter size is the exact byte count of the array.
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.Binary, dane.Length);
                    cmd.Parameters["@SET_Value"].Value = dane;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    ret = true;
                    isModified = true;
                }
            }
            catch (Exception ee) { Logger.WriteError("ZapiszSettingLongString(key:[" + key + "],value.length:" + strumien.Length + "): " + ee.Message, true); ret = false; }
            return ret;
        }

        /// <summary>
        /// Odczyt z tabeli SettingShort
        /// </summary>
        public string SettingShortStringGet(string key,string defaultValue)
        {
            // Returns defaultValue for an empty key, for a missing row or after an error. A NULL
            // stored value is not null here, so it comes back as an empty string.
            string ret = defaultValue;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand()
                    { Connection = _Connection, CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key", Parameters = { { "@SET_Key", System.Data.DbType.String, 255 } } };
                    cmd.Parameters["@SET_Key"].Value = key;
                    object value = cmd.ExecuteScalar();
                    cmd.Dispose();
                    if (value != null)
                        ret = value.ToString();
                }
            }
            catch (Exception ee) { Logger.WriteError("GetSettingShortString(Key:[" + key + "]):" + ee.Message, true); ret = defaultValue; }
            return ret;
        }
        /// <summary>
        /// The string overload is called with null as its default so that a missing key can be told
        /// apart from a stored value. For example, "12" gives 12, while "abc" or a missing key
        /// gives defaultValue.
        /// </summary>
        public int SettingShortStringGet(string key, int defaultValue)
        {
            string tmp = SettingShortStringGet(key, null);
            if (tmp == null)
                return defaultValue;
            int ret;
            if (!int.TryParse(tmp, out ret))
                ret = defaultValue;
            return ret;
        }
        /// <summary>
        /// bool.TryParse accepts only "True" or "False" in any letter case. Any other text, such as
        /// "1", gives defaultValue.
        /// </summary>
        public bool SettingShortStringGet(string key, bool defaultValue)
        {
            string tmp = SettingShortStringGet(key, null);
            if (tmp == null)
                return defaultValue;
            bool ret;
            if (!bool.TryParse(tmp, out ret))
                ret = defaultValue;
            return ret;
        }
        /// <summary>
        /// double.TryParse uses the current culture, so text written with a different decimal
        /// separator may fall back to defaultValue.
        /// </summary>
        public double SettingShortStringGet(string key, double defaultValue)
        {
            string tmp = SettingShortStringGet(key, null);
            if (tmp == null)
                return defaultValue;
            double ret;
            if (!double.TryParse(tmp, out ret))
                ret = defaultValue;
            return ret;
        }
        /// <summary>
        /// Sprawdza czy w tabeli SettingShort istnieje dany klucz
        /// </summary>
        public bool SettingShortStringExistKey(string key, bool like)
        {
            // With like set, the key is used as an SQL LIKE pattern, so % and _ in it act as
            // wildcards. Returns true when at least one row matches and false for an empty key or
            // after an error.
            bool ret = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";
                    if (like)
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    else
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    object value = cmd.ExecuteScalar();
                    cmd.Dispose();
                    int ile;
                    if (value != null && int.TryParse(value.ToString(), out ile))
                    {
                        if (ile > 0)
                            return true;
                    }
                }
            }
            catch (Exception ee) { Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ee.Message, true); ret = false; }
            return ret;
        }

        /// <summary>
        /// Usuwa ustawienia o zadanym kluczu z tabeli SettingShort
        /// </summary>
        public bool SettingStringDelete(string key, bool like)
        {
            // Deletes every row matching the key, either exactly or as a LIKE pattern. Returns
            // true and marks the protocol modified even when no row matched.
            bool ret = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "DELETE FROM `SettingShortString` WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                        // In the LIKE branch the parameter size is the key length, not 255.
                        cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, key.Length);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                        cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    ret = true;
                    isModified = true;
                }
            }
            catch (Exception ee) { Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],like:[" + like.ToString() + "]): " + ee.Message, true); ret = false; }
            return ret;
        }

        /// <summary>
        /// Zwróce slownik ustawień po wyszukaniu w SettingShortTable
        /// </summary>
        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
        {
            // Returns the matching rows as a dictionary. An empty key, a failure or no match each
            // give an empty or partial dictionary, never null.
            System.Data.SQLite.SQLiteCommand cmd = null;
            System.Data.SQLite.SQLiteDataReader reader = null;
            Dictionary<string, string> ret = new Dictionary<string, string>();
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    cmd = new System.Data.SQLite.SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";
                    if (like)
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    else
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    reader = cmd.ExecuteReader();
                    // All % signs are removed from the pattern, and the remaining text is then
                    // removed from each returned key wherever it occurs. For example, the pattern
                    // "Meter_%" turns the row key "Meter_5" into "5".
                    key = key.Replace("%", null);
                    while (reader.Read())
                        ret.Add(reader.GetString(0).Replace(key, null), reader.GetString(1));
                }
            }
            catch (Exception ee) { Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ee.Message, true); }
            // The reader and the command are released on both the success and the error path.
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
            return ret;
        }


        #endregion

        /// <summary>
        /// Builds the client structure with empty identity fields. The tree under it comes from
        /// generateKlientChildren starting at the root.
        /// </summary>
        internal Reader5.SendStructure.Klient GetklientStructure()
        {
            string[] telbetorData = new string[0];
            string nazwaWlasna = "";
            string klient = "";
            string osoba = "";
            string nrFabryczny = "";
            string nrKal = "";
            string client_mac = "";

            if (telbetorData.Length != 0)
                client_mac = telbetorData[0];

            if (telbetorData.Length > 1)
                nrFabryczny = telbetorData[1];

            if (telbetorData.Length > 2)
                nrKal = telbetorData[2];

            if (telbetorData.Length > 3)
                osoba = telbetorData[3];

            // The setting is read before the recursion starts, because generateKlientChildren
            // decides from this flag whether to show its depth warning.
            shoComunicat = Program.bazaDanych.userProgramSetting.GetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.compatibleWithMPI530, false);

            Reader5.SendStructure.Klient ret = new Reader5.SendStructure.Klient(nazwaWlasna, client_mac, klient, nrFabryczny, nrKal, osoba);
            ret.elementy = generateKlientChildren(null);
            return ret;
        }

        /// <summary>
        /// Recursively turns the tree into structure elements. A parent deeper than level 4 gets no
        /// children; the parent itself stays in its own parent's list.
        /// </summary>
        private List<Reader5.SendStructure.StructureElement> generateKlientChildren(Reader5.SendStructure.StructureElement parent)
        {
            List<Reader5.SendStructure.StructureElement> ret = new List<Reader5.SendStructure.StructureElement>();
            if (parent != null && parent.Level > 4)
            {
                if (shoComunicat)
                    KryptonMessageBox.Show(Program.mainForm,
                                   Program.Lang.ReadString("Other", "compatibleMPI530ErrorTreeStructureLevel", "compatibleMPI530ErrorTreeStructureLevel").Replace("%1%", parent.Path),
                                   Application.ProductName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);
                shoComunicat = false;
                return ret;
            }

            int kluczParenta = -1;
            // A null parent or a key that is not a number maps to key 0, which is where the tree's
            // top-level nodes are looked up.
            if (parent == null || !int.TryParse(parent.Key, out kluczParenta))
                kluczParenta = 0;

            // Child nodes come from the tree of Program.protokol, not from this instance's
            // ObiectTree field.
            TreeNode[] childs = Program.protokol.ObiectTree.GetNodsChildFor(kluczParenta);
            for (int i = 0; i < childs.Length; i++)
            {
                Reader5.SendStructure.StructureElement elem = new Reader5.SendStructure.StructureElement(parent, childs[i].Name, childs[i].Text);
                ret.Add(elem);
                // The child list is filled after the element is added, and the depth check at the
                // top of this method ends the recursion.
                elem.children = generateKlientChildren(elem);
            }
            return ret;
        }



        /// <summary>
        /// Wyszukuje w protokole wszystkie punkty pomiarowe i dodaje je do listy
        /// </summary>
        /// <param name="key">Klucz drzewka</param>
        internal List<string> GetAllTestPoinfOfObiect(string key)
        {
            // Collects the names of every row under the given tree key from all existing tables. A
            // key that is not a number gives an empty list.
            List<string> ret = new List<string>();
            long wartoscKlucza;
            if (long.TryParse(key, out wartoscKlucza))
            {
                foreach (TableAndElements item in TableAndProtocolElements.TableList())
                    if (TableAndProtocolElements.TableExists(item))
                    {
                        System.Data.DataTable tabela = TableAndProtocolElements.LoadFullTableForSendStrucutre(item, wartoscKlucza);
                        if (tabela.Rows.Count > 0)
                        {
                            for (int i = 0; i < tabela.Rows.Count; i++)
                            {
                                // The cast needs TAB_RowTyp to come back as a 64-bit integer,
                                // which is how SQLite integers are read. Rows of type 2 get the
                                // "T:" prefix, so a row named "A" becomes "T:A" and other rows
                                // keep their plain names.
                                if ((long)tabela.Rows[i]["TAB_RowTyp"] == 2)//Jeżeli element to przdział w tabeli
                                {
                                    ret.Add("T:" + tabela.Rows[i]["TAB_Name"].ToString());
                                }
                                else
                                {
                                    ret.Add(tabela.Rows[i]["TAB_Name"].ToString());
                                }
                            }
                        }
                    }
            }
            return ret;
        }


    }
}
