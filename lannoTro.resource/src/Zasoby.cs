/*
 * Reads files embedded in the executing assembly as manifest resources named under
 * "LannoTro.resource." and hands them out as images, XML documents, name lists or copies written
 * to disk. A static constructor captures the assembly once, and every method looks resources up
 * through that shared field, so callers need no setup. The image, XML and disk-copy methods return
 * null when the named resource is missing, and the XML and disk-copy methods also return null when
 * any exception occurs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace lannoTro.resource
{
    public class Zasoby
    {
        /// <summary>
        /// Shared by every method and set once by the static constructor, which runs before any
        /// static member is used.
        /// </summary>
        private static Assembly assembly;

        static Zasoby()
        {
            assembly = Assembly.GetExecutingAssembly();
        }

        public static Image LoadDefaultLogo()
        {
            return LoadImage("Other.defaultLogo.png");
        }

        public static Image LoadImage(string nazwa)
        {
            Image image = null;
            Stream stream = null;

            // Callers may pass a full manifest name or one relative to "LannoTro.resource."; the
            // prefix is added only when missing, so "Other.defaultLogo.png" becomes
            // "LannoTro.resource.Other.defaultLogo.png".
            if (!nazwa.StartsWith("LannoTro.resource."))
            {
                nazwa = "LannoTro.resource." + nazwa;
            }

            stream = assembly.GetManifestResourceStream(nazwa);
            if (stream != null)
            {
                // The pixels are copied into a new Bitmap so the returned image no longer depends
                // on the stream, because an image from Image.FromStream needs its stream open for
                // its whole lifetime and this stream is closed just below.
                using (Image zrodlo = Image.FromStream(stream))
                {
                    image = new Bitmap(zrodlo);
                }
                stream.Close();
                stream.Dispose();
            }

            return image;
        }

        /// <summary>
        /// Writes the embedded aktyPrawne.rtf to path, creating or overwriting that file, and
        /// returns path.
        /// </summary>
        public static string backUpDefaultAktyPrawne(string path)
        {
            try
            {
                string enterpointSciezka = "LannoTro.resource.Other.aktyPrawne.rtf";
                Stream streamRead = null;
                streamRead = assembly.GetManifestResourceStream(enterpointSciezka);
                if (streamRead != null)
                {
                    int ilosc = 256;
                    int zwracana_ilosc = 0;
                    byte[] bufor = new byte[ilosc];

                    using (FileStream flsp = new FileStream(path, FileMode.Create))
                    {
                        // Copies in 256-byte chunks and stops after the first read that returns
                        // fewer than 256 bytes; when reads fill the buffer, a 600-byte resource is
                        // read as 256, 256, then 88, and the loop ends after writing the 88.
                        do
                        {
                            zwracana_ilosc = streamRead.Read(bufor, 0, ilosc);
                            flsp.Write(bufor, 0, zwracana_ilosc);
                        }
                        while (zwracana_ilosc == ilosc);
                    }
                    streamRead.Close();
                    streamRead.Dispose();

                    return path;
                }
            }
            catch (System.Exception)
            {

                return null;
            }

            return null;
        }

        /// <summary>
        /// xmlName is relative to "LannoTro.resource.Other."; returns null when that resource is
        /// absent or fails to load as XML.
        /// </summary>
        public static XmlDocument loadXML(string xmlName)
        {
            try
            {
                // Only the "Other." folder prefix is added here, unlike LoadImage, so xmlName is
                // resolved within that folder.
                string enterpointSciezka = "LannoTro.resource.Other." + xmlName;
                Stream streamRead = null;
                streamRead = assembly.GetManifestResourceStream(enterpointSciezka);
                if (streamRead != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(streamRead);

                    streamRead.Close();
                    streamRead.Dispose();

                    return doc;
                }
            }
            catch (System.Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Matches by raw prefix on full manifest names, so lokalizacja must itself begin with
        /// "LannoTro.resource."; the result follows the order of GetManifestResourceNames and is an
        /// empty array when nothing matches.
        /// </summary>
        public static string[] LoadElementList(string lokalizacja)
        {
            string[] nazwyZasobow = assembly.GetManifestResourceNames();
            List<string> listaElementow = new List<string>();

            for (int i = 0; i < nazwyZasobow.Length; i++)
            {
                if (nazwyZasobow[i].StartsWith(lokalizacja))
                {
                    listaElementow.Add(nazwyZasobow[i]);
                }
            }

            return listaElementow.ToArray();
        }

        /// <summary>
        /// Copies TeoriaPomiarowa.&lt;name&gt;.rtf into the folder that contains path, not to path
        /// itself. For example, path "C:\a\b.txt" with name "x" writes and returns "C:\a\x.rtf".
        /// </summary>
        public static string GetTeoriaPomiarowa(string path, string name)
        {
            try
            {
                // Keeps only the directory part and appends a backslash so that name can be joined
                // to it directly.
                path = Path.GetDirectoryName(path) + "\\";
                string enterpointSciezka = "LannoTro.resource.Other.TeoriaPomiarowa." + name + ".rtf";
                Stream streamRead = null;
                streamRead = assembly.GetManifestResourceStream(enterpointSciezka);
                if (streamRead != null)
                {
                    int ilosc = 256;
                    int zwracana_ilosc = 0;
                    byte[] bufor = new byte[ilosc];

                    using (FileStream flsp = new FileStream(path + name + ".rtf", FileMode.Create))
                    {
                        do
                        {
                            zwracana_ilosc = streamRead.Read(bufor, 0, ilosc);
                            flsp.Write(bufor, 0, zwracana_ilosc);
                        }
                        while (zwracana_ilosc == ilosc);
                    }
                    streamRead.Close();
                    streamRead.Dispose();

                    return path + name + ".rtf";
                }
            }
            catch (System.Exception)
            {
                return null;
            }

            return null;
        }
    }
}
