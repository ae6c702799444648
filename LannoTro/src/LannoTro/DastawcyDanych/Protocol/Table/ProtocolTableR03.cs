/*
 * Grades earth resistance rows: the protocol table gets its own text columns, and the pass/fail
 * grade is worked out from the measured value Rs and the limit Ra. The constructor sets the
 * protocol type and then creates the table, throwing if that fails. CalculateField is the entry
 * point: it checks the row through CanCalculateRow, then CalculateOcena takes Ra and Rs from the
 * edited values in dane, or else from the stored row, and writes the grade back into dane.
 */
using System;
using System.Collections.Generic;


namespace LannoTro.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Protocol table for earth resistance rows, each graded by comparing the measured value with
    /// its limit.
    /// </summary>
    class ProtocolTableR03:ProtocolTableBase
    {
        /// <summary>
        /// Appends this table's columns to the base list and then closes the CREATE statement, so
        /// the base string must be left open for the closing parenthesis.
        /// </summary>
        protected override string createString()
        {
            var result = base.createString();
            result += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,"
                + "TAB_Number TEXT,TAB_Ra TEXT,TAB_Rs TEXT,"
                + "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            result += ")";
            return result;
        }
        public ProtocolTableR03(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR03;
            // Throws when the table is missing and cannot be created, so a constructed instance
            // has its table.
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableR03: Table not exist and can't create.");
            }
        }


        /// <summary>
        /// Passes when Rs is at most Ra; e.g. Rs 8 and Ra 10 give '1', while Rs 12 gives '2'.
        /// </summary>
        void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object Ra = null, Rs = null;
            if (!CanCalculateEvaluate(rowIndex, dane))
            {
                return;
            }
            // The grade is recalculated only when Ra or Rs is being edited; otherwise any grade
            // already in dane is left as it is.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Ra"))
            {
                decimal value;
                if (dane.ContainsKey("TAB_Ra"))
                {
                    // A value in dane that is not numeric leaves Ra null and does not fall back to
                    // the stored row.
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                    {
                        Ra = value;
                    }

                }
                else
                {
                    // A value absent from dane falls back to the stored row, unless rowIndex is
                    // -1.
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value))
                    {
                        Ra = value;
                    }
                }
                if (dane.ContainsKey("TAB_Rs"))
                {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                    {
                        Rs = value;
                    }

                }
                else
                {
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                    {
                        Rs = value;
                    }
                }
                char ocen = '0';
                if (Ra is decimal && Rs is decimal)
                {


                    if ((decimal)Rs <= (decimal)Ra)
                    {
                        ocen = '1';
                    }
                    else
                    {
                        ocen = '2';
                    }
                }
                else
                {
                    // Removed first because Dictionary.Add throws on an existing key; e.g. Ra
                    // "abc" with Rs 5 resets the grade to "0".
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                    return;
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // The grade is stored as a char here, while the not-computed branch above stores
                // the string "0".
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocen);
            }
            return;
        }



        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Exceptions from either step are logged and swallowed, so the caller carries on
                // with whatever dane holds.
                if (!CanCalculateRow(rowIndex, dane))
                {
                    return;
                }
                this.CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
            }
        }
    }
}
