/*
 * Keeps a protocol document's settings as key/value rows in a SQLite `Settings` table, running
 * every command through the owning classProtokol. On construction it either rebuilds the table
 * from the program's default protocol settings or, for an existing file, fills in missing keys
 * when the stored VersionSettin is older than the program's. The string getters turn missing rows,
 * parse failures and logged exceptions into caller-supplied defaults. The column and table methods
 * read and write options under keys shaped like table.column.property, and the column reader falls
 * back to the program's default settings or language texts when a key is empty.
 */
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace LannoTro.DastawcyDanych.Protocol
{
    internal class protocolOptions
    {
        /// <summary>
        /// Every read and write in this class goes through this object's ExecuteNonQuery,
        /// ExecuteScalar or Execute, so it decides which database file is touched.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Set only by CreateStructure and read only by the bulk insert in
        /// importSettingsFromProgram, which runs right after it. When an existing file is opened it
        /// stays null, which is why every other query names `Settings` directly.
        /// </summary>
        private String tableName;

        /// <summary>
        /// Drops `Settings` and recreates it from defaultSettingSQLite's structure command, reusing
        /// one command object for both steps. It then stores the program's current VersionSettin,
        /// so a later open of this file skips the top-up in UpdateIfNeed.
        /// </summary>
        private void CreateStructure()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "DROP TABLE IF EXISTS `Settings`";
            owner.ExecuteNonQuery(cmd);
            cmd.CommandText = defaultSettingSQLite.polecenieStruktury;
            tableName = defaultSettingSQLite.tableName;
            owner.ExecuteNonQuery(cmd);
            // SetValue needs the new table to exist already, so this must come after the structure
            // command.
            SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
            cmd.Dispose();
            cmd = null;
        }

        /// <summary>
        /// createNew true rebuilds the whole settings table from program defaults; false keeps the
        /// stored values and only upgrades them.
        /// </summary>
        public protocolOptions(classProtokol _owner, bool createNew)
        {
            owner = _owner;
            if (createNew == true)
            {
                importSettingsFromProgram();
            }
            else
            {
                UpdateIfNeed();
            }
        }

        /// <summary>
        /// Calls owner.UNDOSaveAllPoint before the table is dropped, then uses two transactions:
        /// one around the drop, create and version write, and one around the bulk insert of every
        /// default row.
        /// </summary>
        internal void importSettingsFromProgram()
        {
            owner.UNDOSaveAllPoint();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "BEGIN TRANSACTION;";
            owner.ExecuteNonQuery(cmd);
            CreateStructure();
            cmd.CommandText = "END TRANSACTION;";
            owner.ExecuteNonQuery(cmd);

            cmd.CommandText = "BEGIN TRANSACTION;";
            owner.ExecuteNonQuery(cmd);

            // Each row must carry SET_Key and SET_Value columns. A null table stops the import
            // with an exception after the second transaction has begun.
            DataTable dane = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
            if (dane == null)
            {
                throw new Exception("Can't load default setting to protocol from program!");
            }

            // The statement and its two parameters are built once and run again for each row with
            // new values, so n default rows cost n executions inside a single transaction.
            cmd.CommandText = "INSERT INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            cmd.Parameters.Add("@SET_Key", DbType.String);
            cmd.Parameters.Add("@SET_Value", DbType.String);
            for (int i = 0; i < dane.Rows.Count; i++)
            {
                cmd.Parameters["@SET_Key"].Value = dane.Rows[i]["SET_Key"].ToString();
                cmd.Parameters["@SET_Value"].Value = dane.Rows[i]["SET_Value"].ToString();
                owner.ExecuteNonQuery(cmd);
            }
            cmd.CommandText = "END TRANSACTION;";
            owner.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Runs when an existing file is opened. A missing or non-numeric VersionSettin reads as 0,
        /// so any positive program version triggers the top-up.
        /// </summary>
        private void UpdateIfNeed()
        {
            //wersja z jaką stworzono plik protokółu
            if (GetValue("VersionSettin", 0) < Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {//jak wersja protokółu jest niższa niż to co zwraca program to należy uzupełnić plik
                DataTable settingCategory = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
                // %1% is replaced by the file name, without its folder, for the progress text in
                // the status bar.
                String message = Program.interfaceLang.ReadString(Program.mainForm.Name, "OpenDocumentStatus", "OpenDocumentStatus")
                    .Replace("%1%", Path.GetFileName(owner.FileName));
                // Counts rows since the last status update, so the text is refreshed once per 101
                // rows instead of on every row.
                int licznikPostepu = 0;
                for (int i = 0; i < settingCategory.Rows.Count; i++)
                {
                    // GetValue returns "" for a missing key, so keys that are absent and keys
                    // stored as an empty string both get the program default here.
                    if (GetValue(settingCategory.Rows[i]["SET_Key"].ToString(), String.Empty) == String.Empty)
                    {//jak nie znajdzie to wpisuje to co było w domyślnych
                        String key = settingCategory.Rows[i]["SET_Key"].ToString();
                        String value = settingCategory.Rows[i]["SET_Value"].ToString();
                        SetValue(key, value);
                    }
                    else
                    {
                        String key = settingCategory.Rows[i]["SET_Key"].ToString();
                        // Keys ending in "lock" are overwritten with the program default even when
                        // the file has its own value; every other existing value is kept.
                        if (key.EndsWith("lock"))
                        {//jeśli obsługa locków to należy zmienić wartość w pliku
                            String value = settingCategory.Rows[i]["SET_Value"].ToString();
                            SetValue(key, value);
                        }
                    }

                    licznikPostepu++;
                    // Trace: the counter reaches 101 after row i=100, so with 400 rows the first
                    // update shows 100/400 formatted as P0, about 25 %, and the counter resets.
                    if (licznikPostepu > 100)
                    {
                        Program.mainForm.ShowStatusBarText(message + " - " + (((double)i) / ((double)settingCategory.Rows.Count)).ToString("P0"));
                        licznikPostepu = 0;
                    }

                }
                // The new version is written only after the loop, so if the loop throws, the file
                // keeps its old version and the top-up runs again on the next open.
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
                // Marks the document as changed so the added keys are saved with it.
                owner.isModified = true;
            }
            //kontrola pliku
            String ColumnList = GetValue("TableR05..ColumnList");
            if (!String.IsNullOrEmpty(ColumnList))
            {
                if (ColumnList.Contains("TAB_ta"))
                {
                    ColumnList = ColumnList.Replace("TAB_ta", "TAB_Ta");
                    SetValue("TableR05..ColumnList", ColumnList);
                }


            }
        }

        //-----------------------------------------------------------------------------
        internal int ProtocolVersionStructure
        {
            get
            {
                // -1 means the key is missing or its value is not an integer.
                return GetValue("ProtocolVersionStructure", -1);
            }
            set
            {
                SetValue("ProtocolVersionStructure", value.ToString());
            }
        }

        //-----------------------------------------------------------------------------
        public String GetValue(String key)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                Object wynik = owner.ExecuteScalar(cmd);
                cmd.Dispose();
                cmd = null;
                if (wynik != null)
                {
                    return wynik.ToString();
                }
            }
            catch (Exception e)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + e.Message, true);
            }
            return null;
        }

        //---------------------------------------------------------------------------
        //zwraca jeśli nie znajdzie to wybiera defaultValue
        public String GetValue(String key, String defaultValue)
        {
            // Only null is replaced by defaultValue; a key stored as an empty string comes back as
            // "".
            String retVal = GetValue(key);
            if (retVal == null)
            {
                retVal = defaultValue;
            }
            return retVal;
        }

        //---------------------------------------------------------------------------
        //zwraca jeśli nie znajdzie to wybiera defaultValue
        public int GetValue(String key, int defaultValue)
        {
            // A missing key and an unparsable value both give defaultValue. For example, a stored
            // "12a" yields defaultValue, while " 12" parses to 12.
            String wynik = GetValue(key);
            if (wynik == null)
            {
                return defaultValue;
            }
            int retVal;
            if (!int.TryParse(wynik, out retVal))
            {
                return defaultValue;
            }
            return retVal;
        }

        //---------------------------------------------------------------------------
        //zwraca jeśli nie zanajdzie to wybiera defaultValue
        public Boolean GetValue(String key, Boolean defaultValue)
        {
            // bool.TryParse accepts "True" or "false" in any letter case but not "1" or "yes", so
            // those values give defaultValue.
            String wynik = GetValue(key);
            if (wynik == null)
            {
                return defaultValue;
            }
            Boolean retVal;
            if (!bool.TryParse(wynik, out retVal))
            {
                return defaultValue;
            }
            return retVal;
        }

        //--------------------------------------------------------------------------
        //zapisuje nową wartość do bazy danych
        public void SetValue(String key, String value)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;

                cmd.Parameters.Add("@SET_Value", DbType.String);
                cmd.Parameters["@SET_Value"].Value = value;
                owner.Execute(cmd);
            }
            catch (Exception e)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + e.Message, true);
            }
            // Dispose runs here, after the try/catch, so the command is released whether or not
            // Execute threw.
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
        }

        //--------------------------------------------------------------------------
        //usuwa wartość z bazy danych
        public void DeleteValue(String key)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` = @SET_Key";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                owner.Execute(cmd);
            }
            catch (Exception e)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + e.Message, true);
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
        }

        //-----------------------------------------------------------------------------
        //wczytuje wszystkie dane na temat kolumny tabeli
        internal ColumnSetup GetColumnSetup(string tableName, string kolumnName, int defIndex)
        {
            ColumnSetup retVal = new ColumnSetup();
            retVal.columnName = kolumnName;

            String typ = GetValue(tableName + "." + kolumnName + ".typ", "");
            // These named types are settled from the protocol value alone. Only an empty type
            // falls through to the program default in the last branch.
            if (typ == "ComboBox")
            {//wartość ComboBox nie jest zapisywana w bazie danych domyślnej ponieważ warotść source tam jest używana
                String source = GetValue(tableName + "." + kolumnName + ".source", "");
                retVal.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                retVal.dataSource = source;
            }
            else if (typ == "PunktyPomiarowe")
            {//wartość PunktPomirowy nie jest zapisywana w bazie danych domyślnej bo jest to typ wyliczany na podstawie razmmiaru tabela.
                retVal.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
            }
            else if (typ == "Fuses")
            {//obsługa bezpieczników
                retVal.typ = ColumnSetup.EnumTypKolumny.Fuses;
                // Each FuseType whose integer text appears anywhere in the stored string is added.
                // With the default "1;2;", those are the members whose values print as 1 or 2.
                String fuseTyp = GetValue(tableName + "." + kolumnName + ".fusesTyp", "1;2;");
                //sprawdzam jaki typ wyśtępuje w bazie danych
                foreach (FuseType ft in Enum.GetValues(typeof(FuseType)))
                {
                    if (fuseTyp.Contains(((int)ft).ToString()))
                    {
                        retVal.fuseTyp.Add(ft);
                    }
                }
            }
            else if (typ == "CheckBox")
            {//zaznaczane pole
                retVal.typ = ColumnSetup.EnumTypKolumny.CheckBox;
            }
            else if (typ == "Image")
            {//pole zawierające obrazek
                retVal.typ = ColumnSetup.EnumTypKolumny.Image;
            }
            else
            {//wszystkie typy które można skonwerować na enuma
                // An empty type is read from the program defaults, or is "NaN" if they have none.
                // Enum.Parse then matches the name ignoring case.
                if (String.IsNullOrEmpty(typ))
                {
                    typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "typ", ColumnSetup.EnumTypKolumny.NaN.ToString());
                }
                retVal.typ = (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), typ, true);
            }

            int index;
            // The default text is int.MinValue, so a missing key parses back to that sentinel and
            // triggers the program default. A stored value that does not parse makes TryParse
            // return 0, and 0 is kept without falling back.
            int.TryParse(GetValue(tableName + "." + kolumnName + ".index", int.MinValue.ToString()), out index);
            if (index == int.MinValue)
            {
                int.TryParse(Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "index", defIndex.ToString()), out index);
            }
            retVal.index = index;

            //tylko do odczytu
            typ = GetValue(tableName + "." + kolumnName + ".readOnly", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "readOnly", Boolean.FalseString.ToString());
            }
            // canEdit turns false only for the exact text "True", which is what bool.ToString
            // writes. A stored "true" in lowercase leaves the column editable.
            retVal.canEdit = (typ != Boolean.TrueString);

            //widoczna
            typ = GetValue(tableName + "." + kolumnName + ".visible", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "visible", Boolean.FalseString.ToString());
            }
            // visible, print and printLegend below are true only for the exact text "True";
            // anything else, including lowercase "true", counts as false.
            retVal.visible = (typ == Boolean.TrueString);

            //drokować
            typ = GetValue(tableName + "." + kolumnName + ".print", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "print", Boolean.FalseString.ToString());
            }
            retVal.print = (typ == Boolean.TrueString);

            typ = GetValue(tableName + "." + kolumnName + ".print_legend", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "print_legend", Boolean.FalseString.ToString());
            }
            retVal.printLegend = (typ == Boolean.TrueString);

            //wymagane
            int requred;
            // Uses the same int.MinValue sentinel as index: missing means the program default,
            // with "0" if that is missing too.
            int.TryParse(GetValue(tableName + "." + kolumnName + ".lock", int.MinValue.ToString()), out requred);
            if (requred == int.MinValue)
            {
                int.TryParse(Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "lock", "0"), out requred);
            }
            retVal.lockStatus = requred;

            //jednostka
            typ = GetValue(tableName + "." + kolumnName + ".unit", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "unit", null);
            }
            retVal.unit = KrookooUnit.ParseUnit(typ);

            //unit multiplier
            typ = GetValue(tableName + "." + kolumnName + ".prefix", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "prefix", null);
            }
            retVal.prefix = KrookooUnit.ParsePrefix(typ);

            //obsługa zaookrąglania
            typ = GetValue(tableName + "." + kolumnName + ".round", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "round", null);
            }
            retVal.round = typ;

            String jednostki = "";

            //tekst
            typ = GetValue(tableName + "." + kolumnName + ".text", null);
            if (String.IsNullOrEmpty(typ))
            {
                // When the file has no text, the language resource for this table and column is
                // used, with the column name as its fallback.
                typ = Program.Lang.ReadString(tableName, kolumnName, retVal.columnName);
            }
            retVal.text = typ;

            retVal.headerText = retVal.text;
            // headerText is the text followed by " [", the prefix name, the unit name and "]". The
            // prefix is left out when it equals the enum's default value, and with unit NaN the
            // header is just the text.
            if (retVal.unit != EnumUnit.NaN)
            {
                jednostki += " [";
                if (retVal.prefix != default(EnumPrefix))
                {//dodaje jeżeli jest ustawiony
                    jednostki += retVal.prefix.ToString();
                }
                jednostki += retVal.unit.ToString() + "]";

                retVal.headerText += jednostki;
            }

            //text wyświetlany przy najechaniu myszką
            typ = GetValue(tableName + "." + kolumnName + ".hint", null);
            if (String.IsNullOrEmpty(typ))
            {
                typ = Program.Lang.ReadStringFromValue(tableName, kolumnName, "hint", retVal.columnName);
            }
            retVal.hint = typ;

            //tekst treści jako krótki -> czyli w wyliczeniu skuteczności jest lepszy od text value
            typ = GetValue(tableName + "." + kolumnName + ".shortValue", null);
            if (String.IsNullOrEmpty(typ))
            {
                // The fallback short text is headerText with every "{-90}" removed.
                typ = Program.Lang.ReadStringFromValue(tableName, kolumnName, "shortValue", retVal.headerText.Replace("{-90}", null));
            }
            retVal.shortValue = typ;

            int width;
            // A width that is missing or does not parse comes from the program defaults, or 0. The
            // stored number is the value SetColumnWidth writes through ConvertPixelXToMM, and
            // ConvertToPixelX turns it back.
            if (!int.TryParse(GetValue(tableName + "." + kolumnName + ".width", ""), out width))
            {
                int.TryParse(Program.bazaDanych.defaultSetting.ReadStringExactValue(tableName, kolumnName, "width", "0"), out width);
            }
            retVal.width = KRookooTools.ConvertToPixelX(width);
            return retVal;
        }

        //--------------------------------------------------------
        //zapisuje dane dla kolumny
        internal void SetColumnSetup(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                String nazwaKolumny = tableName + "." + opcje.columnName + ".";
                SetValue(nazwaKolumny + "typ", opcje.typ.ToString());
                // Optional properties that are null or unset are deleted instead of stored, so
                // GetColumnSetup falls back to the program default for them.
                if (opcje.dataSource == null)
                {
                    DeleteValue(nazwaKolumny + "source");
                }
                else
                {
                    SetValue(nazwaKolumny + "source", opcje.dataSource.ToString());
                }
                if ((opcje.fuseTyp == null) || (opcje.fuseTyp.Count == 0))
                {
                    DeleteValue(nazwaKolumny + "fusesTyp");
                }
                else
                {
                    // Writes each fuse type's integer followed by ";", e.g. values 1 and 2 become
                    // "1;2;", the form the Contains test in GetColumnSetup reads.
                    String konwersja = "";
                    for (int i = 0; i < opcje.fuseTyp.Count; i++)
                    {
                        konwersja += ((int)opcje.fuseTyp[i]).ToString() + ";";
                    }
                    SetValue(nazwaKolumny + "fusesTyp", konwersja);
                }
                SetValue(nazwaKolumny + "index", opcje.index.ToString());
                // The file stores readOnly, the inverse of canEdit, so the value is negated before
                // writing.
                SetValue(nazwaKolumny + "readOnly", (!opcje.canEdit).ToString());
                SetValue(nazwaKolumny + "visible", opcje.visible.ToString());
                SetValue(nazwaKolumny + "print", opcje.print.ToString());
                SetValue(nazwaKolumny + "print_legend", opcje.printLegend.ToString());
                SetValue(nazwaKolumny + "lock", opcje.lockStatus.ToString());
                if (opcje.unit == EnumUnit.NaN)
                {
                    DeleteValue(nazwaKolumny + "unit");
                }
                else
                {
                    SetValue(nazwaKolumny + "unit", opcje.unit.ToString());
                }
                if (opcje.prefix == default(EnumPrefix))
                {
                    DeleteValue(nazwaKolumny + "prefix");
                }
                else
                {
                    SetValue(nazwaKolumny + "prefix", opcje.prefix.ToString());
                }
                if (opcje.round == null)
                {
                    DeleteValue(nazwaKolumny + "round");
                }
                else
                {
                    SetValue(nazwaKolumny + "round", opcje.round.ToString());
                }
                SetValue(nazwaKolumny + "text", opcje.text);
                SetValue(nazwaKolumny + "hint", opcje.hint);
                // The pixel width is converted with ConvertPixelXToMM before storing, matching the
                // ConvertToPixelX call on reading.
                SetValue(nazwaKolumny + "width", KRookooTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception m)
            {
                KryptonMessageBox.Show("protocolOptions.SetColumnSetup: " + m.Message);
            }
        }

        /// <summary>
        /// Writes only the round key, as given. Unlike SetColumnSetup, a null round is passed to
        /// SetValue instead of being deleted.
        /// </summary>
        internal void SetColumnRound(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                String nazwaKolumny = tableName + "." + opcje.columnName + ".";
                SetValue(nazwaKolumny + "round", opcje.round);
            }
            catch (Exception m)
            {
                KryptonMessageBox.Show("protocolOptions.SetColumnWidth: " + m.Message);
            }
        }

        /// <summary>
        /// Updates only the width key of one column, converted with ConvertPixelXToMM as in
        /// SetColumnSetup.
        /// </summary>
        internal void SetColumnWidth(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                String nazwaKolumny = tableName + "." + opcje.columnName + ".";
                SetValue(nazwaKolumny + "width", KRookooTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception m)
            {
                KryptonMessageBox.Show("protocolOptions.SetColumnWidth: " + m.Message);
            }
        }

        //-----------------------------------------------------------------------------------
        //importuje domyslne ustwienia tabelki
        internal void ImportFromProgramSettingForTable(TableAndElements tableName)
        {
            DataTable dane = Program.bazaDanych.defaultProtocolSetting.GetDefaultSettingForTable(tableName);
            if (dane == null)
            {
                throw new Exception("Can't load default setting to protocol from program!");
            }

            owner.isModified = true;
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` LIKE @SET_Key";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                // In LIKE, % matches any ending, so the pattern "X.%" removes keys such as
                // "X.col.width" but not "TableAndElements.X.Title", which is handled separately
                // below.
                cmd.Parameters["@SET_Key"].Value = tableName + ".%";

                // A false result from ExecuteNonQuery is turned into an exception, so the defaults
                // are never inserted on top of rows that were not deleted.
                if (!owner.ExecuteNonQuery(cmd))
                {
                    throw new Exception();
                }

                cmd.Parameters.Clear();
                cmd.CommandText = "INSERT INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters.Add("@SET_Value", DbType.String);
                for (int i = 0; i < dane.Rows.Count; i++)
                {
                    cmd.Parameters["@SET_Key"].Value = dane.Rows[i]["SET_Key"].ToString();
                    cmd.Parameters["@SET_Value"].Value = dane.Rows[i]["SET_Value"].ToString();
                    owner.ExecuteNonQuery(cmd);
                }

                //w poniższym będě obsługiwam właściwości dodatkowe dla tabeli w tym przypadku będzie to tabonsln
                String kluczSet = ("TableAndElements." + Enum.GetName(typeof(TableAndElements), tableName) + ".Title");
                String kluczWartość = Program.bazaDanych.defaultProtocolSetting.GetValue(kluczSet, null);
                // An empty or missing program title deletes the file's title, so the file does not
                // keep a stale one.
                if (String.IsNullOrEmpty(kluczWartość))
                {
                    DeleteValue(kluczSet);
                }
                else
                {
                    SetValue(kluczSet, kluczWartość);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error in ImportFromProgramSettingForTable: " + e.Message);
            }
        }

        /// <summary>
        /// Key layout is TableNextTestDate.treeID.tableName; returns null when no date is stored.
        /// </summary>
        internal String GetNextDataTestForTable(long treeID, TableAndElements tableName)
        {
            String kluczWartosc = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            return GetValue(kluczWartosc, null);
        }

        internal void SetNextDataTestForTable(long treeID, TableAndElements tableName, String nextDate)
        {
            String kluczWartosc = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            owner.isModified = true;
            // A null or empty date deletes the key, so GetNextDataTestForTable returns null
            // afterwards.
            if (String.IsNullOrEmpty(nextDate))
            {
                DeleteValue(kluczWartosc);
            }
            else
            {
                SetValue(kluczWartosc, nextDate);
            }
        }

        /// <summary>
        /// The % wildcard stands in for any tree ID, so a date stored for the table under any tree
        /// element counts. It returns true at the first table with a match, and false for an empty
        /// list.
        /// </summary>
        internal bool ExistsNextDataTestForAnyTableInTreeElement(List<TableAndElements> listaTabel)
        {
            SQLiteCommand cmd = null;
            for (int i = 0; i < listaTabel.Count; i++)
            {
                String keyFind = "TableNextTestDate.%." + listaTabel[i].ToString();
                try
                {
                    cmd = new SQLiteCommand();
                    cmd.CommandText = @"SELECT COUNT(*) FROM `Settings` WHERE (`SET_Key` LIKE @SET_Key)";
                    cmd.Parameters.Add("@SET_Key", DbType.String);
                    cmd.Parameters["@SET_Key"].Value = keyFind;
                    Object wynik = owner.ExecuteScalar(cmd);
                    cmd.Dispose();
                    cmd = null;
                    // Only an Int64 count above zero counts as a match; any other result type, and
                    // any swallowed exception, means no match for that table.
                    if ((wynik is Int64) && ((Int64)wynik > 0))
                    {
                        return true;
                    }
                }
                catch (Exception) { }
            }
            return false;
        }
    }
}
