namespace LannoTro.DastawcyDanych.Protocol
{
    /// <summary>
    /// Kinds of protocol attachments. The member names are stored in protocol files
    /// ("ZALACZNIK.&lt;type&gt;." keys and tree node names), so they must not be renamed.
    /// </summary>
    enum ZalcznikiType { Empty, Inspection, BasicData, Zakonczenie, TablePlan, Mierniki }
}
