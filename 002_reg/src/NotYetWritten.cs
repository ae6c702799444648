// Declarations of classes that the first commit uses and does not hold. Each stands here with just
// the members its callers use until the issue that writes it for real moves it into its own file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>The language file reader shared by the program, the registration part and printing.</summary>
public class Lang
{
    public Lang(string fileName, string rootName) { throw new NotImplementedException(); }
    public Lang(Stream file, string rootName) { throw new NotImplementedException(); }
    public virtual bool CzyPominacBoWczytaSieSama(Control c) { throw new NotImplementedException(); }
    public string ReadString(string section, string key, string defaultValue) { throw new NotImplementedException(); }
    public string ReadStringFromValue(string section, string key, string attribute, string defaultValue) { throw new NotImplementedException(); }
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool isForm, string sectionName) { throw new NotImplementedException(); }
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool isForm, string sectionName, List<string> ignoredControlNames) { throw new NotImplementedException(); }
    public string WczytajJezyk() { throw new NotImplementedException(); }
}

/// <summary>The program's log file.</summary>
public static class Logger
{
    public static string PathToLogFile { get { throw new NotImplementedException(); } }
    public static void WriteError(string message, bool important = false) { throw new NotImplementedException(); }
    public static void LogInfo(string message) { throw new NotImplementedException(); }
    public static void LogError(string message) { throw new NotImplementedException(); }
}

namespace reg_wspulne
{
    public enum TeleKeyTyp { BRAK = 0 }

    public static class funkcjeWspulne
    {
        public static int NRPublicznyAK;
        public static string ZakodujASCI(string text) { throw new NotImplementedException(); }
        public static string KodujMD5(string text) { throw new NotImplementedException(); }
        public static string GenerujAK(int codeNo, string name, string hid, string sn) { throw new NotImplementedException(); }
    }
}

namespace reg_wspulne.Programy
{
    [Flags]
    public enum ListaProgramow { BRAK = 0, SPRZETOWY = 1, patManager = 2, GMST = 4 }
}

namespace reg
{
    public class Reg
    {
        public static reg_wspulne.Programy.ListaProgramow aktualnyProgram;
        public Reg() { throw new NotImplementedException(); }
        public string a5(UInt32 programID) { throw new NotImplementedException(); }
        public string a8() { throw new NotImplementedException(); }
        public void a1_fast(string szyfr, string langName, string s1, UInt32 programID, string productVersion, ref string haszWywolania) { throw new NotImplementedException(); }
        public void a7(ref string haszWywolania, ref Int32 numerWywolania) { throw new NotImplementedException(); }
        public bool a3(string hasz) { throw new NotImplementedException(); }
        public string a4(string hasz) { throw new NotImplementedException(); }
        public void a2(string hasz) { throw new NotImplementedException(); }
    }

    class frmRejestruj : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public static List<reg_wspulne.Programy.ListaProgramow> DranelorProduct;
        public ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        public Lang lang;
        public int NrPublicznyDostepu;
        public KlasaRejestracji KlasaRejestracji;
        public void ZmienInfo(string key) { throw new NotImplementedException(); }
        public void ShowControl(UserControl control) { throw new NotImplementedException(); }
    }

    class KlasaRejestracji
    {
        public string AK;
        public string HID;
        public UInt32 IDProgramu;
        public reg_wspulne.TeleKeyTyp TeleKeyEnable;
        public NumerSeryjny SN;
        public DaneUzytkownika DaneUrzytkownika;

        public class NumerSeryjny
        {
            public int NrWywolania;
            public string SN;
            public List<string> ListaSN;
            public string SNUpdate;
            public reg_wspulne.Programy.ListaProgramow Programy;
        }

        public class DaneUzytkownika
        {
            public int NrPublic;
            public string Nazwa, FullName, Ulica, Kod, Miasto, Kraj, tel, fax, Email;
            public bool AcceptPE, Reklamy;
        }
    }

    class CH4 : UserControl
    {
        public bool FastHardwareKeyRegister;
        public CH4(Form owner) { throw new NotImplementedException(); }
    }

    class CH7 : UserControl
    {
        public CH7(Form owner) { throw new NotImplementedException(); }
    }
}

namespace reg.FunkcjeWewnetrzne
{
    static class ObiektRejestracji
    {
        public static frmRejestruj oknoRejestracji;
    }

    static class funkcjeReg
    {
        public static string OdczytajPeselKluczaUSB(reg_wspulne.TeleKeyTyp typ) { throw new NotImplementedException(); }
        public static string DajHIDCPU(int variant) { throw new NotImplementedException(); }
        public static void ZapiszAKDoKluczaUSB(reg_wspulne.TeleKeyTyp typ, string ak) { throw new NotImplementedException(); }
        public static void ZapiszREG(string nazwa, string fullName, string ulica, string kod, string miasto, string kraj, string tel, string fax,
            string email, bool update, bool reklama, reg_wspulne.Programy.ListaProgramow program, string sn, string snUpdate, bool wyslano, string ak, string hid)
        { throw new NotImplementedException(); }
    }
}

namespace reg.Properties
{
    internal static class Resources
    {
        internal static Image next_32 { get { throw new NotImplementedException(); } }
        internal static Image previous_32 { get { throw new NotImplementedException(); } }
    }
}
