using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// Resources stored as blobs in the protocol's ZASOBY table: certificate scans of the
    /// installers and measurement-theory RTFs that replace the program's default ones. A row is
    /// found by its kind (ZAS_Key) and name (ZAS_Name); ZAS_TreID is the tree node it belongs to
    /// (-1 for the whole protocol) and ZAS_Zalacznik marks a row printed as an attachment with its
    /// label.
    /// </summary>
    class ProtocolZasoby
    {
        classProtokol owner;

        internal enum typSwiadectwa { uprawnieniaPomiarowca }

        /// <summary>
        /// Columns of ZASOBY with their types, the key column first.
        /// </summary>
        private static readonly string[,] kolumny =
        {
            { "ZASk_1_ID", "INTEGER PRIMARY KEY" },
            { "ZAS_Key", "TEXT" },
            { "ZAS_Name", "TEXT" },
            { "ZAS_TreID", "INTEGER" },
            { "ZAS_Label", "TEXT" },
            { "ZAS_Zalacznik", "INTEGER" },
            { "ZAS_Data", "BLOB" },
        };
        /// <summary>
        /// ZAS_Key of a measurement theory; its ZAS_Name is the table kind.
        /// </summary>
        private const string KeyTeoriaPomiarowa = "TeoriaPomiarowa";
        /// <summary>
        /// ZAS_Name of a certificate is this text followed by the owner's id, as InstalatorzyGet
        /// joins it.
        /// </summary>
        private const string NameSwiadectwa = "OSOk_1_ID.SETk_1_ID";

        internal ProtocolZasoby(classProtokol _owner)
        {
            owner = _owner;
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "CREATE TABLE IF NOT EXISTS `ZASOBY` (";
            for (int i = 0; i < kolumny.GetLength(0); i++)
                Command.CommandText += (i > 0 ? ", " : "") + "`" + kolumny[i, 0] + "` " + kolumny[i, 1];
            Command.CommandText += ");";
            if (!owner.CreateTable(Command, "PROGRAM"))
            {
                throw new Exception("ProtocolZasoby: Error in create table ZASOBY");
            }
            Command.Dispose();
        }

        /// <summary>
        /// Brings the ZASOBY table of an older file to the current structure by adding the columns
        /// it lacks.
        /// </summary>
        internal bool Update(int fromVersion)
        {
            DataTable istniejace = new DataTable();
            if (!owner.Execute(new SQLiteCommand("PRAGMA table_info(`ZASOBY`);"), istniejace)) return false;
            for (int i = 1; i < kolumny.GetLength(0); i++)
            {
                if (istniejace.Select("name='" + kolumny[i, 0] + "'").Length == 0)
                {
                    SQLiteCommand Command = new SQLiteCommand("ALTER TABLE `ZASOBY` ADD COLUMN `" + kolumny[i, 0] + "` " + kolumny[i, 1] + ";");
                    if (!owner.ExecuteNonQuery(Command)) return false;
                    Command.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Stores the scan of a certificate of the given kind for the owner (an installer's row
        /// id). The label is the caption printed with the scan; flag set means the scan is printed
        /// as an attachment of the protocol.
        /// </summary>
        internal void SwiadectwoAdd(typSwiadectwa typ, byte[] scan, long ownerID, string label, bool flag, string undoLabel)
        {
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_TreID`,`ZAS_Label`,`ZAS_Zalacznik`,`ZAS_Data`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_TreID,@ZAS_Label,@ZAS_Zalacznik,@ZAS_Data);";
            Command.Parameters.Add("@ZAS_Key", DbType.String).Value = typ.ToString();
            Command.Parameters.Add("@ZAS_Name", DbType.String).Value = NameSwiadectwa + ownerID.ToString();
            Command.Parameters.Add("@ZAS_TreID", DbType.Int64).Value = -1;
            Command.Parameters.Add("@ZAS_Label", DbType.String).Value = label;
            Command.Parameters.Add("@ZAS_Zalacznik", DbType.Int64).Value = flag ? 1 : 0;
            Command.Parameters.Add("@ZAS_Data", DbType.Binary).Value = scan;
            owner.WykonajPolecenie(Command, undoLabel);
            Command.Dispose();
        }

        /// <summary>
        /// Deletes the certificate scans of the given kind stored for the owner.
        /// </summary>
        internal void SwiadectwoDelete(typSwiadectwa typ, long ownerID, string undoLabel)
        {
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name;";
            Command.Parameters.Add("@ZAS_Key", DbType.String).Value = typ.ToString();
            Command.Parameters.Add("@ZAS_Name", DbType.String).Value = NameSwiadectwa + ownerID.ToString();
            owner.WykonajPolecenie(Command, undoLabel);
            Command.Dispose();
        }

        /// <summary>
        /// The measurement-theory RTF stored in this protocol for the table kind, or null.
        /// </summary>
        private byte[] TeoriaPomiarowaZProtokolu(TableAndElements table)
        {
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "SELECT `ZAS_Data` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name LIMIT 1;";
            Command.Parameters.Add("@ZAS_Key", DbType.String).Value = KeyTeoriaPomiarowa;
            Command.Parameters.Add("@ZAS_Name", DbType.String).Value = table.ToString();
            object ret = owner.ExecuteScalar(Command);
            Command.Dispose();
            return ret as byte[];
        }

        /// <summary>
        /// True when there is a measurement theory for the table kind, in this protocol or among
        /// the program's defaults.
        /// </summary>
        internal bool HasTeoriaPomiarowaFor(TableAndElements table)
        {
            if (TeoriaPomiarowaZProtokolu(table) != null) return true;
            return lannoTro.resource.Zasoby.LoadElementList("LannoTro.resource.Other.TeoriaPomiarowa." + table.ToString() + ".rtf").Length > 0;
        }

        /// <summary>
        /// Writes the measurement theory of the table kind as "&lt;table&gt;.rtf" into the folder of
        /// path (the temp folder when path is null) and returns the file's path, or null when
        /// there is none or it cannot be written. The protocol's own text goes before the
        /// program's default.
        /// </summary>
        internal string TeoriaPomiarowaExtract(TableAndElements table, string path)
        {
            if (path == null) path = Path.Combine(Path.GetTempPath(), table.ToString() + ".rtf");
            byte[] rtf = TeoriaPomiarowaZProtokolu(table);
            if (rtf == null) return lannoTro.resource.Zasoby.GetTeoriaPomiarowa(path, table.ToString());
            try
            {
                string plik = Path.Combine(Path.GetDirectoryName(path), table.ToString() + ".rtf");
                File.WriteAllBytes(plik, rtf);
                return plik;
            }
            catch (Exception ee)
            {
                Logger.WriteError("ProtocolZasoby.TeoriaPomiarowaExtract(" + table.ToString() + "): " + ee.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Number of resources of the tree node that are printed as attachments.
        /// </summary>
        internal int ZalacznikiCount(long TREk_1_ID)
        {
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "SELECT COUNT(*) FROM `ZASOBY` WHERE `ZAS_TreID`=@ZAS_TreID AND `ZAS_Zalacznik`=1;";
            Command.Parameters.Add("@ZAS_TreID", DbType.Int64).Value = TREk_1_ID;
            object ret = owner.ExecuteScalar(Command);
            Command.Dispose();
            if (ret is Int64) return (int)(Int64)ret;
            return 0;
        }

        /// <summary>
        /// The resources of the tree node printed as attachments, as label and image, in the
        /// order they were added; rows whose data is not an image are left out.
        /// </summary>
        internal List<KeyValuePair<string, Image>> ZalacznikiGet(long TREk_1_ID)
        {
            List<KeyValuePair<string, Image>> ret = new List<KeyValuePair<string, Image>>();
            SQLiteCommand Command = new SQLiteCommand();
            Command.CommandText = "SELECT `ZAS_Label`,`ZAS_Data` FROM `ZASOBY` WHERE `ZAS_TreID`=@ZAS_TreID AND `ZAS_Zalacznik`=1 ORDER BY `ZASk_1_ID`;";
            Command.Parameters.Add("@ZAS_TreID", DbType.Int64).Value = TREk_1_ID;
            DataTable wiersze = new DataTable();
            owner.Execute(Command, wiersze);
            Command.Dispose();
            foreach (DataRow wiersz in wiersze.Rows)
            {
                if (!(wiersz["ZAS_Data"] is byte[])) continue;
                try
                {
                    ret.Add(new KeyValuePair<string, Image>(wiersz["ZAS_Label"].ToString(), Image.FromStream(new MemoryStream((byte[])wiersz["ZAS_Data"]))));
                }
                catch (ArgumentException)
                {
                }
            }
            return ret;
        }
    }
}
