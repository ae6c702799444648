using System.Collections.Generic;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// The general-conditions line of a printed table: the conditions printed last, so a new
    /// line is printed only when they change, its text and the height it needs.
    /// </summary>
    public class wierszWarunkowOgolnychClass
    {
        public bool print;
        public float wymaganaWysokosc;
        public Dictionary<string, string> currentWarunki = new Dictionary<string, string>();
        public string tekst;
    }
}
