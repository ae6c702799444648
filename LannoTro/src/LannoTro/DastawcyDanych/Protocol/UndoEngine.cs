using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// Undo points of a protocol, kept as SQLite savepoints on the protocol's own connection. Each
    /// point is a savepoint nested in the one before it, so the first point opens a transaction
    /// that stays open until CommitAll, Close, or an undo back to that first point.
    /// </summary>
    class UndoEngine
    {
        internal delegate void ChangeUndoListDelegate(int itemsCount);
        /// <summary>
        /// Raised with the number of undo points after points were added or dropped.
        /// </summary>
        internal event ChangeUndoListDelegate ChangeUndoList;

        /// <summary>
        /// One undo point: the savepoint name in the database and the label the user sees.
        /// </summary>
        private class PunktUndo
        {
            internal string savepoint;
            internal string label;
        }

        private SQLiteConnection connection;
        /// <summary>
        /// Undo points from the oldest to the newest.
        /// </summary>
        private List<PunktUndo> punkty = new List<PunktUndo>();
        /// <summary>
        /// Numbers the savepoint names, so every point gets a name of its own.
        /// </summary>
        private long licznikPunktow = 0;

        internal UndoEngine(SQLiteConnection _connection)
        {
            connection = _connection;
        }

        private void Wykonaj(string polecenie)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(polecenie, connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private void ZglosZmiane()
        {
            if (ChangeUndoList != null) ChangeUndoList(punkty.Count);
        }

        /// <summary>
        /// Without an open transaction no savepoint exists any more, so the list is emptied.
        /// </summary>
        private void UsunPunktyBezTransakcji()
        {
            if (punkty.Count > 0 && connection.AutoCommit)
            {
                punkty.Clear();
                ZglosZmiane();
            }
        }

        /// <summary>
        /// Sets a savepoint that the changes made from now on can be rolled back to. The label is
        /// the text shown in the undo list.
        /// </summary>
        internal void CreateNewUndoPoint(string label)
        {
            try
            {
                licznikPunktow++;
                PunktUndo punkt = new PunktUndo() { savepoint = "UNDO" + licznikPunktow.ToString(), label = label };
                Wykonaj("SAVEPOINT " + punkt.savepoint + ";");
                punkty.Add(punkt);
                ZglosZmiane();
            }
            catch (Exception ee) { Logger.WriteError("UndoEngine.CreateNewUndoPoint(" + label + "): " + ee.Message, true); }
        }

        /// <summary>
        /// True when the newest undo point has this label.
        /// </summary>
        internal bool CompareLastUndoText(string label)
        {
            return punkty.Count > 0 && punkty[punkty.Count - 1].label == label;
        }

        /// <summary>
        /// Labels of the undo points, the newest first. The index of a label is the key that Undo
        /// takes.
        /// </summary>
        internal List<string> GetUndoList()
        {
            List<string> ret = new List<string>();
            for (int i = punkty.Count - 1; i >= 0; i--)
                ret.Add(punkty[i].label);
            return ret;
        }

        /// <summary>
        /// Rolls the database back to the point with this index in GetUndoList (0 is the newest),
        /// so that point and every newer one are undone and dropped from the list.
        /// </summary>
        internal bool Undo(int key)
        {
            bool ret = false;
            try
            {
                int indeks = punkty.Count - 1 - key;
                string savepoint = punkty[indeks].savepoint;
                // ROLLBACK TO keeps the savepoint itself, so it is released afterwards. Releasing
                // the first point ends the transaction it opened.
                Wykonaj("ROLLBACK TO SAVEPOINT " + savepoint + ";");
                Wykonaj("RELEASE SAVEPOINT " + savepoint + ";");
                punkty.RemoveRange(indeks, punkty.Count - indeks);
                ZglosZmiane();
                ret = true;
            }
            catch (Exception ee) { Logger.WriteError("UndoEngine.Undo(" + key.ToString() + "): " + ee.Message, true); }
            return ret;
        }

        /// <summary>
        /// Undoes the newest undo point. False when there is none.
        /// </summary>
        internal bool UndoLast()
        {
            if (punkty.Count == 0) return false;
            return Undo(0);
        }

        /// <summary>
        /// Keeps all changes and drops every undo point. No transaction stays open afterwards, also
        /// none begun outside the engine, so VACUUM or a new BEGIN TRANSACTION can follow.
        /// </summary>
        internal bool CommitAll()
        {
            bool ret = true;
            try
            {
                if (punkty.Count > 0) Wykonaj("RELEASE SAVEPOINT " + punkty[0].savepoint + ";");
                if (!connection.AutoCommit) Wykonaj("COMMIT;");
            }
            catch (Exception ee) { Logger.WriteError("UndoEngine.CommitAll: " + ee.Message, true); ret = false; }
            UsunPunktyBezTransakcji();
            return ret;
        }

        /// <summary>
        /// Ends the work on the connection: the changes are kept (commit) or rolled back, and the
        /// undo list is emptied.
        /// </summary>
        internal void Close(bool commit)
        {
            if (commit)
            {
                CommitAll();
                return;
            }
            try
            {
                if (!connection.AutoCommit) Wykonaj("ROLLBACK;");
            }
            catch (Exception ee) { Logger.WriteError("UndoEngine.Close: " + ee.Message, true); }
            UsunPunktyBezTransakcji();
        }
    }
}
