// Stand-in: the SQLite served here (System.Data.SQLite 2.x over the system's plain sqlite3) has no
// password/encryption support, so a password-protected file can be neither opened nor unlocked.
// This keeps the callers' call: an unprotected file is left as it is, and any other file is left
// as it is too, with an error logged.
using System.IO;
using System.Text;

namespace SQLiteUnpassword
{
    static class SQLiteUnpassword
    {
        /// <summary>
        /// Header that every unencrypted SQLite 3 file begins with.
        /// </summary>
        private const string naglowekSQLite = "SQLite format 3\0";

        /// <summary>
        /// Called on a file whose expected table was not found. Leaves the file unchanged; logs an
        /// error when it does not begin with the plain SQLite header (an encrypted or foreign
        /// file). exeDirectory is not used.
        /// </summary>
        internal static void Unpassword(string dbFile, string exeDirectory)
        {
            byte[] naglowek = new byte[naglowekSQLite.Length];
            int przeczytane;
            using (FileStream plik = File.OpenRead(dbFile))
            {
                przeczytane = plik.Read(naglowek, 0, naglowek.Length);
            }
            if (przeczytane == 0 || Encoding.ASCII.GetString(naglowek, 0, przeczytane) == naglowekSQLite)
            {
                return;
            }
            Logger.WriteError("SQLiteUnpassword: " + dbFile + " is not a plain SQLite file (password-protected?); it can't be unlocked here.", true);
        }
    }
}
