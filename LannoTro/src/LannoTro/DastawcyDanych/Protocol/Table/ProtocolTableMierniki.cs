/*
 * Describes the protocol table of measuring instruments: type, serial number, range, precision,
 * calibration dates, number, laboratory and an attached document, plus evaluation and remarks
 * columns. The constructor sets the table type and column names, then creates the table and throws
 * if that fails; rows get no symbol.
 */
using System;
using System.Data.SQLite;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.Properties;
using System.Windows.Forms;

namespace LannoTro.DastawcyDanych.Protocol.Table
{
    class ProtocolTableMierniki : ProtocolTableBase
    {
        protected override string createString()
        {
            // The base text is left open, so the columns are appended after a comma and the
            // parenthesis is closed here.
            var result = base.createString();
            result += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,"
                + "TAB_Typ TEXT,TAB_SN TEXT,TAB_MaxValue TEXT,TAB_Precision TEXT,TAB_CalibrationDate DATE,TAB_NextCalibrationDate DATE,TAB_CalibrationNumber TEXT,TAB_CalibrationLabolatory TEXT,TAB_CalibrationDocument BLOB,"
                + "" + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            result += ")";
            return result;
        }
        public ProtocolTableMierniki(long TREk_1_ID) :
            base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableMierniki;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableMierniki);
            if (!this.TRECreateTable())
            {
                throw new Exception("ZalacznikE: Table not exist and can't create.");
            }
        }


        protected override string GetLastSybol()
        {
            return null;
        }

        protected override string GetSybolForElement(int rowIndex)
        {
            return null;
        }


    }
}
