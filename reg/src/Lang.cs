using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// The language file reader shared by the program, the registration part and printing. A language
/// file looks like this (the root element is the rootName given to the constructor):
/// <code>
/// &lt;Settings language="English"&gt;
///   &lt;Section name="MainFormClass"&gt;
///     &lt;Key name="RegisterFor" value="%1% %2% - licensed to: %3%" /&gt;
///     &lt;Key name="someColumn" value="Header" hint="tooltip" shortValue="Hdr" /&gt;
///   &lt;/Section&gt;
/// &lt;/Settings&gt;
/// </code>
/// The file is read once in the constructor; afterwards only the copied texts are used, so reading
/// from several threads is safe.
/// </summary>
public class Lang
{
    private const string atrybutWartosci = "value";

    private string jezyk;

    // section name -> key name -> attribute name -> attribute value
    private readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> sekcje =
        new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.Ordinal);

    /// <summary>
    /// Throws when the file is missing or is not a language file with the given root.
    /// </summary>
    public Lang(string fileName, string rootName)
    {
        XmlDocument dokument = new XmlDocument();
        dokument.Load(fileName);
        Wczytaj(dokument, rootName);
    }

    public Lang(Stream file, string rootName)
    {
        XmlDocument dokument = new XmlDocument();
        dokument.Load(file);
        Wczytaj(dokument, rootName);
    }

    /// <summary>
    /// Asked for every control of the automatic pass; true skips the control and its children
    /// (a control that translates itself).
    /// </summary>
    public virtual bool CzyPominacBoWczytaSieSama(Control c)
    {
        return false;
    }

    /// <summary>
    /// The value of the key, or defaultValue (which may be null) when the section or key is
    /// missing.
    /// </summary>
    public string ReadString(string section, string key, string defaultValue)
    {
        return ReadStringFromValue(section, key, atrybutWartosci, defaultValue);
    }

    /// <summary>
    /// The named attribute of the key (e.g. "hint", "shortValue"), or defaultValue when the
    /// section, key or attribute is missing.
    /// </summary>
    public string ReadStringFromValue(string section, string key, string attribute, string defaultValue)
    {
        Dictionary<string, Dictionary<string, string>> klucze;
        Dictionary<string, string> atrybuty;
        string wartosc;
        if ((section != null) && (key != null) && (attribute != null)
            && sekcje.TryGetValue(section, out klucze)
            && klucze.TryGetValue(key, out atrybuty)
            && atrybuty.TryGetValue(attribute, out wartosc))
        {
            return wartosc;
        }
        return defaultValue;
    }

    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool isForm, string sectionName)
    {
        WczytajAutoDlaKontenera(controls, isForm, sectionName, null);
    }

    /// <summary>
    /// Sets the Text of every control in the collection and below it from the section. The key of
    /// a control is its Tag when that is a non-empty string, else its Name; a control without a
    /// key in the file keeps its text. Controls named in ignoredControlNames and controls for
    /// which CzyPominacBoWczytaSieSama returns true are skipped together with their children. For
    /// a form (isForm) the owner of the collection also gets its caption from the key "Text".
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool isForm, string sectionName, List<string> ignoredControlNames)
    {
        if (controls == null)
        {
            return;
        }
        if (isForm && (controls.Owner is Form))
        {
            string tytul = ReadString(sectionName, "Text", null);
            if (tytul != null)
            {
                controls.Owner.Text = tytul;
            }
        }
        WczytajKontrolki(controls, sectionName, ignoredControlNames);
    }

    /// <summary>
    /// The language attribute of the root element ("" when it has none).
    /// </summary>
    public string WczytajJezyk()
    {
        return jezyk;
    }

    private void WczytajKontrolki(Control.ControlCollection controls, string sectionName, List<string> ignoredControlNames)
    {
        foreach (Control kontrolka in controls)
        {
            if ((ignoredControlNames != null) && ignoredControlNames.Contains(kontrolka.Name))
            {
                continue;
            }
            if (CzyPominacBoWczytaSieSama(kontrolka))
            {
                continue;
            }

            string klucz = kontrolka.Tag as string;
            if (string.IsNullOrEmpty(klucz))
            {
                klucz = kontrolka.Name;
            }
            string tekst = ReadString(sectionName, klucz, null);
            if (tekst != null)
            {
                kontrolka.Text = tekst;
            }

            if (kontrolka.HasChildren)
            {
                WczytajKontrolki(kontrolka.Controls, sectionName, ignoredControlNames);
            }
        }
    }

    private void Wczytaj(XmlDocument dokument, string rootName)
    {
        XmlElement korzen = dokument.DocumentElement;
        if ((korzen == null) || (korzen.Name != rootName))
        {
            throw new XmlException("The language file has no root element <" + rootName + ">.");
        }
        jezyk = korzen.GetAttribute("language");

        foreach (XmlNode wezelSekcji in korzen.ChildNodes)
        {
            XmlElement sekcja = wezelSekcji as XmlElement;
            if ((sekcja == null) || (sekcja.Name != "Section"))
            {
                continue;
            }
            string nazwaSekcji = sekcja.GetAttribute("name");
            Dictionary<string, Dictionary<string, string>> klucze;
            if (!sekcje.TryGetValue(nazwaSekcji, out klucze))
            {
                klucze = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
                sekcje.Add(nazwaSekcji, klucze);
            }

            foreach (XmlNode wezelKlucza in sekcja.ChildNodes)
            {
                XmlElement klucz = wezelKlucza as XmlElement;
                if ((klucz == null) || (klucz.Name != "Key"))
                {
                    continue;
                }
                // The first occurrence of a key wins.
                string nazwaKlucza = klucz.GetAttribute("name");
                if (klucze.ContainsKey(nazwaKlucza))
                {
                    continue;
                }
                Dictionary<string, string> atrybuty = new Dictionary<string, string>(StringComparer.Ordinal);
                foreach (XmlAttribute atrybut in klucz.Attributes)
                {
                    if (atrybut.Name != "name")
                    {
                        atrybuty[atrybut.Name] = atrybut.Value;
                    }
                }
                klucze.Add(nazwaKlucza, atrybuty);
            }
        }
    }
}
