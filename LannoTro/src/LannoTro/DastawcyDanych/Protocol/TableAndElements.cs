namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// Tables and other elements of a protocol. The member names are stored in protocol files
    /// (table names, Settings keys, MIE_ProtocolTyp, SIG_Source), so they must not be renamed.
    /// </summary>
    enum TableAndElements
    {
        NoTableTyp, DEFINITION, TableR01, TableR03, TableR04A_STD15, TableR04A_STD20, TableR05, TableR07, TableR08, TableR12,
        TableMierniki, TablePlan, ZalacznikA, ZalacznikB, ZalacznikC, ZalacznikE
    }
}
