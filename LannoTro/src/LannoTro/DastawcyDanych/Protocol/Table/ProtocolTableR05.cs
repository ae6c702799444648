/*
 * Keeps a residual-current-device table whose rows are rated from measured values and can be
 * filled from a picked device. CalculateField checks the row, then CalculateOcena merges the
 * values in the pending edit with those already stored. It rates Ia against the Ido..Idn window
 * and TAB_T against TAB_Ta, then writes the result into the rating column of the same edit
 * dictionary. InsertFuseIntoField copies a device's data into the group columns and, for RCD
 * devices, derives the TAB_FuseIdo limit. GetFuseFromGroup rebuilds a Fuse from those stored
 * columns.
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
    /// <summary>
    /// Residual-current-device table: device data, measured trip current TAB_Ia and trip time
    /// TAB_T with its limit TAB_Ta.
    /// </summary>
    class ProtocolTableR05 : ProtocolTableBase
    {
        #region Private
        /// <summary>
        /// Appends the symbol, title, device, measurement, three user, rating and remarks columns
        /// to the base statement and closes its column list with ')'.
        /// </summary>
        protected override string createString()
        {
            string s;
            s = base.createString();

            s = s + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_FuseName TEXT" +
                ",TAB_No_prot TEXT" +
                ",TAB_FuseIn TEXT" +
                ",TAB_FuseType TEXT" +
                ",TAB_FuseIdo TEXT" +
                ",TAB_FuseIdn TEXT" +
                ",TAB_FuseSetup TEXT" +
                ",TAB_T2idn_min TEXT" +
                ",TAB_Ia TEXT" +
                ",TAB_T TEXT" +
                ",TAB_Ta TEXT" +
                ",TAB_User1 TEXT" +
                ",TAB_User2 TEXT" +
                ",TAB_User3 TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            s = s + ")";

            return s;
        }
        /// <summary>
        /// Exposes the protected createString text to other code in the assembly.
        /// </summary>
        internal string getCreateString()
        {
            return createString();
        }
        /// <summary>
        /// The rating is 0, 1 (pass) or 2 (fail) and is written into dane, not into the stored row.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            byte ocenaIdo_Idn_Ia = 0;
            byte ocenaTa_T = 0;
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }

            // Recomputes only when the edit touches a column the rating depends on or the rating
            // column itself; other edits leave the rating out of dane.
            if (dane.ContainsKey("TAB_FuseIdn") ||
                dane.ContainsKey("TAB_FuseType") ||
                dane.ContainsKey("TAB_FuseIdo") ||
                dane.ContainsKey("TAB_FuseIdn") ||
                dane.ContainsKey("TAB_FuseSetup") ||
                dane.ContainsKey("TAB_Ia") ||
                dane.ContainsKey("TAB_T") ||
                dane.ContainsKey("TAB_Ta") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)
                )
            {
                object ido = null;
                object idn = null;
                object ia = null;

                // valueT is reused as the parse target for every column below; each object stays
                // null unless its value parses.
                decimal valueT = 0;
                if (dane.ContainsKey("TAB_FuseIdo"))
                {
                    // TAB_FuseIdo is stored as "<value" in the column's prefix, so the leading '<'
                    // is trimmed before parsing and the number converted to base units.
                    if (decimal.TryParse(dane["TAB_FuseIdo"].ToString().TrimStart('<'), out valueT))
                    { ido = KrookooUnit.ConvertFromTo(valueT, columnOptions["TAB_FuseIdo"].prefix, EnumPrefix.NaN); }
                }
                else
                {
                    // Values missing from the edit are read from the stored row through ValueNeed,
                    // but only for an existing row; with rowIndex -1 only the edit counts and
                    // absent values stay null.
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdo").ToString().TrimStart('<'), out valueT))
                    { ido = KrookooUnit.ConvertFromTo(valueT, columnOptions["TAB_FuseIdo"].prefix, EnumPrefix.NaN); }
                }

                if (dane.ContainsKey("TAB_FuseIdn"))
                {
                    // Idn and Ia are taken as stored, without the '<' trim or prefix conversion
                    // used for TAB_FuseIdo.
                    if (decimal.TryParse(dane["TAB_FuseIdn"].ToString(), out valueT))
                    { idn = valueT; }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdn").ToString(), out valueT))
                    { idn = valueT; }
                }

                if (dane.ContainsKey("TAB_Ia"))
                {
                    if (decimal.TryParse(dane["TAB_Ia"].ToString(), out valueT))
                    { ia = valueT; }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ia").ToString(), out valueT))
                    { ia = valueT; }
                }
                // Example: Ido 0.015, Ia 0.022, Idn 0.03 passes; Ia 0.032 fails.
                if (ia is decimal && idn is decimal && ido is decimal)
                {
                    if (((decimal)ido) <= ((decimal)ia) && ((decimal)ia) <= ((decimal)idn))
                    {
                        ocenaIdo_Idn_Ia = 1;
                    }
                    else
                    { ocenaIdo_Idn_Ia = 2; }
                }
                else
                { ocenaIdo_Idn_Ia = 0; }

                // The time check is independent of the current check; a missing or unparsable
                // TAB_Ta or TAB_T leaves it at 0.
                object ta = null;
                object t = null;
                if (dane.ContainsKey("TAB_Ta"))
                {
                    if (decimal.TryParse(dane["TAB_Ta"].ToString(), out valueT))
                    { ta = valueT; }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out valueT))
                    { ta = valueT; }
                }

                if (dane.ContainsKey("TAB_T"))
                {
                    if (decimal.TryParse(dane["TAB_T"].ToString(), out valueT))
                    { t = valueT; }
                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_T").ToString(), out valueT))
                    { t = valueT; }
                }
                // Passes when the limit TAB_Ta is at least the measured time TAB_T, e.g. TAB_Ta 0.3
                // with TAB_T 0.025; a measured time above its limit fails.
                if (ta is decimal && t is decimal)
                {
                    if (((decimal)ta) >= ((decimal)t))
                    {
                        ocenaTa_T = 1;
                    }
                    else
                    { ocenaTa_T = 2; }
                }
                else
                { ocenaTa_T = 0; }

                // A fail in either check gives 2; otherwise a pass in either gives 1, so one
                // passing check with the other not set still rates 1. For example, current 0 and
                // time 1 give 1, while current 1 and time 2 give 2.
                byte res = 0;
                if (ocenaIdo_Idn_Ia == 2 || ocenaTa_T == 2) { res = 2; } 
                else
                {
                    if (ocenaIdo_Idn_Ia == 1 || ocenaTa_T == 1) { res = 1; } 
                    else { res = 0; }
                }
                // Removing first lets Add replace a rating already in the edit, such as one typed
                // by the user, without an exception for a duplicate key.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, res.ToString());
            }
        }
        /// <summary>
        /// Group columns for one device pick, each followed by ';' as InsertFuseIntoField matches
        /// them.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIdn;TAB_FuseSetup;TAB_FuseIn;TAB_FuseIdo;");
        }
        #endregion Private

        #region Public
        #region ctor
        /// <summary>
        /// Builds an instance with only the protocol type set; unlike the other constructor it
        /// neither passes a TREk_1_ID to the base nor creates the table.
        /// </summary>
        public ProtocolTableR05()
        {
            TypProtokolu = TableAndElements.TableR05;
        }
        public ProtocolTableR05(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR05;
            // A false result from TRECreateTable throws, so an instance built here has had its
            // table created or found.
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR05: Table not exist and can't create.");
            }
        }
        #endregion ctor

        #region override
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            // The edit is built in a fresh dictionary and applied in one UpdateDataRow call, whose
            // undo label replaces %1% with name, characteristic and In. A column outside the group
            // still reaches UpdateDataRow, with an empty edit.
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // With a null argument the values go into a local dictionary, so only the return value
            // reaches the caller.
            if (dane == null) { dane = new Dictionary<string, object>(); }
            // Appending ';' makes the column match a whole entry of the group string rather than
            // the start of a longer name; for example, "TAB_FuseI" does not match "TAB_FuseIn;".
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                // Each Remove before Add replaces a value already in the edit instead of throwing
                // on the duplicate key.
                dane.Remove("TAB_FuseName"); dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType"); dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIdn"); dane.Add("TAB_FuseIdn", bezpiecznik.Idn);
                dane.Remove("TAB_FuseIn"); dane.Add("TAB_FuseIn", bezpiecznik.In);
                // The device type is stored as the long of its enum's int value, the form
                // GetFuseFromGroup parses back.
                dane.Remove("TAB_FuseSetup"); dane.Add("TAB_FuseSetup", (long)((int)bezpiecznik.Typ));
                // TAB_FuseIdo is dropped from the edit and added back only for RCD devices, so for
                // other types the edit carries no TAB_FuseIdo at all; the "-" default is never
                // stored.
                dane.Remove("TAB_FuseIdo");
                string t1_2 = "-";
                if (bezpiecznik.Typ == FuseType.RCD)
                {
                    if (bezpiecznik.Characteristic == "[A]")
                    {
                        // The [A] characteristic uses 0.35×Idn rounded to 4 places, divided by 10
                        // raised to the column's prefix value. For example, Idn 0.03 gives 0.0105,
                        // which with the same prefix as in the next example becomes "<10.5".
                        t1_2 = "<" + (decimal.ToDouble((Decimal.Round(((decimal)0.35) * bezpiecznik.Idn, 4)))  / Math.Pow(10, (int)columnOptions["TAB_FuseIdo"].prefix)).ToString();
                    }
                    else
                    {
                        // Other characteristics use 0.5×Idn rounded to 3 places; e.g. Idn 0.03
                        // with prefix m gives "<15".
                        t1_2 = "<" + (decimal.ToDouble(Decimal.Round(((decimal)0.5) * bezpiecznik.Idn, 3)) / Math.Pow(10, (int)columnOptions["TAB_FuseIdo"].prefix)).ToString();
                    }
                    dane.Add("TAB_FuseIdo", t1_2);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Any column named in the first group entry yields a Fuse read back from the row's stored
        /// device columns; other columns give null. The match here has no trailing ';'.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            Fuse newFuse = null;

            if (groupFuseField[0].Contains(columnName))
            {
                newFuse = new Fuse();
                newFuse.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                newFuse.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // A value that does not parse leaves In or Idn at 0.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out newFuse.In);
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdn").ToString(), out newFuse.Idn);
                // A TAB_FuseSetup that does not parse leaves setup at 0, which is cast to FuseType
                // like any other number.
                try
                {
                    long setup;
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out setup);
                    newFuse.Typ = (FuseType)((int)setup);
                }
                catch (Exception)
                {
                }
            }
            return newFuse;
        }
        /// <summary>
        /// Exceptions from the check or the rating are logged rather than rethrown, so the caller
        /// gets no exception and dane may lack a new rating.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR05Form.CalculateField:" + ex.Message, true);
            }
        }
        #endregion override
        #endregion Public
    }
}
