namespace LannoTro.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Names of the columns that every protocol table has (row identity, order, row type, number,
    /// row source) and of those that each table names itself (symbol, title, grade, remarks).
    /// All table kinds use the same names.
    /// </summary>
    class SpecificColumnNameClass
    {
        internal SpecificColumnNameClass(TableAndElements typ)
        {
        }

        internal string ColumnNameTABk_1_ID { get { return "TABk_1_ID"; } }
        /// <summary>
        /// The tree element (tested object) the row belongs to.
        /// </summary>
        internal string ColumnTreeID { get { return "TAB_TreID"; } }
        /// <summary>
        /// Order of the rows of one tree element.
        /// </summary>
        internal string ColumnNameTAB_Index { get { return "TAB_Index"; } }
        /// <summary>
        /// ProtocolTableBase.rowType of the row: 1 data row, 2 title row.
        /// </summary>
        internal string ColumnNameRowTyp { get { return "TAB_RowTyp"; } }
        internal string ColumnTitleText { get { return "TAB_Name"; } }
        internal string ColumnSymbol { get { return "TAB_Symbol"; } }
        internal string ColumnOcena { get { return "TAB_Ocena"; } }
        internal string ColumnUwagi { get { return "TAB_Uwagi"; } }
        /// <summary>
        /// Running number of the data rows.
        /// </summary>
        internal string ColumnNo { get { return "TAB_No"; } }
        /// <summary>
        /// Where the row's values came from, e.g. "meter:bank/cell".
        /// </summary>
        internal string ColumnRowInfo { get { return "TAB_RowInfo"; } }
    }
}
