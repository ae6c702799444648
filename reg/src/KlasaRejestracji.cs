using System;
using System.Collections.Generic;

namespace reg
{
    /// <summary>
    /// The registration data the wizard steps fill and read while the wizard is open: the program,
    /// the serial number, the user's details and what the activation gives back (hardware id,
    /// activation key). It starts empty for the current program, with no USB key.
    /// </summary>
    class KlasaRejestracji
    {
        public string AK = "";
        public string HID = "";
        public UInt32 IDProgramu;
        public reg_wspulne.TeleKeyTyp TeleKeyEnable = reg_wspulne.TeleKeyTyp.BRAK;
        public NumerSeryjny SN = new NumerSeryjny();
        public DaneUzytkownika DaneUrzytkownika = new DaneUzytkownika();

        public KlasaRejestracji(UInt32 idProgramu)
        {
            IDProgramu = idProgramu;
            SN.Programy = Reg.aktualnyProgram;
        }

        /// <summary>
        /// The serial number entered by the user; ListaSN holds the numbers of the programs on a USB
        /// key, SNUpdate the number of the licence being updated.
        /// </summary>
        public class NumerSeryjny
        {
            public int NrWywolania;
            public string SN = "";
            public List<string> ListaSN = new List<string>();
            public string SNUpdate = "";
            public reg_wspulne.Programy.ListaProgramow Programy;
        }

        /// <summary>
        /// The licence holder's details. AcceptPE: the details may go to the partner portal and the
        /// user wants updates; Reklamy: the user agrees to receive news.
        /// </summary>
        public class DaneUzytkownika
        {
            public int NrPublic;
            public string Nazwa = "";
            public string FullName = "";
            public string Ulica = "";
            public string Kod = "";
            public string Miasto = "";
            public string Kraj = "";
            public string tel = "";
            public string fax = "";
            public string Email = "";
            public bool AcceptPE;
            public bool Reklamy;
        }
    }
}
