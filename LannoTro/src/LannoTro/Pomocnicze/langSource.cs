namespace LannoTro.Pomocnicze
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// The language files shipped in the Lang folder beside the program, one &lt;language name&gt;.xml
    /// per language.
    /// </summary>
    internal static class langSource
    {
        private const string domyslnyJezyk = "English";

        private static string KatalogJezykow
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
            }
        }

        /// <summary>
        /// The path of the language file for the name. An empty name, a name that is not a plain
        /// file name, or a language without a file gives the English file.
        /// </summary>
        public static string PathToLangXML(string langName)
        {
            if (!string.IsNullOrEmpty(langName) && (langName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0))
            {
                string plik = Path.Combine(KatalogJezykow, langName + ".xml");
                if (File.Exists(plik))
                {
                    return plik;
                }
            }
            return Path.Combine(KatalogJezykow, domyslnyJezyk + ".xml");
        }

        /// <summary>
        /// The names of the shipped languages (file names without extension), sorted.
        /// </summary>
        public static List<string> ListaJezykow()
        {
            List<string> jezyki = new List<string>();
            if (Directory.Exists(KatalogJezykow))
            {
                foreach (string plik in Directory.GetFiles(KatalogJezykow, "*.xml"))
                {
                    jezyki.Add(Path.GetFileNameWithoutExtension(plik));
                }
            }
            jezyki.Sort(StringComparer.OrdinalIgnoreCase);
            return jezyki;
        }
    }
}
