/*
 * Lets the user import the previous program's meters and persons on the first start.
 * importDataFromPE4 shows the dialog modally and disposes it afterwards. The user types or browses
 * to a folder. OK checks that the data file is there, then runs Importuj, which works on a copy in
 * a fresh temporary folder and compares rows by text keys built from chosen columns. Importuj
 * reports how many rows it added, and the dialog shows those counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;

namespace LannoTro.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// The import of the data of the previous program (PE4) on the first start: the user chooses
    /// the folder of its data, whose meters and persons are added to this program's catalogues.
    /// Its data file is read as it is, in this program's layout, as classOldTelbetorPEProtocolConvert
    /// takes its protocols.
    /// </summary>
    class frmImportDataFromPE4 : KryptonForm
    {
        /// <summary>
        /// Used both for the file looked for in the chosen folder and for the name of its copy in
        /// the temporary folder.
        /// </summary>
        private const string plikDanych = "uniwersalData.db5";

        private KryptonPanel panel;
        private KryptonLabel labelInfo;
        private KryptonTextBox textBoxFolder;
        private KryptonButton buttonBrowse;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        internal static void importDataFromPE4()
        {
            using (frmImportDataFromPE4 okno = new frmImportDataFromPE4())
            {
                okno.ShowDialog();
            }
        }

        private frmImportDataFromPE4()
        {
            InitializeComponent();
            // Control texts are read for the current language under the form's Name, so the
            // designer texts act only as keys.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Opens the browser at the folder already typed, which may be empty.
                dialog.SelectedPath = this.textBoxFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Imports from the chosen folder and tells how many meters and persons were added; a
        /// folder without the previous program's data file keeps the window open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With an empty text box, Path.Combine yields only the file name, so File.Exists looks
            // in the current directory.
            string plik = Path.Combine(this.textBoxFolder.Text, plikDanych);
            if (!File.Exists(plik))
            {
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "noDataFile", "noDataFile").Replace("%1%", plikDanych), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int mierniki, osoby;
            Importuj(plik, out mierniki, out osoby);
            KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "imported", "imported").Replace("%1%", mierniki.ToString()).Replace("%2%", osoby.ToString()), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult ends ShowDialog in importDataFromPE4, which then disposes the
            // form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds the meters and persons of the data file that the catalogues do not hold yet: a
        /// meter is known by its name, type and serial number, a person by first name, surname and
        /// licence number. The file is read from a copy, so opening it (which brings an older file
        /// up to date) leaves the previous program's file unchanged.
        /// </summary>
        internal static void Importuj(string plik, out int mierniki, out int osoby)
        {
            mierniki = osoby = 0;
            // A new Guid in "N" format names a folder no earlier import used, so the copy below
            // (without overwrite) does not meet an existing file.
            string katalog = Path.Combine(Path.GetTempPath(), "LannoTroImport" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            File.Copy(plik, Path.Combine(katalog, plikDanych));
            classUniwersalDataBase baza = Program.bazaDanych.Zasoby;
            // The copy is opened as a second database beside the program's own one, and the using
            // block closes it before the folder is deleted.
            using (classUniwersalDataBase stara = new classUniwersalDataBase(katalog + Path.DirectorySeparatorChar))
            {
                // The set starts with the catalogue's keys. Add returns false for a key already
                // present, so a row is skipped when the catalogue or an earlier row of the old
                // file has it. Because of &&, DodajMiernik runs only for new keys, and the count
                // grows only when it returns true.
                HashSet<string> znane = Klucze(baza.DajMierniki(""), "MIE_Name", "MIE_Typ", "MIE_SN");
                foreach (DataRow m in stara.DajMierniki("").Rows)
                {
                    if (znane.Add(Klucz(m, "MIE_Name", "MIE_Typ", "MIE_SN"))
                        && baza.DodajMiernik(m["MIE_Name"].ToString(), m["MIE_Typ"].ToString(), m["MIE_SN"].ToString(),
                            m["MIE_MaxValue"].ToString(), m["MIE_Precision"].ToString(), Data(m["MIE_CalibrationDate"]), Data(m["MIE_NextCalibrationDate"]),
                            m["MIE_CalibrationNumber"].ToString(), m["MIE_CalibrationLabolatory"].ToString(), m["MIE_CalibrationDocument"] as byte[]))
                    {
                        mierniki++;
                    }
                }
                // Rebuilt from the person catalogue. Note that DodajOsobe takes the surname before
                // the first name.
                znane = Klucze(baza.DajOsoby(""), "OSO_Imie", "OSO_Nazwisko", "OSO_NrUprawnien");
                foreach (DataRow o in stara.DajOsoby("").Rows)
                {
                    if (znane.Add(Klucz(o, "OSO_Imie", "OSO_Nazwisko", "OSO_NrUprawnien"))
                        && baza.DodajOsobe(o["OSO_Nazwisko"].ToString(), o["OSO_Imie"].ToString(), o["OSO_Adres"].ToString(), o["OSO_NrUprawnien"].ToString(),
                            o["OSO_Stanowisko"].ToString(), o["OSO_Podpis"] as byte[], Data(o["OSO_DataUprawnien"]), o["OSO_Uprawnienia"] as byte[]))
                    {
                        osoby++;
                    }
                }
            }
            // Pooled SQLite connections can keep the copied file open, so the pools are cleared
            // before the folder is removed.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            Directory.Delete(katalog, true);
        }

        /// <summary>
        /// Duplicate keys within the table collapse into one entry.
        /// </summary>
        private static HashSet<string> Klucze(DataTable tabela, params string[] kolumny)
        {
            HashSet<string> klucze = new HashSet<string>();
            foreach (DataRow wiersz in tabela.Rows)
            {
                klucze.Add(Klucz(wiersz, kolumny));
            }
            return klucze;
        }

        private static string Klucz(DataRow wiersz, params string[] kolumny)
        {
            // For example, "M1", "X", "5" gives "M1\nX\n5". The separator keeps ("AB","C") apart
            // from ("A","BC"). A DBNull cell turns into an empty string, so it matches an empty
            // text.
            return string.Join("\n", Array.ConvertAll(kolumny, k => wiersz[k].ToString()));
        }

        private static DateTime Data(object wartosc)
        {
            // Any value that is not a DateTime, such as DBNull from an empty column, becomes
            // DateTime.MinValue.
            return (wartosc is DateTime) ? (DateTime)wartosc : DateTime.MinValue;
        }

        /// <summary>
        /// AcceptButton makes Enter run the OK handler. buttonCancel's DialogResult closes the
        /// window without importing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.labelInfo = new KryptonLabel();
            this.textBoxFolder = new KryptonTextBox();
            this.buttonBrowse = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.buttonCancel);
            this.panel.Controls.Add(this.buttonOK);
            this.panel.Controls.Add(this.buttonBrowse);
            this.panel.Controls.Add(this.textBoxFolder);
            this.panel.Controls.Add(this.labelInfo);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = false;
            this.labelInfo.Location = new System.Drawing.Point(20, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(440, 60);
            this.labelInfo.Text = "labelInfo";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(20, 90);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(335, 24);
            this.textBoxFolder.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(365, 88);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(95, 28);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "buttonBrowse";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(260, 130);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 30);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(365, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 30);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "buttonCancel";
            // 
            // frmImportDataFromPE4
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(480, 180);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportDataFromPE4";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmImportDataFromPE4";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
