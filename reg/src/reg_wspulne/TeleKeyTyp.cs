namespace reg_wspulne
{
    /// <summary>
    /// Kind of the USB key (dongle) a licence is bound to; BRAK: none, the licence is bound to
    /// the computer.
    /// </summary>
    public enum TeleKeyTyp { BRAK = 0 }
}
