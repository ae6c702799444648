using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using reg_wspulne;
using reg_wspulne.Programy;

namespace reg.FunkcjeWewnetrzne
{
    /// <summary>
    /// The registration record and this computer's hardware id.
    /// </summary>
    static partial class funkcjeReg
    {
        /// <summary>
        /// Stores the registration record of the program in the registry key that Reg.a3 and
        /// Reg.a4 read (see Reg): the user's data, the serial numbers, whether the request was
        /// sent, the activation key (empty until one is issued) and the hardware id.
        /// </summary>
        public static void ZapiszREG(string nazwa, string fullName, string ulica, string kod, string miasto, string kraj, string tel, string fax,
            string email, bool update, bool reklama, ListaProgramow program, string sn, string snUpdate, bool wyslano, string ak, string hid)
        {
            using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(string.Format(Reg.KluczRekordu, Application.CompanyName, program)))
            {
                klucz.SetValue(Reg.WartoscNazwa, nazwa ?? "");
                klucz.SetValue(Reg.WartoscFullName, fullName ?? "");
                klucz.SetValue(Reg.WartoscUlica, ulica ?? "");
                klucz.SetValue(Reg.WartoscKod, kod ?? "");
                klucz.SetValue(Reg.WartoscMiasto, miasto ?? "");
                klucz.SetValue(Reg.WartoscKraj, kraj ?? "");
                klucz.SetValue(Reg.WartoscTel, tel ?? "");
                klucz.SetValue(Reg.WartoscFax, fax ?? "");
                klucz.SetValue(Reg.WartoscEMail, email ?? "");
                klucz.SetValue(Reg.WartoscUpdate, update.ToString());
                klucz.SetValue(Reg.WartoscReklama, reklama.ToString());
                klucz.SetValue(Reg.WartoscSN, sn ?? "");
                klucz.SetValue(Reg.WartoscSNUpdate, snUpdate ?? "");
                klucz.SetValue(Reg.WartoscWyslano, wyslano.ToString());
                klucz.SetValue(Reg.WartoscAK, ak ?? "");
                klucz.SetValue(Reg.WartoscHID, hid ?? "");
            }
        }

        /// <summary>
        /// This computer's hardware id for a code variant: 32 uppercase hex digits in groups of
        /// four, from the MD5 of the variant and what identifies the machine (on Linux its
        /// machine id and processor; elsewhere the processor and the computer name). The same
        /// computer and variant always give the same id.
        /// </summary>
        public static string DajHIDCPU(int variant)
        {
            string hid = funkcjeWspulne.KodujMD5(variant + ":" + OpisKomputera()).ToUpperInvariant();
            string wynik = "";
            for (int i = 0; i < hid.Length; i += 4)
            {
                wynik += (wynik.Length > 0 ? "-" : "") + hid.Substring(i, 4);
            }
            return wynik;
        }

        private static string OpisKomputera()
        {
            if (File.Exists("/etc/machine-id") && File.Exists("/proc/cpuinfo"))
            {
                string procesor = "";
                foreach (string linia in File.ReadAllLines("/proc/cpuinfo"))
                {
                    if (linia.StartsWith("vendor_id") || linia.StartsWith("model name") || linia.StartsWith("cpu family") || linia.StartsWith("CPU implementer") || linia.StartsWith("CPU part"))
                    {
                        procesor += linia.Trim() + ";";
                    }
                    else if (linia.Trim().Length == 0)
                    {
                        break;
                    }
                }
                return File.ReadAllText("/etc/machine-id").Trim() + ";" + procesor;
            }
            return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") + ";" + Environment.ProcessorCount + ";" + Environment.MachineName;
        }
    }
}
