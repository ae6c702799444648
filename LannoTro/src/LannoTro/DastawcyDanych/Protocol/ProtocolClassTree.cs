using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// The object tree of a protocol, kept in its table Tree. Tested objects have positive ids,
    /// and a root object has parent 0. The protocol-level nodes (the definition and the
    /// attachments) have negative ids and parent -1. Their TreeObject carries TREk_1_ID -1 and
    /// their name as the key ("DEFINITION", "Inspection", ...), because their panels and the
    /// printout address them as the protocol (-1) and tell them apart by name.
    /// </summary>
    class ProtocolClassTree
    {
        internal class TreeObject
        {
            internal int TREk_1_ID;
            internal string name;
            internal string description;
            internal string nextDataTest;
        }

        internal delegate void TreeChangeCurrentEventHandler(TreeObject currentObject);
        /// <summary>
        /// Raised when a node is selected through CurrentTREk_1_ID; null when the key matches no
        /// node.
        /// </summary>
        internal event TreeChangeCurrentEventHandler ChangeCurrentTREk_1_ID;

        classProtokol owner;
        /// <summary>
        /// Parent id of the protocol-level nodes.
        /// </summary>
        const long ParentWezlowProtokolu = -1;

        /// <summary>
        /// The attachment nodes of the default structure, in the order they are shown. These are
        /// the attachments that MainFormClass opens a panel for.
        /// </summary>
        static readonly ZalcznikiType[] domyslneZalaczniki = new ZalcznikiType[]
        {
            ZalcznikiType.Inspection,
            ZalcznikiType.BasicData,
            ZalcznikiType.TablePlan,
            ZalcznikiType.Mierniki,
            ZalcznikiType.Zakonczenie,
        };

        internal ProtocolClassTree(classProtokol _owner, bool createDefaultTreeStructure)
        {
            owner = _owner;
            // AUTOINCREMENT keeps the id of a removed object from being given to a new one, so
            // data stored under that id elsewhere never moves to another object.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS `Tree` (`TREk_1_ID` INTEGER PRIMARY KEY AUTOINCREMENT, `TRE_ParentID` INTEGER, `TRE_Name` TEXT, `TRE_Description` TEXT, `TRE_NextDataTest` TEXT, `TRE_Order` INTEGER);";
            if (!owner.CreateTable(cmd, "PROGRAM"))
            {
                throw new Exception("ProtocolClassTree: Error in create table Tree");
            }
            cmd.Dispose();

            if (createDefaultTreeStructure)
            {
                if (!DodajWezelProtokolu(-1, TableAndElements.DEFINITION.ToString(), 0))
                {
                    throw new Exception("ProtocolClassTree: Error in create node " + TableAndElements.DEFINITION.ToString());
                }
                for (int i = 0; i < domyslneZalaczniki.Length; i++)
                {
                    if (!DodajWezelZalacznika(domyslneZalaczniki[i]))
                    {
                        throw new Exception("ProtocolClassTree: Error in create node " + domyslneZalaczniki[i].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a protocol-level node unless a node with this id is already there. False when
        /// the insert fails.
        /// </summary>
        private bool DodajWezelProtokolu(long id, string name, int order)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "INSERT OR IGNORE INTO `Tree` (`TREk_1_ID`,`TRE_ParentID`,`TRE_Name`,`TRE_Description`,`TRE_NextDataTest`,`TRE_Order`) VALUES (@TREk_1_ID,@TRE_ParentID,@TRE_Name,'','',@TRE_Order)";
            cmd.Parameters.Add("@TREk_1_ID", DbType.Int64).Value = id;
            cmd.Parameters.Add("@TRE_ParentID", DbType.Int64).Value = ParentWezlowProtokolu;
            cmd.Parameters.Add("@TRE_Name", DbType.String).Value = name;
            cmd.Parameters.Add("@TRE_Order", DbType.Int64).Value = order;
            bool ret = owner.ExecuteNonQuery(cmd);
            cmd.Dispose();
            return ret;
        }

        /// <summary>
        /// Id of the node of an attachment: -1 - its type, so each attachment has one node.
        /// </summary>
        private static long IdWezlaZalacznika(ZalcznikiType typ)
        {
            return -1 - (int)typ;
        }

        /// <summary>
        /// Inserts the node of an attachment at its place in the default order.
        /// </summary>
        private bool DodajWezelZalacznika(ZalcznikiType typ)
        {
            return DodajWezelProtokolu(IdWezlaZalacznika(typ), typ.ToString(), Array.IndexOf(domyslneZalaczniki, typ) + 1);
        }

        /// <summary>
        /// The attachments that have no node in the tree, in the default order: the ones that can
        /// be added.
        /// </summary>
        internal List<ZalcznikiType> GetAttachmentsToAdd()
        {
            DataTable drzewo = WczytajDrzewo();
            List<ZalcznikiType> ret = new List<ZalcznikiType>();
            foreach (ZalcznikiType typ in domyslneZalaczniki)
            {
                if (drzewo.Select("TREk_1_ID = " + IdWezlaZalacznika(typ).ToString()).Length == 0)
                {
                    ret.Add(typ);
                }
            }
            return ret;
        }

        /// <summary>
        /// Adds the node of an attachment with one undo point; its panel starts empty.
        /// </summary>
        internal bool AddAttachment(ZalcznikiType typ)
        {
            owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "AddAttachment", "AddAttachment").Replace("%1%", Program.interfaceLang.ReadString("ProtocolClassTree", typ.ToString(), typ.ToString())));
            if (!DodajWezelZalacznika(typ))
            {
                owner.UNDORollbackLast();
                return false;
            }
            owner.isModified = true;
            return true;
        }

        /// <summary>
        /// Removes the node of an attachment together with its data (its fields, its table rows
        /// and its own signatures), all stored under the protocol's id -1, as one undo point.
        /// False when a delete fails (the undo point is then rolled back).
        /// </summary>
        internal bool RemoveAttachment(ZalcznikiType typ)
        {
            owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "RemoveAttachment", "RemoveAttachment").Replace("%1%", Program.interfaceLang.ReadString("ProtocolClassTree", typ.ToString(), typ.ToString())));
            owner.isModified = true;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=@TREk_1_ID";
            cmd.Parameters.Add("@TREk_1_ID", DbType.Int64).Value = IdWezlaZalacznika(typ);
            bool ok = owner.ExecuteNonQuery(cmd);
            TableAndElements tabela = ProtocolZalaczniki.ConvertToTableAndObjecElements(typ);
            if ((typ == ZalcznikiType.TablePlan || typ == ZalcznikiType.Mierniki) && owner.TableAndProtocolElements.TableExists(tabela))
            {
                cmd.CommandText = "DELETE FROM `" + tabela.ToString() + "` WHERE `TAB_TreID`=@TREk_1_ID";
                cmd.Parameters["@TREk_1_ID"].Value = -1;
                ok = ok && owner.ExecuteNonQuery(cmd);
            }
            cmd.Dispose();
            ok = ok && owner.Zalaczniki.DeleteAttachment(typ, -1);
            if (!ok)
            {
                owner.UNDORollbackLast();
                return false;
            }
            owner.mainInformationData.SignatureDelete(-1, typ.ToString());
            return true;
        }

        /// <summary>
        /// Selects a node by its key: an object id as text, or the name of a protocol-level node
        /// ("DEFINITION", "Inspection", ...). ChangeCurrentTREk_1_ID is raised with that node, or
        /// with null when no node has this key.
        /// </summary>
        internal string CurrentTREk_1_ID
        {
            set
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT * FROM `Tree` WHERE ";
                long id;
                if (long.TryParse(value, out id))
                {
                    cmd.CommandText += "`TREk_1_ID`=@TREk_1_ID";
                    cmd.Parameters.Add("@TREk_1_ID", DbType.Int64).Value = id;
                }
                else
                {
                    cmd.CommandText += "`TRE_ParentID`=@TRE_ParentID AND `TRE_Name`=@TRE_Name";
                    cmd.Parameters.Add("@TRE_ParentID", DbType.Int64).Value = ParentWezlowProtokolu;
                    cmd.Parameters.Add("@TRE_Name", DbType.String).Value = value;
                }
                DataTable tabela = new DataTable();
                TreeObject wybrany = null;
                if (owner.Execute(cmd, tabela) && tabela.Rows.Count > 0)
                {
                    wybrany = UtworzObiekt(tabela.Rows[0]);
                }
                if (ChangeCurrentTREk_1_ID != null)
                {
                    ChangeCurrentTREk_1_ID(wybrany);
                }
            }
        }

        /// <summary>
        /// No change of the Tree table is known for the step from version 1; the constructor has
        /// already created the table if the file had none.
        /// </summary>
        internal bool UpdateStructure(int fromVersion)
        {
            return true;
        }

        /// <summary>
        /// The nodes under parentID in their order, each with its whole subtree in Nodes. 0 gives
        /// the root tested objects, -1 the protocol-level nodes (which have no children). Name is
        /// the key CurrentTREk_1_ID takes: the id for an object, the name for a protocol-level
        /// node. Text is the label, and Tag the TreeObject.
        /// </summary>
        internal TreeNode[] GetNodsChildFor(int parentID)
        {
            return UtworzWezly(WczytajDrzewo(), parentID);
        }

        private TreeNode[] UtworzWezly(DataTable drzewo, long parentID)
        {
            List<TreeNode> ret = new List<TreeNode>();
            foreach (DataRow wiersz in drzewo.Select("TRE_ParentID = " + parentID.ToString(), "TRE_Order, TREk_1_ID"))
            {
                TreeObject obiekt = UtworzObiekt(wiersz);
                TreeNode wezel = new TreeNode();
                wezel.Tag = obiekt;
                long id = (long)wiersz["TREk_1_ID"];
                if (id > 0)
                {
                    wezel.Name = id.ToString();
                    wezel.Text = obiekt.name;
                    wezel.Nodes.AddRange(UtworzWezly(drzewo, id));
                }
                else
                {
                    wezel.Name = obiekt.name;
                    wezel.Text = Program.interfaceLang.ReadString("ProtocolClassTree", obiekt.name, obiekt.name);
                }
                ret.Add(wezel);
            }
            return ret.ToArray();
        }

        private TreeObject UtworzObiekt(DataRow wiersz)
        {
            TreeObject obiekt = new TreeObject();
            long id = (long)wiersz["TREk_1_ID"];
            obiekt.TREk_1_ID = id > 0 ? (int)id : -1;
            obiekt.name = wiersz["TRE_Name"].ToString();
            obiekt.description = wiersz["TRE_Description"].ToString();
            obiekt.nextDataTest = wiersz["TRE_NextDataTest"].ToString();
            return obiekt;
        }

        /// <summary>
        /// All rows of the tree; an empty table when the read fails.
        /// </summary>
        private DataTable WczytajDrzewo()
        {
            DataTable tabela = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `TREk_1_ID`,`TRE_ParentID`,`TRE_Name`,`TRE_Description`,`TRE_NextDataTest`,`TRE_Order` FROM `Tree`";
            if (!owner.Execute(cmd, tabela))
            {
                tabela = new DataTable();
            }
            return tabela;
        }

        /// <summary>
        /// Number of tested objects in the tree.
        /// </summary>
        internal int GetElementsCount()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM `Tree` WHERE `TREk_1_ID` > 0";
            object odp = owner.ExecuteScalar(cmd);
            cmd.Dispose();
            if (odp is long) return (int)(long)odp;
            return 0;
        }

        /// <summary>
        /// True when any tested object has its own next test date.
        /// </summary>
        internal bool AnyElementsHasIndywidualDataNextTest()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM `Tree` WHERE `TREk_1_ID` > 0 AND `TRE_NextDataTest` IS NOT NULL AND `TRE_NextDataTest` <> ''";
            object odp = owner.ExecuteScalar(cmd);
            cmd.Dispose();
            return odp is long && (long)odp > 0;
        }

        /// <summary>
        /// Names of the object and its ancestors from the root down, joined by '\' as the
        /// printout joins them, for example "Hall\Room 2". Empty for an unknown id.
        /// </summary>
        internal string GetFullStringPathTo(long TREk_1_ID)
        {
            DataTable drzewo = WczytajDrzewo();
            Dictionary<long, DataRow> wiersze = new Dictionary<long, DataRow>();
            foreach (DataRow wiersz in drzewo.Rows)
            {
                wiersze[(long)wiersz["TREk_1_ID"]] = wiersz;
            }
            string ret = "";
            long id = TREk_1_ID;
            while (id > 0 && wiersze.ContainsKey(id))
            {
                ret = wiersze[id]["TRE_Name"].ToString() + (ret.Length > 0 ? "\\" + ret : "");
                id = (long)wiersze[id]["TRE_ParentID"];
            }
            return ret;
        }

        /// <summary>
        /// Adds a tested object as the last child of parentID (0 for the root) with one undo
        /// point. Returns its id, or -1 when it could not be added.
        /// </summary>
        internal long AddObject(long parentID, string name)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "INSERT INTO `Tree` (`TRE_ParentID`,`TRE_Name`,`TRE_Description`,`TRE_NextDataTest`,`TRE_Order`) VALUES (@TRE_ParentID,@TRE_Name,'','',(SELECT IFNULL(MAX(`TRE_Order`),0)+1 FROM `Tree` WHERE `TRE_ParentID`=@TRE_ParentID)); SELECT last_insert_rowid();";
            cmd.Parameters.Add("@TRE_ParentID", DbType.Int64).Value = parentID;
            cmd.Parameters.Add("@TRE_Name", DbType.String).Value = name;
            object odp;
            long ret = -1;
            if (owner.WykonajPolecenie(cmd, Program.interfaceLang.ReadString("Undo", "AddTreeObject", "AddTreeObject").Replace("%1%", name), out odp) && odp is long)
            {
                ret = (long)odp;
                owner.isModified = true;
            }
            cmd.Dispose();
            return ret;
        }

        /// <summary>
        /// Renames a tested object with one undo point. False when no object has this id.
        /// </summary>
        internal bool RenameObject(long TREk_1_ID, string name)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "UPDATE `Tree` SET `TRE_Name`=@TRE_Name WHERE `TREk_1_ID`=@TREk_1_ID AND `TREk_1_ID` > 0; SELECT changes();";
            cmd.Parameters.Add("@TREk_1_ID", DbType.Int64).Value = TREk_1_ID;
            cmd.Parameters.Add("@TRE_Name", DbType.String).Value = name;
            object odp;
            bool ret = false;
            if (owner.WykonajPolecenie(cmd, Program.interfaceLang.ReadString("Undo", "RenameTreeObject", "RenameTreeObject").Replace("%1%", name), out odp) && odp is long && (long)odp > 0)
            {
                ret = true;
                owner.isModified = true;
            }
            cmd.Dispose();
            return ret;
        }

        /// <summary>
        /// Removes a tested object with all objects under it, and their rows in the protocol's
        /// tables, as one undo point. False when no object has this id or a delete fails (the
        /// undo point is then rolled back).
        /// </summary>
        internal bool RemoveObject(long TREk_1_ID)
        {
            DataTable drzewo = WczytajDrzewo();
            DataRow[] usuwany = drzewo.Select("TREk_1_ID = " + TREk_1_ID.ToString() + " AND TREk_1_ID > 0");
            if (usuwany.Length == 0) return false;

            // The ids of the subtree, collected level by level.
            List<long> doUsuniecia = new List<long>();
            doUsuniecia.Add(TREk_1_ID);
            for (int i = 0; i < doUsuniecia.Count; i++)
            {
                foreach (DataRow dziecko in drzewo.Select("TRE_ParentID = " + doUsuniecia[i].ToString()))
                {
                    doUsuniecia.Add((long)dziecko["TREk_1_ID"]);
                }
            }

            string label = Program.interfaceLang.ReadString("Undo", "RemoveTreeObject", "RemoveTreeObject").Replace("%1%", usuwany[0]["TRE_Name"].ToString());
            owner.UNDOSetNewPoint(label);
            owner.isModified = true;
            List<TableAndElements> tabele = new List<TableAndElements>();
            foreach (TableAndElements tabela in Enum.GetValues(typeof(TableAndElements)))
            {
                if (owner.TableAndProtocolElements.TableExists(tabela)) tabele.Add(tabela);
            }
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Parameters.Add("@TREk_1_ID", DbType.Int64);
            foreach (long id in doUsuniecia)
            {
                cmd.Parameters["@TREk_1_ID"].Value = id;
                cmd.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=@TREk_1_ID";
                bool ok = owner.ExecuteNonQuery(cmd);
                foreach (TableAndElements tabela in tabele)
                {
                    cmd.CommandText = "DELETE FROM `" + tabela.ToString() + "` WHERE `TAB_TreID`=@TREk_1_ID";
                    ok = ok && owner.ExecuteNonQuery(cmd);
                }
                if (!ok)
                {
                    owner.UNDORollbackLast();
                    cmd.Dispose();
                    return false;
                }
            }
            cmd.Dispose();
            return true;
        }
    }
}
