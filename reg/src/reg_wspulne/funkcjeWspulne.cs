using System;
using System.Security.Cryptography;
using System.Text;

namespace reg_wspulne
{
    /// <summary>
    /// Helpers shared by the licence tools.
    /// </summary>
    public static class funkcjeWspulne
    {
        /// <summary>
        /// Counts the activation-key checks; callers only increment it.
        /// </summary>
        public static int NRPublicznyAK;

        /// <summary>
        /// The text as plain ASCII for a registration file: the hex codes of its UTF-8 bytes, so a
        /// name with national letters survives any file encoding. "" for null.
        /// </summary>
        public static string ZakodujASCI(string text)
        {
            if (text == null) return "";
            StringBuilder wynik = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                wynik.Append(b.ToString("X2"));
            }
            return wynik.ToString();
        }

        /// <summary>Lowercase hex MD5 of the UTF-8 text.</summary>
        public static string KodujMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bajty = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder wynik = new StringBuilder(bajty.Length * 2);
                foreach (byte b in bajty)
                {
                    wynik.Append(b.ToString("x2"));
                }
                return wynik.ToString();
            }
        }

        /// <summary>
        /// The activation key the vendor would issue for this code number, name, hardware id and
        /// serial number. No key is computed here: the result is always null, which no entered
        /// key equals, so every activation key is refused and the program stays in demo.
        /// </summary>
        public static string GenerujAK(int codeNo, string name, string hid, string sn)
        {
            return null;
        }
    }
}
