using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;

namespace LannoTro.DastawcyDanych
{
    /// <summary>
    /// The program's local data: the current user's settings, the database of meters and
    /// persons, and the program-wide default settings.
    /// </summary>
    partial class bazaDanychClass
    {
        private const string keyOstatnioOtwartePliki = "ostatnioOtwartePliki";
        private const int maxOstatnioOtwartychPlikow = 10;

        /// <summary>
        /// 0 when the constructor succeeded; any other value means the data could not be opened.
        /// </summary>
        internal int errorCode;
        internal userProgramSettingClass userProgramSetting;
        internal classUniwersalDataBase Zasoby;
        internal BazaDanych.bazaFuses Bezpieczniki;
        /// <summary>
        /// The dictionary of measuring points, kept in Zasoby.
        /// </summary>
        internal BazaDanych.PunktyPomiarowe.classPunktyPomiarowe PunktyPomiarowe;

        /// <summary>
        /// The program-wide default settings (the all-users settings file).
        /// </summary>
        internal adminDefaultSettingClass defaultSetting;

        /// <summary>
        /// The program's default settings of a new protocol (defaultProtocolSetting.db5).
        /// </summary>
        internal BazaDanych.defaultSettingSQLite defaultProtocolSetting;

        /// <summary>
        /// Bindings of meter readings to table columns (Data\powiazania.xml): Section = table type,
        /// SubSection = meter, Item = column with the attribute "importFrom" listing the reading
        /// keys, separated by ';'.
        /// </summary>
        internal adminDefaultSettingClass powiazania;

        /// <summary>
        /// The meter readings window; the active table registers itself as the receiver.
        /// </summary>
        internal Reader5.ReaderForm oknoDanych;

        /// <summary>
        /// The schematic data window; the active table registers itself as the receiver.
        /// </summary>
        internal ClassDaneZTelbetorSchematic.frmDaneZTelbetorSchematic oknoDanychSS;

        /// <summary>
        /// Language passed to the last LoadDataForLang call.
        /// </summary>
        private string jezyk;

        /// <summary>
        /// Opens the user's settings, the universal database (with the measuring points
        /// dictionary) and the fuse catalogue in the user's data folder, creating the folder and
        /// the files on the first start. Errors are logged and set errorCode instead of being
        /// thrown.
        /// </summary>
        public bazaDanychClass()
        {
            errorCode = 0;
            try
            {
                string katalogDanych = ApplicationDataAndAccesInSystem.CurrentUserDataDirectory;
                if (!Directory.Exists(katalogDanych))
                {
                    Directory.CreateDirectory(katalogDanych);
                }
                userProgramSetting = new userProgramSettingClass(katalogDanych);
                Zasoby = new classUniwersalDataBase(katalogDanych);
                Bezpieczniki = new BazaDanych.bazaFuses(katalogDanych);
                PunktyPomiarowe = new BazaDanych.PunktyPomiarowe.classPunktyPomiarowe(Zasoby);
            }
            catch (Exception ex)
            {
                errorCode = 1;
                Logger.WriteError("bazaDanychClass: " + ex.Message + "\n" + ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Loads the data that does not depend on the interface language: the program-wide
        /// default settings, which Program has already opened, the default protocol settings and
        /// the meter bindings, and creates the (hidden) meter and schematic data windows.
        /// </summary>
        internal void LoadDataNoLang()
        {
            defaultSetting = Program.adminProgramSetting;
            defaultProtocolSetting = new BazaDanych.defaultSettingSQLite();
            powiazania = new adminDefaultSettingClass(Program.katalogEXE + @"Data\powiazania.xml");
            oknoDanych = new Reader5.ReaderForm();
            oknoDanychSS = new ClassDaneZTelbetorSchematic.frmDaneZTelbetorSchematic();
        }

        /// <summary>
        /// Remembers the interface language for the language-dependent data.
        /// </summary>
        internal void LoadDataForLang(string lang)
        {
            jezyk = lang;
        }

        /// <summary>
        /// Recently opened protocol files, newest first, as stored: the files may no longer exist.
        /// </summary>
        private List<string> DajZapisaneOstatnioOtwartePliki()
        {
            List<string> lista = new List<string>();
            string zapisane = userProgramSetting.GetValue(keyOstatnioOtwartePliki, "");
            foreach (string plik in zapisane.Split('\n'))
            {
                if (plik.Length > 0)
                {
                    lista.Add(plik);
                }
            }
            return lista;
        }

        /// <summary>
        /// Recently opened protocol files that still exist, newest first.
        /// </summary>
        internal List<string> ListaOstatnioOtwartychPlikow
        {
            get
            {
                return DajZapisaneOstatnioOtwartePliki().FindAll(File.Exists);
            }
        }

        /// <summary>
        /// Puts the file at the top of the recent files list. An earlier entry of the same file
        /// is removed, and only the newest ten entries are kept.
        /// </summary>
        internal void ListaOstatnioOtwartychPlikowDodajNowy(string file)
        {
            if (string.IsNullOrEmpty(file)) return;
            List<string> lista = DajZapisaneOstatnioOtwartePliki();
            lista.Remove(file);
            lista.Insert(0, file);
            if (lista.Count > maxOstatnioOtwartychPlikow)
            {
                lista.RemoveRange(maxOstatnioOtwartychPlikow, lista.Count - maxOstatnioOtwartychPlikow);
            }
            userProgramSetting.SetValue(keyOstatnioOtwartePliki, string.Join("\n", lista));
        }

        /// <summary>
        /// Builds the grid's columns from the program's default settings: one column for each
        /// item of Section[section]/SubSection["kolumny"], in that order, bound to the data column
        /// of the same name. The item's "visible" ("True") shows the column, its "typ" "Image"
        /// makes an image column, and the header text is read from the language section formName.
        /// </summary>
        internal void WczytajKolumny(ref DataGridView grid, string section, string formName)
        {
            grid.Columns.Clear();
            foreach (string kolumna in defaultSetting.ReadSubSectionItemNames(section, "kolumny"))
            {
                DataGridViewColumn column;
                if (defaultSetting.ReadSubSectionStringExactValue(section, "kolumny", kolumna, "typ", "") == "Image")
                {
                    column = new DataGridViewImageColumn();
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }
                column.Name = kolumna;
                column.DataPropertyName = kolumna;
                column.Visible = defaultSetting.ReadSubSectionStringExactValue(section, "kolumny", kolumna, "visible", "False") == "True";
                column.HeaderText = Program.interfaceLang.ReadString(formName, kolumna, kolumna);
                grid.Columns.Add(column);
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

        internal void WczytajKolumny(ref KryptonDataGridView grid, string section, string formName)
        {
            DataGridView d = grid;
            WczytajKolumny(ref d, section, formName);
        }

        /// <summary>
        /// Closes the user's settings, the universal database, the fuse catalogue, the default
        /// protocol settings and the data windows. The program-wide defaults are disposed by
        /// Program.
        /// </summary>
        public void Dispose()
        {
            // The Dispose methods may run twice, so the references are kept.
            if (userProgramSetting != null)
            {
                userProgramSetting.Dispose();
            }
            if (Zasoby != null)
            {
                Zasoby.Dispose();
            }
            if (Bezpieczniki != null)
            {
                Bezpieczniki.Dispose();
            }
            if (defaultProtocolSetting != null)
            {
                defaultProtocolSetting.Dispose();
            }
            if (oknoDanych != null)
            {
                oknoDanych.Dispose();
            }
            if (oknoDanychSS != null)
            {
                oknoDanychSS.Dispose();
            }
        }
    }
}
