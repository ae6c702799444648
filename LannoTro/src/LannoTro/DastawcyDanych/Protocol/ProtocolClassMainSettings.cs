/*
 * Stores protocol-level settings and signature data in SQLite tables, running every command
 * through the owning classProtokol object. The constructor rejects a null owner and creates the
 * SettingShortString, SettingShortTable, Signatures and SignaturesCertyfikat tables if they are
 * absent, so every later method can assume they exist. Scalar settings are key/value rows in
 * SettingShortString under keys prefixed with "ProtocolClassMainSettings.". The INSTALATORZY rows
 * and the attachment list reuse the generic tables under fixed keys. Signatures are grouped by
 * TRE_ID and source and are joined to certificate images by matching SIG_NrUprawnien to
 * SIC_Number; images are stored as PNG bytes and decoded only when the blob is longer than 256
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace LannoTro.DastawcyDanych.Protocol
{
    class ProtocolClassMainSettings
    {
        /// <summary>
        /// Every query, insert and table creation in this class goes through this object, so it
        /// must be set before any other member runs.
        /// </summary>
        classProtokol owner;
        /// <summary>
        /// Prefix for every key this class writes to SettingShortString; for example,
        /// NumerProtokoluValue is stored under "ProtocolClassMainSettings.NumerProtokoluValue".
        /// AttachmentsGet and AttachmentsClear spell the same prefix out literally.
        /// </summary>
        const string Key = "ProtocolClassMainSettings.";

        public ProtocolClassMainSettings(classProtokol _owner)
        {
            owner = _owner;
            // The null check runs before any table is created, so no table work starts without an
            // owner.
            if (owner == null)
            {
                throw new Exception("ProtocolClassMainSettings:Owner is null!");
            }

            // Both creators throw when owner.CreateTable returns false, so a half-created schema
            // surfaces as a constructor exception rather than as later query failures.
            CreateTableSettings();
            CreateSignaturesTable();
        }

        private void CreateTableSettings()
        {
            SQLiteCommand Command = new SQLiteCommand();
            // SET_Key has no uniqueness constraint here, which lets AttachmentsSave store several
            // rows under one key.
            Command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortString`(SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);";
            if (!owner.CreateTable(Command, "PROGRAM"))
            {
                throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortString");
            }
            Command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortTable`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT";
            // Appends SET_Value2 through SET_Value9 after SET_Value1, giving nine value columns in
            // all; InstalatorzyAdd fills the first six.
            for (int i = 2; i < 10; i++)
            {
                Command.CommandText += ",SET_Value" + i.ToString() + " TEXT";
            }
            Command.CommandText += ");";
            if (!owner.CreateTable(Command, "PROGRAM"))
            {
                throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortTable");
            }
        }

        /// <summary>
        /// Each member's ToString() text becomes part of the stored key, so renaming a member
        /// changes its key and values already saved under the old name would no longer be read.
        /// </summary>
        public enum KeyEnum
        {
            TITLE_PAGE_textBoxRegisterNumber,
            TITLE_PAGE_textBoxDateIssued,
            TITLE_PAGE_textBoxValidFrom,
            TITLE_PAGE_textBoxValidTo,
            TITLE_PAGE_textBoxLegalAdres,
            TITLE_PAGE_textBoxPostalAdress,
            TITLE_PAGE_textBoxProtocolNo,
            TITLE_PAGE_comboBoxPurposeOfTest,
            TITLE_PAGE_textBoxEnterprise,
            TITLE_PAGE_textBoxCustomer,
            TITLE_PAGE_textBoxNameOfElectrical,
            TITLE_PAGE_textBoxAddress,
            TITLE_PAGE_endText,
            GLOBAL_DATA_dateTimeProtocolDate,
            GLOBAL_DATA_comboBoxFunctionData1,
            GLOBAL_DATA_comboBoxFunctionData2,
            GLOBAL_DATA_comboBoxFunctionData3,
            GLOBAL_DATA_textBoxName1,
            GLOBAL_DATA_textBoxName2,
            GLOBAL_DATA_textBoxName3,
        }


        /// <summary>
        /// These properties read and write SettingShortString directly and pass "" as the default
        /// value on every read.
        /// </summary>
        public string NumerProtokoluValue { get { return owner.SettingShortStringGet(Key + "NumerProtokoluValue", ""); } set { owner.SettingShortStringZapisz(Key + "NumerProtokoluValue", value); } }
        public string NumerProtokoluMaska { get { return owner.SettingShortStringGet(Key + "NumerProtokoluMaska", ""); } set { owner.SettingShortStringZapisz(Key + "NumerProtokoluMaska", value); } }
        /// <summary>
        /// The stored key is "ManualProtocolNumber" with a capital M, whatever the property's
        /// casing; code that reads the key directly must use that spelling.
        /// </summary>
        public string manualProtocolNumber { get { return owner.SettingShortStringGet(Key + "ManualProtocolNumber", ""); } set { owner.SettingShortStringZapisz(Key + "ManualProtocolNumber", value); } }

        /// <summary>
        /// Set and Get store under the prefix plus the enum name, e.g. Key +
        /// "GLOBAL_DATA_textBoxName1".
        /// </summary>
        public void Set(KeyEnum key,string value)
        {
            owner.SettingShortStringZapisz(Key + key.ToString(), value);
        }
        public string Get(KeyEnum key,string defaultValue)
        {
            return owner.SettingShortStringGet(Key + key.ToString(),defaultValue);
        }



        /// <summary>
        /// In-memory form of one signature row plus its optional certificate image. IsEmpty checks
        /// only function and name, so a row with just a number or an image still counts as empty.
        /// </summary>
        public class Signature
        {
            public string function;
            public string name;
            public string poweNumber;
            public System.Drawing.Image powerCertyficat;
            public bool IsEmpty { get { return string.IsNullOrEmpty(function) && string.IsNullOrEmpty(name); } }
            public Signature(string _function, string _name, string _powerNumber, System.Drawing.Image _powerCertyficat)
            {
                function = _function;
                name = _name;
                poweNumber = _powerNumber;
                powerCertyficat = _powerCertyficat;
            }
        }
        /// <summary>
        /// Signatures holds one row per signer, grouped by TRE_ID and SIG_Source.
        /// SignaturesCertyfikat keeps one image per SIC_Number because that column is UNIQUE, which
        /// is why SingnarutesCertificatAdd deletes before inserting.
        /// </summary>
        private void CreateSignaturesTable()
        {
            SQLiteCommand Command;
            Command = new SQLiteCommand();
            Command.CommandText = "CREATE TABLE IF NOT EXISTS `Signatures` (`SIGk_1_ID` INTEGER PRIMARY KEY, `TRE_ID` INTEGER, `SIG_Source` TEXT, `SIG_Function` TEXT, `SIG_Name` TEXT, `SIG_NrUprawnien` TEXT);";
            if (!owner.CreateTable(Command, "PROGRAM"))
            {
                throw new Exception("ProtocolClassMainSettings: Error in create table Signatures 1");
            }
            Command.CommandText = "CREATE TABLE IF NOT EXISTS `SignaturesCertyfikat` (`SICk_1_ID` INTEGER PRIMARY KEY, `SIC_Number` INTEGER UNIQUE, `SIC_Image` BLOB, `SIC_Text` TEXT);";
            if (!owner.CreateTable(Command, "PROGRAM"))
            {
                throw new Exception("ProtocolClassMainSettings: Error in create table Signatures 2");
            }

        }

        /// <summary>
        /// Returns the signatures for one TRE_ID and source, with their certificate images if any.
        /// The result is null on any exception, when the reader is null, or when there are no rows,
        /// so callers must treat null as "none" and never get an empty list.
        /// </summary>
        internal List<Signature> SignaturesGet_Full(long TREk_1_ID, string source)
        {
            List<Signature> lista = null;
            SQLiteCommand Command;
            Command = new SQLiteCommand();
            // The LEFT JOIN keeps signatures that have no certificate; for those, the image and
            // text columns come back NULL.
            Command.CommandText = "SELECT `SIG_Function`,`SIG_Name`,`SIG_NrUprawnien`,`SIC_Image`,`SIC_Text` FROM [Signatures] LEFT JOIN  [SignaturesCertyfikat] ON `SIC_Number` = `SIG_NrUprawnien` WHERE (`SIG_Source`=@SIG_Source) AND (`TRE_ID`=" + TREk_1_ID.ToString() + ");";
            Command.Parameters.Add("SIG_Source", DbType.String).Value = source;
            SQLiteDataReader reader = null;
            try
            {
                reader = owner.ExecuteDataReader(Command);
                if (reader != null)
                {
                    lista = new List<Signature>();
                    while (reader.Read())
                    {
                        // GetString throws on a NULL function or name; the outer catch then turns
                        // the whole result into null, not just that row.
                        string function = reader.GetString(0);
                        string name = reader.GetString(1);
                        string powerNumber = "";
                        // A NULL number is read as DBNull, not string, so it falls back to "".
                        if (reader[2] is string)
                        {
                            powerNumber = reader.GetString(2);
                        }
                        System.Drawing.Image image = null;
                        // Blobs of 256 bytes or fewer are treated as no image. A blob that cannot
                        // be decoded also yields a null image, but the row is still returned.
                        if (reader[3] is byte[] && ((byte[])reader[3]).Length > 256)
                        {
                            try
                            {
                                // The MemoryStream stays open because Image.FromStream needs its
                                // stream for as long as the image is used.
                                image = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])reader[3]));
                            }
                            catch
                            {
                                image = null;
                            }
                        }
                        lista.Add(new Signature(function, name, powerNumber, image));
                    }
                }


            }
            catch (Exception)
            {
                lista = null;
            }
            // The reader and command are released after the try, whether or not an exception was
            // caught.
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            Command.Dispose();
            Command = null;
            // An empty result collapses to null, matching the failure case.
            if ((lista == null) || (lista.Count == 0))
            {
                return null;
            }
            return lista;
        }

        /// <summary>
        /// Deletes certificate rows whose SIC_Number no longer matches any signature's
        /// SIG_NrUprawnien. With the outer join, such rows come back with a NULL number. Any error
        /// is swallowed and leaves the remaining rows in place.
        /// </summary>
        private void ClearSignatureCertyfikat()
        {
            SQLiteCommand Command = null;
            SQLiteCommand CommandIn = null;
            SQLiteDataReader reader = null;

            try
            {
                Command = new SQLiteCommand();
                CommandIn = new SQLiteCommand();
                Command.CommandText = "SELECT SICk_1_ID FROM SignaturesCertyfikat LEFT OUTER JOIN [Signatures] ON SIC_Number = SIG_NrUprawnien WHERE (SIG_NrUprawnien is NULL) OR (SIG_NrUprawnien == '')";
                reader = owner.ExecuteDataReader(Command);
                Command.Parameters.Clear();
                while (reader.Read())
                {
                    CommandIn.Parameters.Clear();
                    CommandIn.CommandText = "DELETE FROM `SignaturesCertyfikat` WHERE `SICk_1_ID`=@SICk_1_ID";
                    // The delete runs once per row, keyed by the id the reader returned, while the
                    // reader is still open.
                    CommandIn.Parameters.Add("@SICk_1_ID", DbType.Int64).Value = reader.GetValue(0);
                    owner.ExecuteNonQuery(CommandIn);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }
                if (CommandIn != null)
                {
                    CommandIn.Dispose();
                    CommandIn = null;
                }
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Replaces the certificate for one number: the old row is deleted, and a new one is
        /// inserted only if that delete reports success. Exceptions are swallowed, so a failed
        /// insert leaves the number with no certificate and gives the caller no signal.
        /// </summary>
        private void SingnarutesCertificatAdd(string CertyficatNumber, System.Drawing.Image certyficatImage, string text)
        {
            SQLiteCommand Command = null;
            try
            {
                //usun istniejacy o tym numerze
                Command = new SQLiteCommand();
                Command.CommandText = "DELETE FROM `SignaturesCertyfikat` WHERE `SIC_Number`=@SIC_Number;";
                Command.Parameters.Add("@SIC_Number", DbType.String).Value = CertyficatNumber;
                if (owner.ExecuteNonQuery(Command))
                {
                    //dodaj obrazek
                    Command.Parameters.Clear();
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();


                    // Every image is re-encoded as PNG whatever its original format; a null image
                    // throws here and ends the method through the empty catch.
                    certyficatImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    Command.CommandText = "INSERT INTO `SignaturesCertyfikat` (`SIC_Number`,`SIC_Image`,`SIC_Text`) VALUES (@SIC_Number,@SIC_Image,@SIC_Text);";
                    Command.Parameters.Add("@SIC_Number", DbType.String).Value = CertyficatNumber;
                    Command.Parameters.Add("@SIC_Image", DbType.Binary).Value = ms.ToArray();
                    Command.Parameters.Add("@SIC_Text", DbType.String).Value = text;
                    owner.ExecuteNonQuery(Command);
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }

            }
        }

        /// <summary>
        /// Lists every stored certificate as a (text, image) pair. Rows with non-string text, a
        /// blob of 256 bytes or fewer, or an image that cannot be decoded are skipped. The result
        /// is an empty list when nothing qualifies and null only if the query or read loop throws.
        /// </summary>
        internal List<KeyValuePair<string, System.Drawing.Image>> SignaturesGetAllImage()
        {
            List<KeyValuePair<string, System.Drawing.Image>> list = new List<KeyValuePair<string, System.Drawing.Image>>();
            SQLiteCommand Command = null;
            SQLiteDataReader reader = null;
            try
            {
                Command = new SQLiteCommand();
                Command.CommandText = "SELECT `SIC_Text`,`SIC_Image` FROM `SignaturesCertyfikat`";
                reader = owner.ExecuteDataReader(Command);
                while (reader.Read())
                {
                    if (reader[0] is string)
                    {
                        string text = (string)reader[0];
                        if (reader[1] is byte[] && ((byte[])reader[1]).Length > 256)
                        {
                            try
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])reader[1]));
                                if (img != null)
                                {
                                    KeyValuePair<string, System.Drawing.Image> k = new KeyValuePair<string, System.Drawing.Image>(text, img);
                                    list.Add(k);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }
            }
            return list;
        }

        /// <summary>
        /// True only when COUNT(*) comes back as an Int64 greater than zero; an error or any other
        /// result type gives false.
        /// </summary>
        internal bool SignatureCertyficatIsAny()
        {
            SQLiteCommand Command = null;
            try
            {
                Command = new SQLiteCommand();
                Command.CommandText = "SELECT COUNT(*) FROM `SignaturesCertyfikat`";
                object o = owner.ExecuteScalar(Command);
                if (o is Int64)
                {
                    if ((Int64)o > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the whole signature set for one TRE_ID and source with lista. An undo point is
        /// recorded first; any exception rolls back through Program.protokol rather than through
        /// owner. An empty lista just removes the set, and a null one throws and triggers the
        /// rollback.
        /// </summary>
        internal void SignatureAdd(long TREk_1_ID, string source, List<Signature> lista)
        {
            SQLiteCommand Command = null;
            owner.UNDOSetNewPoint(Program.Lang.ReadString("Undo", "editSignatures", "editSignatures"));
            try
            {
                //usun istniejacy o tym numerze
                Command = new SQLiteCommand();
                Command.CommandText = "DELETE FROM `Signatures` WHERE `SIG_Source`=@SIG_Source AND `TRE_ID`=" + TREk_1_ID.ToString() + ";";
                Command.Parameters.Add("SIG_Source", DbType.String).Value = source;
                if (owner.ExecuteNonQuery(Command))
                {
                    // This runs after the delete and before the inserts, so only certificates
                    // still referenced by other rows survive it. A number re-added in lista keeps
                    // an image only if lista supplies one again.
                    ClearSignatureCertyfikat();
                    Command.CommandText = "INSERT INTO `Signatures` (`TRE_ID`,`SIG_Source`,`SIG_Function`,`SIG_Name`,`SIG_NrUprawnien`) VALUES (@TRE_ID,@SIG_Source,@SIG_Function,@SIG_Name,@SIG_NrUprawnien);";
                    for (int i = 0; i < lista.Count; i++)
                    {
                        // The same command is reused for each insert, so parameters are cleared
                        // and rebound on every pass.
                        Command.Parameters.Clear();
                        Command.Parameters.Add("@TRE_ID", DbType.Int64).Value = TREk_1_ID;
                        Command.Parameters.Add("@SIG_Source", DbType.String).Value = source;
                        Command.Parameters.Add("@SIG_Function", DbType.String).Value = lista[i].function;
                        Command.Parameters.Add("@SIG_Name", DbType.String).Value = lista[i].name;
                        Command.Parameters.Add("@SIG_NrUprawnien", DbType.String).Value = lista[i].poweNumber;
                        if (owner.ExecuteNonQuery(Command))
                        {
                            // A certificate is written only when both the image and the number are
                            // present. Its text is the name followed by the number in parentheses;
                            // for example, name "A" with number "12" gives "A(12)".
                            if ((lista[i].powerCertyficat != null) && (!string.IsNullOrEmpty(lista[i].poweNumber)))
                            {
                                SingnarutesCertificatAdd(lista[i].poweNumber, lista[i].powerCertyficat, lista[i].name + "(" + lista[i].poweNumber + ")");
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {
                Program.protokol.UNDORollbackLast();
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }
            }
        }

        /// <summary>
        /// True when at least one signature row exists for this TRE_ID and source; a non-Int64
        /// scalar gives false.
        /// </summary>
        internal bool SignatureIs(long TREk_1_ID, string source)
        {
            SQLiteCommand Command;
            Command = new SQLiteCommand();
            Command.CommandText = "SELECT COUNT(*) FROM `Signatures` WHERE `SIG_Source`=@SIG_Source AND `TRE_ID`=" + TREk_1_ID.ToString() + ";";
            Command.Parameters.Add("SIG_Source", DbType.String).Value = source;
            object ret = owner.ExecuteScalar(Command);
            Command.Dispose();
            return ((ret is Int64) && (((Int64)ret) > 0));
        }


        /// <summary>
        /// Unlike SignatureAdd, this records no undo point and leaves certificate rows untouched;
        /// the result of ExecuteNonQuery is ignored.
        /// </summary>
        internal void SignatureDelete(long TREk_1_ID, string source)
        {

            SQLiteCommand Command;
            Command = new SQLiteCommand();
            Command.CommandText = "DELETE FROM `Signatures` WHERE `SIG_Source`=@SIG_Source AND `TRE_ID`=" + TREk_1_ID.ToString() + ";";
            Command.Parameters.Add("SIG_Source", DbType.String).Value = source;
            owner.ExecuteNonQuery(Command);
            Command.Dispose();
        }





        /// <summary>
        /// Counts SettingShortTable rows stored under the INSTALATORZY key; any result other than
        /// Int64 gives 0.
        /// </summary>
        internal long InstalatorzyCount()
        {
            SQLiteCommand Command;
            Command = new SQLiteCommand();
            Command.CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='INSTALATORZY'";
            object ret = owner.ExecuteScalar(Command);
            if (ret is Int64)
            {
                return (Int64)ret;
            }
            return 0;
        }

        /// <summary>
        /// Returns the INSTALATORZY rows with SET_Value1–6 renamed to OSO_ columns, SET_Value6 cast
        /// to BLOB, and any matching ZASOBY id as OSO_Uprawnienia. The match uses a ZAS_Name of
        /// "OSOk_1_ID.SETk_1_ID" followed by the row id, e.g. "OSOk_1_ID.SETk_1_ID5" for id 5, and
        /// a ZAS_Key equal to the enum name. The result is null if execution fails.
        /// </summary>
        internal DataTable InstalatorzyGet()
        {
            DataTable table = new DataTable();
            SQLiteCommand Command = null;
            Command = new SQLiteCommand();
            Command.CommandText = "SELECT `SETk_1_ID` AS `OSOk_1_ID`,`SET_Value1` AS 'OSO_Imie',`SET_Value2` AS 'OSO_Nazwisko',`SET_Value3` AS 'OSO_Adres',`SET_Value4` AS 'OSO_NrUprawnien',`SET_Value5` AS 'OSO_Stanowisko',CAST(`SET_Value6` AS BLOB)AS 'OSO_Podpis',`ZASOBY`.`ZASk_1_ID` AS 'OSO_Uprawnienia' FROM `SettingShortTable` LEFT JOIN  `ZASOBY` ON (`ZASOBY`.`ZAS_Name`='OSOk_1_ID.SETk_1_ID'||`SettingShortTable`.`SETk_1_ID`) AND (`ZASOBY`.`ZAS_Key`='" + ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca.ToString() + "') WHERE `SET_Key`='INSTALATORZY'";
            if (!owner.Execute(Command, table))
            {
                table = null;
            }
            Command.Dispose();
            Command = null;
            return table;
        }

        internal bool InstalatorzyDelete(long OSOk_1_ID)
        {
            // The linked certificate in Zasoby is removed before the row itself, using the row id
            // as the link.
            owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, OSOk_1_ID, null);
            SQLiteCommand Command = null;
            Command = new SQLiteCommand();
            Command.CommandText = "DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`=" + OSOk_1_ID.ToString();
            bool ret = owner.WykonajPolecenie(Command, null);
            // The modified flag is set even if the delete failed.
            owner.isModified = true;
            return ret;
        }

        /// <summary>
        /// Inserts an INSTALATORZY row mapping the first name, surname, address, permission number,
        /// position and signature to SET_Value1–6. The trailing SELECT last_insert_rowid() returns
        /// the new id in retObj, and that id links the optional scan stored through Zasoby.
        /// </summary>
        internal bool InstalatorzyAdd(string imie, string nazwisko, string Adres, string uprawnienia, string stanowisko, byte[] podpis, byte[] skanUprawnien, string undoLabel)
        {
            SQLiteCommand Command = null;
            Command = new SQLiteCommand();
            Command.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`,`SET_Value6`) VALUES ('INSTALATORZY',@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5,@SET_Value6);SELECT last_insert_rowid();";
            Command.Parameters.Add("@SET_Value1", DbType.String); Command.Parameters["@SET_Value1"].Value = imie;
            Command.Parameters.Add("@SET_Value2", DbType.String); Command.Parameters["@SET_Value2"].Value = nazwisko;
            Command.Parameters.Add("@SET_Value3", DbType.String); Command.Parameters["@SET_Value3"].Value = Adres;
            Command.Parameters.Add("@SET_Value4", DbType.String); Command.Parameters["@SET_Value4"].Value = uprawnienia;
            Command.Parameters.Add("@SET_Value5", DbType.String); Command.Parameters["@SET_Value5"].Value = stanowisko;
            // A null signature is bound as a nullable parameter with a null value instead of a
            // byte array.
            Command.Parameters.Add("@SET_Value6", DbType.Binary); if (podpis == null) { Command.Parameters["@SET_Value6"].IsNullable = true; Command.Parameters["@SET_Value6"].Value = null; } else { Command.Parameters["@SET_Value6"].Value = podpis; }

            object retObj;
            bool ret = owner.WykonajPolecenie(Command, undoLabel, out retObj);
            // The scan is stored only when an Int64 id came back and a scan was given, so a failed
            // insert never creates an orphan certificate.
            if ((retObj is Int64) && (skanUprawnien != null))
            {
                // The certificate text is the localized label, the permission number, and "dla:"
                // with the full name, on three lines joined by "\n".
                owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, skanUprawnien, (long)retObj, Program.interfaceLang.ReadString("Print", "SEPCertificat", "SEPCertificat") + "\n" + uprawnienia + "\ndla:  " + imie + " " + nazwisko, true, null);
            }
            owner.isModified = true;
            Command.Dispose();
            Command = null;
            return ret;
        }

        /// <summary>
        /// Returns one row per saved attachment string; the query has no ORDER BY, so the row order
        /// is not fixed. The result is null if execution fails.
        /// </summary>
        internal DataTable AttachmentsGet()
        {
            DataTable table = new DataTable();
            SQLiteCommand Command = null;
            Command = new SQLiteCommand();
            Command.CommandText = "SELECT `SET_Value`  FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'";
            if (!owner.Execute(Command, table))
            {
                table = null;
            }
            Command.Dispose();
            Command = null;
            return table;
        }

        /// <summary>
        /// Clears the list first and returns false if that fails. Each string then goes into its
        /// own row; the first failed insert returns false and leaves the rows already written.
        /// </summary>
        internal bool AttachmentsSave(List<string> lista)
        {
            if (AttachmentsClear())
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    SQLiteCommand Command = null;
                    Command = new SQLiteCommand();
                    Command.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES ('ProtocolClassMainSettings.Attachments',@SET_Value);";
                    Command.Parameters.Add("@SET_Value", DbType.String); Command.Parameters["@SET_Value"].Value = lista[i];
                    if (!owner.WykonajPolecenie(Command, null)) return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every attachment row and sets the modified flag whether or not the delete
        /// succeeded.
        /// </summary>
        internal bool AttachmentsClear()
        {
            SQLiteCommand Command = null;
            Command = new SQLiteCommand();
            Command.CommandText = "DELETE FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'";
            bool ret = owner.WykonajPolecenie(Command, null);
            owner.isModified = true;
            return ret;
        }


    }


}
