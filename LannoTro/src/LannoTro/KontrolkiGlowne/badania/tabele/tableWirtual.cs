namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// A table shown inside another window instead of as a tab of a tested object. It adds nothing
    /// to parentTableForm; in it the measuring points picker offers no standard row
    /// (parentTableForm.SelectPunktPomiarowy).
    /// </summary>
    class tableWirtual : parentTableForm
    {
    }
}
