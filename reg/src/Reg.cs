using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace reg
{
    /// <summary>
    /// The licence module's entry object. Every call after the start needs the current call hash:
    /// a5 and a8 give two start values, a1_fast checks them and sets the first hash, and a7 turns a
    /// current hash into the next one before each call (a3, a4, a2), so only the holder of the
    /// latest hash gets an answer.
    ///
    /// The registration record lives in the Windows registry (under Mono the emulated one in
    /// ~/.mono/registry), one key per program:
    ///   HKEY_CURRENT_USER\Software\&lt;Application.CompanyName&gt;\reg\&lt;program&gt;
    /// with string values named by the Wartosc* constants below (Nazwa, FullName, Ulica, Kod,
    /// Miasto, Kraj, Tel, Fax, EMail, Update, Reklama, SN, SNUpdate, Wyslano, AK, HID).
    /// funkcjeReg.ZapiszREG writes the same key and names; a3/a4 read the key of aktualnyProgram.
    /// </summary>
    public class Reg
    {
        public static reg_wspulne.Programy.ListaProgramow aktualnyProgram;

        /// <summary>Format of the record's key under HKEY_CURRENT_USER: {0} company, {1} program.</summary>
        internal const string KluczRekordu = @"Software\{0}\reg\{1}";

        internal const string WartoscNazwa = "Nazwa";
        internal const string WartoscFullName = "FullName";
        internal const string WartoscUlica = "Ulica";
        internal const string WartoscKod = "Kod";
        internal const string WartoscMiasto = "Miasto";
        internal const string WartoscKraj = "Kraj";
        internal const string WartoscTel = "Tel";
        internal const string WartoscFax = "Fax";
        internal const string WartoscEMail = "EMail";
        internal const string WartoscUpdate = "Update";
        internal const string WartoscReklama = "Reklama";
        internal const string WartoscSN = "SN";
        internal const string WartoscSNUpdate = "SNUpdate";
        internal const string WartoscWyslano = "Wyslano";
        internal const string WartoscAK = "AK";
        internal const string WartoscHID = "HID";

        private UInt32 programID;
        private string s1;
        private string szyfr;
        // The program's language name given to a1_fast; the wizard reads its texts in it.
        private string jezyk;
        // The hash the next call must bring; null until a1_fast accepts the start values.
        private string aktualnyHasz;

        public Reg()
        {
        }

        /// <summary>
        /// Remembers the program id and returns the first start value: a token new for each Reg.
        /// </summary>
        public string a5(UInt32 programID)
        {
            this.programID = programID;
            s1 = Guid.NewGuid().ToString("N");
            return s1;
        }

        /// <summary>
        /// Returns the second start value, derived from the program id and the first one.
        /// </summary>
        public string a8()
        {
            szyfr = reg_wspulne.funkcjeWspulne.KodujMD5(programID + ":" + s1);
            return szyfr;
        }

        /// <summary>
        /// Quiet start: when the start values are the ones a5 and a8 gave for this program, sets the
        /// current program (aktualnyProgram, whose record a3/a4 read) and the first call hash, and
        /// keeps the language name for the wizard. Otherwise the hash is left as it is and every
        /// later check fails.
        /// </summary>
        public void a1_fast(string szyfr, string langName, string s1, UInt32 programID, string productVersion, ref string haszWywolania)
        {
            if ((this.s1 == null) || (this.szyfr == null) || (s1 != this.s1) || (szyfr != this.szyfr) || (programID != this.programID))
            {
                return;
            }
            aktualnyProgram = (reg_wspulne.Programy.ListaProgramow)programID;
            jezyk = langName;
            aktualnyHasz = HaszWywolania(0);
            haszWywolania = aktualnyHasz;
        }

        /// <summary>
        /// One handshake step: a current hash becomes the next one and the counter goes up. A hash
        /// that is not the current one is left unchanged (and stays invalid).
        /// </summary>
        public void a7(ref string haszWywolania, ref Int32 numerWywolania)
        {
            if (!CzyHaszAktualny(haszWywolania))
            {
                return;
            }
            numerWywolania++;
            aktualnyHasz = HaszWywolania(numerWywolania);
            haszWywolania = aktualnyHasz;
        }

        /// <summary>
        /// True only when the hash is the current one, a registration record is stored and its
        /// activation key matches the one funkcjeWspulne.GenerujAK gives for the record's name,
        /// hardware id and serial number.
        /// </summary>
        public bool a3(string hasz)
        {
            if (!CzyHaszAktualny(hasz))
            {
                return false;
            }
            try
            {
                using (RegistryKey klucz = OtworzRekord())
                {
                    if (klucz == null)
                    {
                        return false;
                    }
                    string ak = Odczytaj(klucz, WartoscAK).Replace("-", null);
                    if (ak.Length < 2)
                    {
                        return false;
                    }
                    // As in the wizard's check, the first two characters give the code number.
                    int numerKodu;
                    Int32.TryParse(ak.Substring(0, 2), out numerKodu);
                    string wzorzec = reg_wspulne.funkcjeWspulne.GenerujAK(numerKodu, Odczytaj(klucz, WartoscNazwa), Odczytaj(klucz, WartoscHID), Odczytaj(klucz, WartoscSN));
                    return !string.IsNullOrEmpty(wzorzec) && (wzorzec == ak);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Reg.a3: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The stored record as lines joined by '\n': name, street, postcode, city, country, phone,
        /// fax, e-mail. "" when the hash is not the current one or no record is stored.
        /// </summary>
        public string a4(string hasz)
        {
            if (!CzyHaszAktualny(hasz))
            {
                return "";
            }
            try
            {
                using (RegistryKey klucz = OtworzRekord())
                {
                    if (klucz == null)
                    {
                        return "";
                    }
                    return string.Join("\n", new string[]
                    {
                        Odczytaj(klucz, WartoscNazwa),
                        Odczytaj(klucz, WartoscUlica),
                        Odczytaj(klucz, WartoscKod),
                        Odczytaj(klucz, WartoscMiasto),
                        Odczytaj(klucz, WartoscKraj),
                        Odczytaj(klucz, WartoscTel),
                        Odczytaj(klucz, WartoscFax),
                        Odczytaj(klucz, WartoscEMail)
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Reg.a4: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Shows the registration wizard as a modal window, for this program and in its language.
        /// </summary>
        public void a2(string hasz)
        {
            if (!CzyHaszAktualny(hasz))
            {
                return;
            }
            using (frmRejestruj okno = new frmRejestruj(programID, jezyk))
            {
                okno.ShowDialog();
            }
        }

        private bool CzyHaszAktualny(string hasz)
        {
            return (aktualnyHasz != null) && (hasz == aktualnyHasz);
        }

        private string HaszWywolania(Int32 numerWywolania)
        {
            return reg_wspulne.funkcjeWspulne.KodujMD5(programID + ":" + numerWywolania + ":" + szyfr);
        }

        /// <summary>The record's key of the current program opened for reading, or null when there is none.</summary>
        private static RegistryKey OtworzRekord()
        {
            return Registry.CurrentUser.OpenSubKey(string.Format(KluczRekordu, Application.CompanyName, aktualnyProgram), false);
        }

        private static string Odczytaj(RegistryKey klucz, string nazwa)
        {
            object wartosc = klucz.GetValue(nazwa);
            return (wartosc == null) ? "" : wartosc.ToString();
        }
    }
}
