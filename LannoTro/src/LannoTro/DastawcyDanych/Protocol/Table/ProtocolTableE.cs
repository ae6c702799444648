/*
 * Creates and describes a protocol table whose rows hold a title, a description, a rating and
 * remarks, added as TEXT columns after the columns the base class defines. The constructor fixes
 * the protocol type and the column-name set, then requires TRECreateTable to succeed or throws.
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
    class ProtocolTableE : ProtocolTableBase
    {
        #region Private
        /// <summary>
        /// Appends this table's columns to the base statement and closes it with ')', so the base
        /// text is expected to end with its column list still open.
        /// </summary>
        protected override string createString()
        {
            string s;
            s = base.createString();

            s = s + "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_Description TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            s = s + ")";

            return s;
        }
        #endregion Private

        #region Public
        #region ctor
        public ProtocolTableE(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.ZalacznikE;

            // createString reads the title, rating and remarks names from SpecyficzneKolumny, so
            // the column set is assigned before TRECreateTable runs.
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
            if (!TRECreateTable())
            {
                throw new Exception("ZalacznikE: Table not exist and can't create.");
            }
        }
        #endregion ctor

        #region override
        /// <summary>
        /// Both symbol hooks return null here, for the last symbol and for any row index.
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
