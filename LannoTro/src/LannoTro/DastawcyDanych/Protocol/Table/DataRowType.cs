namespace LannoTro.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// TAB_RowTyp codes as the statistics name them: stored rows use the codes of
    /// ProtocolTableBase.rowType, and a statistics table marks its heading rows like title rows
    /// and its value rows like data rows.
    /// </summary>
    enum DataRowType
    {
        danePomiaru = (int)ProtocolTableBase.rowType.DataRow,
        nazwaSkladnika = (int)ProtocolTableBase.rowType.TitleRow,
        statystyki = (int)ProtocolTableBase.rowType.TitleRow,
        danePomiaruStatystyki = (int)ProtocolTableBase.rowType.DataRow
    }

    /// <summary>
    /// TAB_InfoTyp of a protocol statistics row: what the count in it counts.
    /// </summary>
    enum StatisticInfoType
    {
        evaluateOK = 2,
        evaluateNOK = 3,
        danePomiaruOcenaNotSet = 4,
        danePomiaruUwagi = 5,
        danePomiaruNrObiektow = 6,
        danePomiaru1 = 7,
        danePomiaru3 = 8
    }
}
