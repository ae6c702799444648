/*
 * Keeps a table of device and measurement columns that can be filled from a picked device. Its
 * device group holds only TAB_FuseName and TAB_FuseIn. InsertFuseIntoField writes a device's name
 * and In into an edit and applies it to the row, and GetFuseFromGroup reads those two stored
 * columns back into a Fuse.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;	//=>DataTable
using System.Threading;	//=>Task
using System.Diagnostics;	//=>Stopwatch
// ReadString -> Program.interfaceLang.ReadString
// ReadString -> UWI.GetInterfaceText.ReadString StringInsert MessageBox
// Program.userProgramSetting-> Program.bazaDanych.userProgramSetting
// Program.userProgramSetting-> Program.bazaDanych.userProgramSetting
using LannoTro.DastawcyDanych.BazaDanych;//=>CustomComboboxItem

namespace LannoTro.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR12 : ProtocolTableBase
    {
        #region Private
        /// <summary>
        /// Appends the symbol, title, circuit, device, measurement and user columns, plus rating
        /// and remarks, to the base statement and closes it with ')'.
        /// </summary>
        protected override string createString()
        {
            string s;
            s = base.createString();

            s = s + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_Sym_Cir TEXT" +
                ",TAB_FuseName TEXT" +
                ",TAB_FuseSetup TEXT" +
                ",TAB_Typ_P TEXT" +
                ",TAB_Typ_Z TEXT" +
                ",TAB_Tx TEXT" +
                ",TAB_FuseIn TEXT" +
                ",TAB_Ia_P TEXT" +
                ",TAB_Ia_Z TEXT" +
                ",TAB_Ips TEXT" +
                ",TAB_Tpa TEXT" +
                ",TAB_Tps TEXT" +
                ",TAB_ta" +
                ",TAB_Izna" +
                ",TAB_Pn" +
                ",TAB_Iza" +
                ",TAB_Pc" +
                ",TAB_User1 TEXT" +
                ",TAB_User2 TEXT" +
                ",TAB_User3 TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            s = s + ")";

            return s;
        }
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            if (!CanCalculateEvaluate(rowIndex, dane))
            {
                return;
            }
        }
        /// <summary>
        /// The group string ends each name with ';' for the whole-name match in
        /// InsertFuseIntoField.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseIn;");
        }
        #endregion Private

        #region Public
        #region ctor
        public ProtocolTableR12(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR12;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR12: Table not exist and can't create.");
            }
        }
        #endregion ctor

        #region override
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            // The edit is built in a fresh dictionary and applied through one UpdateDataRow call,
            // whose undo label replaces %1% with name, characteristic and In. A column outside the
            // group still reaches UpdateDataRow, with an empty edit.
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // With a null argument the values go into a local dictionary, so only the return value
            // reaches the caller.
            if (dane == null) { dane = new Dictionary<string, object>(); }
            if(groupFuseField[0].Contains(columnName + ";"))
            {
                // Remove before Add replaces values already in the edit instead of throwing on a
                // duplicate key; no other device column is written.
                dane.Remove("TAB_FuseName"); dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseIn"); dane.Add("TAB_FuseIn", bezpiecznik.In);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only Name and In are restored; In stays 0 when the stored value does not parse. Any
        /// column named in the group string matches, as no ';' is appended here.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            Fuse newFuse = null;

            if (groupFuseField[0].Contains(columnName))
            {
                newFuse = new Fuse();
                newFuse.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out newFuse.In);
            }
            return newFuse;
        }
        #endregion override
        #endregion Public


    }
}
