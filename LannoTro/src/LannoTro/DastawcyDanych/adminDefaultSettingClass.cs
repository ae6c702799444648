using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace LannoTro.DastawcyDanych
{
    /// <summary>
    /// Program-wide default settings kept in an XML file, laid out as
    /// &lt;Settings&gt;&lt;Section name="..."&gt;&lt;Item name="..." key="value"/&gt;&lt;/Section&gt;&lt;/Settings&gt;,
    /// with one more level, &lt;SubSection name="..."&gt;, between Section and Item for the
    /// sub-section reads. The meter → table column bindings (Data\powiazania.xml) use the same
    /// layout.
    /// </summary>
    class adminDefaultSettingClass
    {
        private const string rootName = "Settings";
        private const string sectionName = "Section";
        private const string subSectionName = "SubSection";
        private const string itemName = "Item";
        private const string nameAttribute = "name";

        private string _plikUstawien;
        private XmlDocument _dokument;

        /// <summary>
        /// Loads the settings file of the given directory. A missing file starts from the
        /// defaults shipped beside the program (Data\defaultSetting.xml), or from an empty
        /// document when they are missing too; Dispose then writes it out.
        /// </summary>
        public adminDefaultSettingClass(defaultSetting.Directory directory)
        {
            _plikUstawien = defaultSetting.fileLocalisation(directory);
            string plikWzorcowy = Program.katalogEXE + @"Data\defaultSetting.xml";
            _dokument = new XmlDocument();
            if (File.Exists(_plikUstawien))
            {
                _dokument.Load(_plikUstawien);
            }
            else if (File.Exists(plikWzorcowy))
            {
                _dokument.Load(plikWzorcowy);
            }
            else
            {
                _dokument.AppendChild(_dokument.CreateElement(rootName));
            }
        }

        /// <summary>
        /// Loads a settings file of the same layout shipped with the program, such as
        /// Data\powiazania.xml; a missing file gives an empty document.
        /// </summary>
        public adminDefaultSettingClass(string plik)
        {
            _plikUstawien = plik;
            _dokument = new XmlDocument();
            if (File.Exists(_plikUstawien))
            {
                _dokument.Load(_plikUstawien);
            }
            else
            {
                _dokument.AppendChild(_dokument.CreateElement(rootName));
            }
        }

        /// <summary>
        /// Returns the child element with the given element name and name attribute, or null.
        /// Names are compared exactly.
        /// </summary>
        private static XmlElement DajElement(XmlNode parent, string elementName, string name)
        {
            if (parent == null) return null;
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == elementName && element.GetAttribute(nameAttribute) == name)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute value, or defaultValue when the element or the attribute is
        /// missing.
        /// </summary>
        private static string DajAtrybut(XmlElement element, string key, string defaultValue)
        {
            if (element == null || !element.HasAttribute(key)) return defaultValue;
            return element.GetAttribute(key);
        }

        /// <summary>
        /// Reads attribute key of Section[table]/Item[column].
        /// </summary>
        internal string ReadStringExactValue(string table, string column, string key, string defaultValue)
        {
            XmlElement section = DajElement(_dokument.DocumentElement, sectionName, table);
            return DajAtrybut(DajElement(section, itemName, column), key, defaultValue);
        }

        /// <summary>
        /// Reads attribute key of Section[section]/SubSection[subSection]/Item[name].
        /// </summary>
        internal string ReadSubSectionStringExactValue(string section, string subSection, string name, string key, string defaultValue)
        {
            XmlElement sectionElement = DajElement(_dokument.DocumentElement, sectionName, section);
            XmlElement subSectionElement = DajElement(sectionElement, subSectionName, subSection);
            return DajAtrybut(DajElement(subSectionElement, itemName, name), key, defaultValue);
        }

        /// <summary>
        /// Names of the items of Section[section]/SubSection[subSection], in the file's order.
        /// </summary>
        internal List<string> ReadSubSectionItemNames(string section, string subSection)
        {
            List<string> nazwy = new List<string>();
            foreach (XmlElement element in PozycjePodsekcji(section, subSection))
            {
                nazwy.Add(element.GetAttribute(nameAttribute));
            }
            return nazwy;
        }

        /// <summary>
        /// For each item of Section[section]/SubSection[subSection] that has the attribute key,
        /// the item's name and that attribute's value. Empty when the sub-section is missing.
        /// </summary>
        internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subSection, string key)
        {
            Dictionary<string, string> wynik = new Dictionary<string, string>();
            foreach (XmlElement element in PozycjePodsekcji(section, subSection))
            {
                if (element.HasAttribute(key))
                {
                    wynik[element.GetAttribute(nameAttribute)] = element.GetAttribute(key);
                }
            }
            return wynik;
        }

        /// <summary>
        /// The Item elements of Section[section]/SubSection[subSection] in the file's order; none
        /// when the sub-section is missing.
        /// </summary>
        private IEnumerable<XmlElement> PozycjePodsekcji(string section, string subSection)
        {
            XmlElement subSectionElement = DajElement(DajElement(_dokument.DocumentElement, sectionName, section), subSectionName, subSection);
            if (subSectionElement == null) yield break;
            foreach (XmlNode node in subSectionElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == itemName)
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Writes the document when the file does not exist yet, creating its folder, so that the
        /// next start is not a first start. An existing file is left as it is, because nothing in
        /// the program changes these settings. Errors are only logged.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_dokument != null && !File.Exists(_plikUstawien))
                {
                    string katalog = Path.GetDirectoryName(_plikUstawien);
                    if (!Directory.Exists(katalog))
                    {
                        Directory.CreateDirectory(katalog);
                    }
                    _dokument.Save(_plikUstawien);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("adminDefaultSettingClass.Dispose:" + ex.Message, true);
            }
            _dokument = null;
        }
    }
}
