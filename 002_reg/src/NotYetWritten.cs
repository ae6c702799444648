// Declarations of classes that the first commit uses and does not hold. Each stands here with just
// the members its callers use until the issue that writes it for real moves it into its own file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace reg
{
    class frmRejestruj : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public static List<reg_wspulne.Programy.ListaProgramow> DranelorProduct;
        public ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        public Lang lang;
        public int NrPublicznyDostepu;
        public KlasaRejestracji KlasaRejestracji;
        public frmRejestruj() { throw new NotImplementedException(); }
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
}
