using System;

namespace reg_wspulne.Programy
{
    /// <summary>
    /// The programs a registration is for. A member's value is the program id the program gives
    /// the licence module (Registration.Initialise), so (ListaProgramow)id names the program.
    /// </summary>
    [Flags]
    public enum ListaProgramow { BRAK = 0, SPRZETOWY = 1, patManager = 2, GMST = 4, LannoTro = 256 }
}
