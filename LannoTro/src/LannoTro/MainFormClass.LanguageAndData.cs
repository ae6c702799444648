namespace LannoTro
{
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using LannoTro.KontrolkiGlowne;
    using LannoTro.Pomocnicze;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MainFormClass
    {
        /// <summary>
        /// The user's setting that names the legal-acts file.
        /// </summary>
        private const string keyAktyPrawne = "aktyPrawne";

        /// <summary>
        /// Builds the language menu, one item per shipped language file with the interface
        /// language checked, and sets the texts of the window in the interface language: the
        /// ribbon's tabs (hidden ones too), groups and buttons by their Tag, the other controls
        /// (the open panel, the navigation bar and the start screen load their own texts) and the
        /// special menu items. A text without a key in the language file stays as it is.
        /// </summary>
        private void LoadAndSetLangInterface()
        {
            this.contextMenuJezyk.Items.Clear();
            foreach (string jezyk in langSource.ListaJezykow())
            {
                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Text = jezyk;
                item.Checked = jezyk == Program.bazaDanych.userProgramSetting.interfaceLang;
                item.Click += new EventHandler(this.LangItem_Click);
                this.contextMenuJezyk.Items.Add(item);
            }
            foreach (KryptonRibbonTab tab in this.kryptonRibbon.RibbonTabs)
            {
                tab.Text = this.TekstWstazki(tab.Tag, tab.Text);
                foreach (KryptonRibbonGroup group in tab.Groups)
                {
                    group.TextLine1 = this.TekstWstazki(group.Tag, group.TextLine1);
                    foreach (KryptonRibbonGroupContainer container in group.Items)
                    {
                        foreach (KryptonRibbonGroupButton button in container.Items.OfType<KryptonRibbonGroupButton>())
                        {
                            button.TextLine1 = this.TekstWstazki(button.Tag, button.TextLine1);
                        }
                    }
                }
            }
            Program.interfaceLang.WczytajAutoDlaKontenera(base.Controls, false, base.Name, new List<string> { this.kryptonRibbon.Name });
            this.LoadSpecificText();
        }

        private string TekstWstazki(object tag, string tekst)
        {
            return (tag is string) ? Program.interfaceLang.ReadString(base.Name, (string)tag, tekst) : tekst;
        }

        private void statystykiProtocol_Click(object sender, EventArgs e)
        {
            this.AcceptChangeInChildrenControl();
            frmStatystyki.PokazStatystyki(this, false);
        }

        private void statystykiFaktura_Click(object sender, EventArgs e)
        {
            this.AcceptChangeInChildrenControl();
            frmStatystyki.PokazStatystyki(this, true);
        }

        /// <summary>
        /// The legal-acts file the user selected. When it is missing, or przywrocDomyslny is set,
        /// the program's default legal acts are written into the user's data folder and become the
        /// legal-acts file again. Null when they cannot be written.
        /// </summary>
        private string PlikAktowPrawnych(bool przywrocDomyslny)
        {
            string plik = Program.bazaDanych.userProgramSetting.GetValue(keyAktyPrawne, "");
            if (przywrocDomyslny || !File.Exists(plik))
            {
                plik = lannoTro.resource.Zasoby.backUpDefaultAktyPrawne(Path.Combine(ApplicationDataAndAccesInSystem.CurrentUserDataDirectory, "aktyPrawne.rtf"));
                if (plik != null)
                {
                    Program.bazaDanych.userProgramSetting.SetValue(keyAktyPrawne, plik);
                }
            }
            return plik;
        }

        /// <summary>
        /// Restores the default legal acts and shows them.
        /// </summary>
        private void itemAktyPrawneDefault_Click(object sender, EventArgs e)
        {
            this.PokazAktyPrawne(this.PlikAktowPrawnych(true));
        }

        private void itemAktyPrawneShowFile_Click(object sender, EventArgs e)
        {
            this.PokazAktyPrawne(this.PlikAktowPrawnych(false));
        }

        /// <summary>
        /// Hands the legal-acts file to the program the system opens RTF files with.
        /// </summary>
        private void itemAktyPrawneOpenInWord_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.PlikAktowPrawnych(false));
            }
            catch (Exception exception)
            {
                Logger.WriteError(base.Name + ".itemAktyPrawneOpenInWord_Click:" + exception.Message, true);
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(base.Name, "aktyPrawneNoViewer", "aktyPrawneNoViewer"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Makes an RTF file the user chooses the legal-acts file.
        /// </summary>
        private void itemAktyPrawneSelectFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Program.interfaceLang.ReadString(base.Name, "filterAktyPrawne", "filterAktyPrawne");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Program.bazaDanych.userProgramSetting.SetValue(keyAktyPrawne, dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Shows the RTF file read-only in a window of its own.
        /// </summary>
        private void PokazAktyPrawne(string plik)
        {
            using (KryptonForm okno = new KryptonForm())
            {
                RichTextBox tekst = new RichTextBox();
                tekst.Dock = DockStyle.Fill;
                tekst.ReadOnly = true;
                try
                {
                    tekst.LoadFile(plik, RichTextBoxStreamType.RichText);
                }
                catch (Exception exception)
                {
                    Logger.WriteError(base.Name + ".PokazAktyPrawne:" + exception.Message, true);
                    MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction") + Logger.PathToLogFile);
                    return;
                }
                okno.Controls.Add(tekst);
                okno.Text = Path.GetFileName(plik);
                okno.Size = new System.Drawing.Size(700, 600);
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sends the structure of the protocol's tested objects, with the measuring points of
        /// each, to the meter.
        /// </summary>
        private void buttonWyslijStrukture_Click(object sender, EventArgs e)
        {
            this.AcceptChangeInChildrenControl();
            using (Reader5.SendStructure.frmSendStructure okno = new Reader5.SendStructure.frmSendStructure(Program.protokol.GetklientStructure(), Program.protokol.GetAllTestPoinfOfObiect))
            {
                okno.ShowDialog(this);
            }
        }
    }
}
