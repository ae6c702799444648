/*
 * Handles the main window's protocol lifecycle and the single editing panel it shows: it creates,
 * opens, saves, prints and closes the protocol held in Program.protokol, and swaps the child panel
 * held by kontrolkaChild. CreateNew and OtworzProtokol both call ZamknijProtokol first, so any
 * open protocol is flushed, offered for saving and cleared before a new classProtokol is assigned.
 * On success they show the ribbon and subscribe ObiectTree_ChangeCurrentTREk_1_ID to the tree's
 * change event, and from then on selecting a tree node picks the panel. The Open* methods replace
 * the panel only when another type is shown, then select the matching tree node. Interface text is
 * read from Program.interfaceLang, which LangItem_Click replaces at run time.
 */
namespace LannoTro
{
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using LannoTro.DastawcyDanych.Protocol;
    using LannoTro.KontrolkiGlowne;
    using LannoTro.KontrolkiGlowne.badania;
    using LannoTro.KontrolkiGlowne.importDanych;
    using LannoTro.KontrolkiGlowne.zalaczniki;
    using LannoTro.Pomocnicze;
    using LannoTro.Wydruk;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Timers;
    using System.Windows.Forms;

    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Each caption is looked up under the form's name, with the key also given as the
        /// fallback, so a missing translation shows the key itself. About half the items use their
        /// Tag as the key, so those items need a Tag set or ToString throws. autoSymbolCheckBox and
        /// itemCheckButtonAutoSymbolEnable share one key and so always show the same text.
        /// </summary>
        private void LoadSpecificText()
        {
            this.doubleRow.Text = Program.interfaceLang.ReadString(base.Name, this.doubleRow.Tag.ToString(), this.doubleRow.Tag.ToString());
            this.doubleMany.Text = Program.interfaceLang.ReadString(base.Name, this.doubleMany.Tag.ToString(), this.doubleMany.Tag.ToString());
            this.contexDoubleRowAsNewRow.Text = Program.interfaceLang.ReadString(base.Name, this.contexDoubleRowAsNewRow.Tag.ToString(), this.contexDoubleRowAsNewRow.Tag.ToString());
            this.contextDoubleRowOnlyEmptyCell.Text = Program.interfaceLang.ReadString(base.Name, this.contextDoubleRowOnlyEmptyCell.Tag.ToString(), this.contextDoubleRowOnlyEmptyCell.Tag.ToString());
            this.doubleManyOnEnd.Text = Program.interfaceLang.ReadString(base.Name, this.doubleManyOnEnd.Tag.ToString(), this.doubleManyOnEnd.Tag.ToString());
            this.doubleToEnd.Text = Program.interfaceLang.ReadString(base.Name, this.doubleToEnd.Tag.ToString(), this.doubleToEnd.Tag.ToString());
            this.autoFingerHeading.Text = Program.interfaceLang.ReadString(base.Name, "autoFingerHeading", "autoFingerHeading");
            this.contextMenuCheckButtonAutoFinger.Text = Program.interfaceLang.ReadString(base.Name, "contextMenuCheckButtonAutoFinger", "contextMenuCheckButtonAutoFinger");
            this.contextMenuAutofingerOnlyEmpty.Text = Program.interfaceLang.ReadString(base.Name, "contextMenuAutofingerOnlyEmpty", "contextMenuAutofingerOnlyEmpty");
            this.contextMenuAutoFingerAutoEdit.Text = Program.interfaceLang.ReadString(base.Name, "contextMenuAutoFingerAutoEdit", "contextMenuAutoFingerAutoEdit");
            this.autoSymbolHeading.Text = Program.interfaceLang.ReadString(base.Name, "autoSymbolHeading", "autoSymbolHeading");
            this.autoSymbolCheckBox.Text = Program.interfaceLang.ReadString(base.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
            this.statystykiProtocol.Text = Program.interfaceLang.ReadString(base.Name, "statystykiProtocol", "statystykiProtocol");
            this.statystykiFaktura.Text = Program.interfaceLang.ReadString(base.Name, "statystykiFaktura", "statystykiFaktura");
            this.itemAktyPrawneDefault.Text = Program.interfaceLang.ReadString(base.Name, this.itemAktyPrawneDefault.Tag.ToString(), this.itemAktyPrawneDefault.Tag.ToString());
            this.itemAktyPrawneOpenInWord.Text = Program.interfaceLang.ReadString(base.Name, this.itemAktyPrawneOpenInWord.Tag.ToString(), this.itemAktyPrawneOpenInWord.Tag.ToString());
            this.itemAktyPrawneSelectFile.Text = Program.interfaceLang.ReadString(base.Name, this.itemAktyPrawneSelectFile.Tag.ToString(), this.itemAktyPrawneSelectFile.Tag.ToString());
            this.itemAktyPrawneShowFile.Text = Program.interfaceLang.ReadString(base.Name, this.itemAktyPrawneShowFile.Tag.ToString(), this.itemAktyPrawneShowFile.Tag.ToString());
            this.itemCheckButtonAutoSymbolEnable.Text = Program.interfaceLang.ReadString(base.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
            this.contextMenuNewEmptyFile.Text = Program.interfaceLang.ReadString(base.Name, "contextMenuNewEmptyFile", "contextMenuNewEmptyFile");
            this.contextMenuNewFromMeter.Text = Program.interfaceLang.ReadString(base.Name, "contextMenuNewFromMeter", "contextMenuNewFromMeter");
        }

        private void LangItem_Click(object sender, EventArgs e)
        {
            // Only context-menu items are handled. The clicked item's caption is the language
            // name, used both to find the language XML file and as the value stored in the user
            // settings.
            if (sender is KryptonContextMenuItem)
            {
                // Read before the language object is replaced, so the error text comes from the
                // language that was active when the click happened.
                string message = Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction");
                try
                {
                    base.Cursor = Cursors.WaitCursor;
                    // The form is disabled and layout and painting are suspended while every
                    // caption is rewritten, so the user sees no half-translated state and cannot
                    // click during the switch.
                    base.Enabled = false;
                    base.Refresh();
                    base.Cursor = Cursors.WaitCursor;
                    base.SuspendLayout();
                    this.SuspendPaint();
                    string strName = ((KryptonContextMenuItem) sender).Text;
                    // Replacing the global language object changes the result of every later
                    // ReadString call, including the ones made by LoadAndSetLangInterface below.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(strName));
                    Program.bazaDanych.userProgramSetting.interfaceLang = strName;
                    Program.bazaDanych.LoadDataForLang(strName);
                    this.LoadAndSetLangInterface();
                    // The registration check is repeated after the switch with its text read
                    // through Program.Lang.
                    Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
                    base.Cursor = Cursors.WaitCursor;
                }
                catch (Exception exception)
                {
                    Logger.WriteError(base.Name + ".LangItem_Click:" + exception.Message, true);
                    // On failure the language object is rebuilt from the name held in the user
                    // settings, and the log file path is appended to the error message so the user
                    // can find the details.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
                    MessageBox.Show(message + Logger.PathToLogFile);
                }
                // Runs after both success and failure. It re-enables the form and resumes the
                // layout and painting suspended above.
                base.Enabled = true;
                base.ResumeLayout();
                this.ResumePaint();
                base.Refresh();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates a protocol with the default tree structure. A null or empty path makes the other
        /// overload ask for one.
        /// </summary>
        internal bool CreateNew(string plik)
        {
            return this.CreateNew(plik, true);
        }

        /// <summary>
        /// With no path, a save dialog asks for one; cancelling it leaves plik empty, so nothing is
        /// closed and false is returned. Otherwise the open protocol is closed first; if the user
        /// cancels that save prompt, false is returned and the old protocol stays. True is returned
        /// only when classProtokol.CreateNew succeeds.
        /// </summary>
        internal bool CreateNew(string plik, bool createDefaultTreeStructure)
        {
            bool flag = false;
            if (string.IsNullOrEmpty(plik))
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                // The fallback filter, used when the language file has no entry, limits the dialog
                // to *.sp2 files.
                dialog.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "Файлы программы Сонэл Протоколы (*.sp2)|*.sp2");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    plik = dialog.FileName;
                }
                dialog.Dispose();
            }
            if (!string.IsNullOrEmpty(plik))
            {
                base.Cursor = Cursors.WaitCursor;
                this.SuspendPaint();
                // The directory is remembered as soon as a path is known, even if closing the old
                // protocol is later cancelled.
                Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);
                if (!this.ZamknijProtokol())
                {
                    this.ResumePaint();
                    base.Cursor = Cursors.Default;
                    return false;
                }
                // ZamknijProtokol sets Program.protokol to null when it returns true, so a new
                // protocol is normally built here.
                if (Program.protokol == null)
                {
                    Program.protokol = new classProtokol(plik);
                    if (!Program.protokol.CreateNew(false, createDefaultTreeStructure))
                    {
                        MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                        // A failed creation is closed with false, the same call ZamknijProtokol
                        // makes when the user declines to save, and the global is cleared so no
                        // half-built protocol stays reachable.
                        Program.protokol.Close(false);
                        Program.protokol = null;
                        flag = false;
                    }
                    else
                    {
                        this.RibbonControlVisible(true);
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                // The tree-change handler is attached to each new protocol's tree; without it,
                // selecting nodes would open no panel.
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(this.ObiectTree_ChangeCurrentTREk_1_ID);
            }
            this.ResumePaint();
            base.Cursor = Cursors.Default;
            return flag;
        }

        /// <summary>
        /// Same flow as CreateNew, but the chosen file first passes through
        /// classOldTelbetorPEProtocolConvert, and auto-save is started on success. Everything after
        /// the dialog is inside a try, so any exception closes and clears the protocol and gives
        /// false.
        /// </summary>
        internal bool OtworzProtokol(string plik)
        {
            bool flag = false;
            if (string.IsNullOrEmpty(plik))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                dialog.Filter = Program.interfaceLang.ReadString("Other", "filterPE5file", "Файлы программы Сонэл Протоколы (*.sp2)|*.sp2");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    plik = dialog.FileName;
                }
                dialog.Dispose();
            }
            try
            {
                if (!string.IsNullOrEmpty(plik))
                {
                    base.Cursor = Cursors.WaitCursor;                    
                    // The status text's %1% is replaced by the bare file name, e.g.
                    // "C:\data\hall.sp2" puts "hall.sp2" there. The text is cleared again on every
                    // exit path.
                    this.ShowStatusBarText(Program.interfaceLang.ReadString(base.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(plik)));
                    this.SuspendPaint();
                    if (!this.ZamknijProtokol())
                    {
                        this.ResumePaint();
                        base.Cursor = Cursors.Default;
                        this.ShowStatusBarText("");
                        return false;
                    }
                    base.Cursor = Cursors.WaitCursor;
                    if (Program.protokol == null)
                    {
                        base.Cursor = Cursors.WaitCursor;
                        Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);
                        // A null result ends the open with false. Otherwise the returned path is
                        // used from here on, also for the recent-files list, and it may differ
                        // from the chosen one.
                        plik = classOldTelbetorPEProtocolConvert.Convert(plik);
                        if (plik != null)
                        {
                            Program.protokol = new classProtokol(plik);
                            bool addDefaultTreeStructure = false;
                            if (!Program.protokol.Open(addDefaultTreeStructure, false, false))
                            {
                                KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                flag = false;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    base.Cursor = Cursors.WaitCursor;
                    if (flag)
                    {
                        base.Cursor = Cursors.WaitCursor;
                        Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                        kontrolkaChild.ZamknijOknoDziecka();
                        // Walks backwards because disposing a control removes it from Controls,
                        // which would shift later indexes. The ribbon, status strips and work area
                        // are kept, and unlike ZamknijProtokol this loop also removes the start
                        // screen.
                        for (int i = base.Controls.Count - 1; i >= 0; i--)
                        {
                            if ((!(base.Controls[i] is KryptonRibbon) && !(base.Controls[i] is StatusStrip)) && (base.Controls[i].Name != "obszarRoboczy"))
                            {
                                base.Controls[i].Hide();
                                base.Controls[i].Dispose();
                            }
                        }
                        this.RibbonControlVisible(true);
                        Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(this.ObiectTree_ChangeCurrentTREk_1_ID);
                        // Auto-save runs only for a protocol opened here; ZamknijProtokol stops it
                        // with OffAutoSave.
                        this.InitialiseAutoSave();
                        base.Cursor = Cursors.WaitCursor;
                    }
                    else if (Program.protokol != null)
                    {
                        Program.protokol.Close(false);
                        Program.protokol = null;
                    }
                }
            }
            catch (Exception)
            {
                flag = false;
                if (Program.protokol != null)
                {
                    Program.protokol.Close(false);
                }
                Program.protokol = null;
            }
            this.ResumePaint();
            base.Cursor = Cursors.Default;
            this.ShowStatusBarText("");
            return flag;
        }

        /// <summary>
        /// Returns false only when the user picks Cancel on the save prompt. Auto-save is stopped
        /// first so it cannot fire while the prompt is open. The child panel is closed before
        /// isModified is read, so edits still in the panel count as changes. Yes closes with
        /// saving, No closes without it. When there is no protocol, it still clears the panels,
        /// hides the ribbon and returns true.
        /// </summary>
        internal bool ZamknijProtokol()
        {
            bool flag = false;
            this.OffAutoSave();
            if (Program.protokol != null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
                if (Program.protokol.isModified)
                {
                    DialogResult result = KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(base.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Yes)
                    {
                        flag = true;
                    }
                    if (result == DialogResult.Cancel)
                    {
                        // On Cancel the panel has already been closed and auto-save is off, but
                        // the protocol stays loaded and Program.protokol is unchanged.
                        return false;
                    }
                }
            }
            kontrolkaChild.ZamknijOknoDziecka();
            for (int i = base.Controls.Count - 1; i >= 0; i--)
            {
                // Besides the ribbon, status strips and work area, the start screen is kept here,
                // so closing from the start screen does not remove it.
                if ((!(base.Controls[i] is KryptonRibbon) && !(base.Controls[i] is StatusStrip)) && ((base.Controls[i].Name != "obszarRoboczy") && (base.Controls[i].Name != "startControlClass")))
                {
                    base.Controls[i].Hide();
                    base.Controls[i].Dispose();
                }
            }
            this.RibbonControlVisible(false);
            if (Program.protokol != null)
            {
                Program.protokol.Close(flag);
                Program.protokol = null;
            }
            return true;
        }

        /// <summary>
        /// Picks the editing panel for the selected tree node. A null node closes the panel. The
        /// definition node is recognised by TREk_1_ID of -1 plus its name, and the attachment nodes
        /// by TREk_1_ID of -1 plus a ZalcznikiType name. Any other node is a tested object. The
        /// MPI530 group is shown only for definitions, and only when compatibility is enabled in
        /// the settings and Program.ShowMPI530 is set.
        /// </summary>
        private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (currentObject == null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
            else if ((currentObject.TREk_1_ID == -1) && (currentObject.name == TableAndElements.DEFINITION.ToString()))
            {
                this.OpenDefinicionOfProtocol();
                this.groupMPI530.Visible = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 && Program.ShowMPI530;
            }
            else
            {
                ZalcznikiType typ;
                if ((currentObject.TREk_1_ID == -1) && Enum.TryParse(currentObject.name, out typ))
                {
                    this.OpenZalacznik(typ, currentObject);
                    this.groupMPI530.Visible = false;
                }
                else
                {
                    // A tested-object panel that is already open is reloaded for the new node
                    // instead of being recreated.
                    if (kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
                    {
                        ((mainObiectBadania)kontrolkaChild.oknoDziecka).ReloadMainObjectBadania(currentObject);
                    }
                    else
                    {
                        // The new panel receives the ribbon's table gallery, so the gallery can
                        // act on the tables of the tested object shown.
                        kontrolkaChild.oknoDziecka = new mainObiectBadania(currentObject, this.galleryTableInProtocol);
                    }
                    this.groupMPI530.Visible = false;
                }
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Replaces the panel only when it is not already the definition panel. Setting the tree's
        /// current node afterwards may raise the tree-change event again; the type check then stops
        /// a second panel from being created.
        /// </summary>
        internal void OpenDefinicionOfProtocol()
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(controlDefinicje))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                kontrolkaChild.oknoDziecka = new controlDefinicje();
                Program.protokol.ObiectTree.CurrentTREk_1_ID = TableAndElements.DEFINITION.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the panel of an attachment node, made by ProtocolZalaczniki.UtworzKontrolkeZalacznika
        /// for the node's id (-1, the protocol). The panel is replaced only when another panel or
        /// another attachment is shown, so selecting the same node again keeps its unsaved state.
        /// </summary>
        internal void OpenZalacznik(ZalcznikiType typ, ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            ControlZalacznik otwarty = kontrolkaChild.oknoDziecka as ControlZalacznik;
            if ((otwarty == null) || (otwarty.TypZalacznika != typ))
            {
                // The open panel is closed, and so saved, before the new one reads the protocol.
                kontrolkaChild.ZamknijOknoDziecka();
                kontrolkaChild.oknoDziecka = ProtocolZalaczniki.UtworzKontrolkeZalacznika(typ, currentObject.TREk_1_ID);
                // Selecting the tree node this way can raise ChangeCurrentTREk_1_ID again; the
                // check above then stops a second panel from being created.
                Program.protokol.ObiectTree.CurrentTREk_1_ID = typ.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the inspection panel for the node's id unless one is already shown, then selects
        /// the Inspection node in the tree.
        /// </summary>
        internal void OpenAdditionInspection(ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(AdditionInspection))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                kontrolkaChild.oknoDziecka = new AdditionInspection(currentObject.TREk_1_ID);
                Program.protokol.ObiectTree.CurrentTREk_1_ID = ZalcznikiType.Inspection.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// SetSource is called before the panel is assigned, so the instrument table already has
        /// the node's data when it is shown.
        /// </summary>
        internal void OpenMierniki(ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(TableMierniki))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                TableMierniki mierniki = new TableMierniki();
                mierniki.SetSource(currentObject.TREk_1_ID);
                kontrolkaChild.oknoDziecka = mierniki;
                Program.protokol.ObiectTree.CurrentTREk_1_ID = ZalcznikiType.Mierniki.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a TablePlan for the node's id unless one is already shown, then selects the
        /// TablePlan node.
        /// </summary>
        internal void OpenTablePlan(ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(TablePlan))
            {
                TablePlan plan = new TablePlan(currentObject.TREk_1_ID);
                kontrolkaChild.oknoDziecka = plan;
                Program.protokol.ObiectTree.CurrentTREk_1_ID = ZalcznikiType.TablePlan.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the basic-data panel for the node's id unless one is already shown, then selects
        /// the BasicData node.
        /// </summary>
        internal void OpenBasicData(ProtocolClassTree.TreeObject currentObject)
        {
            base.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            base.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(AdditionBasicData))
            {
                AdditionBasicData data = new AdditionBasicData(currentObject.TREk_1_ID);
                kontrolkaChild.oknoDziecka = data;
                Program.protokol.ObiectTree.CurrentTREk_1_ID = ZalcznikiType.BasicData.ToString();
            }
            base.ResumeLayout();
            this.ResumePaint();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Matches against each tab's Tag, not its caption, and selects the first match. An unknown
        /// name leaves the selected tab unchanged. Every tab checked before the match needs a Tag,
        /// or ToString throws.
        /// </summary>
        internal void SetCurrentTab(string tabName)
        {
            for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
            {
                if (this.kryptonRibbon.RibbonTabs[i].Tag.ToString() == tabName)
                {
                    this.kryptonRibbon.SelectedTab = this.kryptonRibbon.RibbonTabs[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Showing the ribbon always disposes the start screen and selects the protocol elements
        /// tab. Hiding it hides every tab but the data tab, not only the three shown here.
        /// </summary>
        public void RibbonControlVisible(bool show)
        {
            // With no protocol the ribbon is collapsed and its minimize button hidden, so the user
            // cannot expand it.
            this.kryptonRibbon.MinimizedMode = !show;
            this.kryptonRibbon.ShowMinimizeButton = show;
            if (!show)
            {
                for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
                {
                    this.kryptonRibbon.RibbonTabs[i].Visible = false;
                }
                // The catalogues on the data tab need no protocol, so its header stays.
                this.tabDane.Visible = true;
                this.DisposeNavigationBar();
            }
            else
            {
                // The start screen is removed from Controls once a protocol is shown, so it cannot
                // cover the work area.
                if (base.Controls.ContainsKey("startControlClass"))
                {
                    base.Controls["startControlClass"].Hide();
                    base.Controls["startControlClass"].Dispose();
                }
                this.tabMain.Visible = true;
                this.tabDane.Visible = true;
                this.tabProtocolElements.Visible = true;
                this.kryptonRibbon.SelectedTab = this.tabProtocolElements;
                this.ShowNavigationBar();
            }
            // The work area is shown only while a protocol is shown.
            this.obszarRoboczy.Visible = show;
        }

        /// <summary>
        /// Returns to the start screen: the panel is closed, the ribbon hidden, and a fresh
        /// startControlClass is added.
        /// </summary>
        public void ShowStartControlChild()
        {
            kontrolkaChild.ZamknijOknoDziecka();
            this.RibbonControlVisible(false);
            base.Refresh();
            this.SuspendPaint();
            Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
            startControlClass class2 = new startControlClass();
            class2.Dock = DockStyle.Fill;
            base.Controls.Add(class2);
            // Index 0 puts the control on top of the z-order and makes it dock last, so Fill takes
            // only the space left by the ribbon and status strip.
            base.Controls.SetChildIndex(class2, 0);
            // Pending messages are handled before painting resumes, so the start screen has a
            // layout when it is first drawn. Its text is loaded only after the form is visible.
            Application.DoEvents();
            this.ResumePaint();
            base.Refresh();
            class2.ReloadInterface();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pushes edits from the open panel into the protocol before save or print. The definition,
        /// inspection and instrument panels and the tables of a tested object are flushed always,
        /// the other attachment panels when they were edited, and any other panel type is left as
        /// it is.
        /// </summary>
        internal void AcceptChangeInChildrenControl()
        {
            // The branches are checked in order and at most one runs. A panel of another type is
            // left unsaved.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(controlDefinicje))
            {
                ((controlDefinicje)kontrolkaChild.oknoDziecka).ZapiszDane();
            }
            else if (kontrolkaChild.GetTypOknoDziecka == typeof(AdditionInspection))
            {
                ((AdditionInspection)kontrolkaChild.oknoDziecka).SaveData(true);
            }
            else if (kontrolkaChild.GetTypOknoDziecka == typeof(TableMierniki))
            {
                ((TableMierniki)kontrolkaChild.oknoDziecka).SaveData(true);
            }
            else if ((kontrolkaChild.oknoDziecka is ControlZalacznik) && kontrolkaChild.oknoDziecka.isModified)
            {
                kontrolkaChild.oknoDziecka.SaveData(true);
            }
            else if (kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
            {
                ((mainObiectBadania)kontrolkaChild.oknoDziecka).SaveData(true);
            }
        }

        /// <summary>
        /// Enables or disables the ribbon button of the given field name, as the open table asks
        /// (e.g. "buttonDelete"); a name the ribbon has no button for changes nothing.
        /// </summary>
        internal void SetEnableState(string controlName, bool enable)
        {
            // Looks up a non-public instance field of this form by exact, case-sensitive name.
            // Anything that is not a ribbon group button is ignored, so the call is a no-op for
            // unknown names or other control types.
            FieldInfo pole = typeof(MainFormClass).GetField(controlName, BindingFlags.Instance | BindingFlags.NonPublic);
            if ((pole != null) && (pole.GetValue(this) is KryptonRibbonGroupButton))
            {
                ((KryptonRibbonGroupButton)pole.GetValue(this)).Enabled = enable;
            }
        }

        /// <summary>
        /// True when the clipboard holds something the open table can paste: rows or cells of a
        /// table of this program, or text. Asked by the table shown in the tested-object panel.
        /// An empty clipboard gives no data object under Mono, so there is nothing to paste.
        /// </summary>
        internal bool ClipboardContainsTableData()
        {
            if (Clipboard.GetDataObject() == null) return false;
            // Valid only while the tested-object panel is open, since the cast assumes it. Any
            // clipboard kind other than "Unknown" counts as pasteable.
            return ((mainObiectBadania)kontrolkaChild.oknoDziecka).AktywnaTabela.AnalizaSchowka() != "Unknown";
        }

        private void buttonNewFile_Click(object sender, EventArgs e)
        {
            // The null path makes CreateNew show its save dialog.
            this.CreateNew(null);
        }

        private void bittonOpenProtokol_Click(object sender, EventArgs e)
        {
            // The null path makes OtworzProtokol show its open dialog.
            this.OtworzProtokol(null);
        }

        private void buttonCloseProtocol_Click(object sender, EventArgs e)
        {
            // The start screen is shown only after a close the user did not cancel.
            if (this.ZamknijProtokol())
            {
                this.ShowStartControlChild();
            }
        }

        /// <summary>
        /// Closing the main window closes the protocol as the Close button does; Cancel on its save
        /// prompt keeps the window open.
        /// </summary>
        private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !this.ZamknijProtokol();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Edits are flushed into the protocol first so the printout includes what is still
            // open in the panel.
            this.AcceptChangeInChildrenControl();
            base.Cursor = Cursors.WaitCursor;
            Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
            frmPrintOptions.ShowPrintDialog();
            base.Cursor = Cursors.Default;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Edits are flushed first so isModified includes them. An unmodified protocol is
            // neither prompted for nor saved, and answering No leaves the changes unsaved but
            // still in memory.
            this.AcceptChangeInChildrenControl();
            if (Program.protokol.isModified && (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(base.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3) == DialogResult.Yes))
            {
                base.Cursor = Cursors.WaitCursor;
                base.SuspendLayout();
                this.SuspendPaint();
                Program.protokol.Save();
                this.ResumePaint();
                base.ResumeLayout();
                base.Cursor = Cursors.Default;
            }
        }
    }
}
