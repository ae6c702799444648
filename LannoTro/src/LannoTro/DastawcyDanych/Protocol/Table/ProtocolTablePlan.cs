/*
 * Creates and describes a plan table. On top of the base columns, each row stores a symbol, title,
 * type, norm, document, range, method and notice, plus a rating and remarks, all as TEXT. The
 * constructor sets the protocol type and column-name set before asking the base to create the
 * table, and throws when creation fails.
 */
using System;
using System.Windows.Forms;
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
    class ProtocolTablePlan : ProtocolTableBase
    {
        #region Private
        /// <summary>
        /// Symbol, title, rating and remarks names come from SpecyficzneKolumny, while the other
        /// names are fixed here; the closing ')' is added here because the base text leaves the
        /// column list open.
        /// </summary>
        protected override string createString()
        {
            string s;
            s = base.createString();

            s = s + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_Typ TEXT" +
                ",TAB_Norm TEXT" +
                ",TAB_Document TEXT" +
                ",TAB_Range TEXT" +
                ",TAB_Method TEXT" +
                ",TAB_Notice TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            s = s + ")";

            return s;
        }
        #endregion Private

        #region Public
        #region ctor
        public ProtocolTablePlan(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TablePlan;

            // Assigned before TRECreateTable, because createString depends on the column names
            // this set supplies.
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TablePlan);
            if (!TRECreateTable())
            {
                throw new Exception("ZalacznikTableProtocol: Table not exist and can't create.");
            }
        }
        #endregion ctor

        #region override
        /// <summary>
        /// Both symbol hooks return null, for the last symbol and for every row index.
        /// </summary>
        protected override string GetLastSybol()
        {
            return null;
        }
        protected override string GetSybolForElement(int rowIndex)
        {
            return null;
        }
        #endregion override
        #endregion Public

    }
}
