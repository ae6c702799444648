namespace LannoTro
{
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using System.Windows.Forms;

    public partial class MainFormClass
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez program

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonNewFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.bittonOpenProtokol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tripleClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSaveAs = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCloseProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupUndo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleUndo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonUndo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.triplePrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonStatystyki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabDane = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupBazaDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleBazaDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonMierniki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPomiarowcy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupProgram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleProgram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonJezyk = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAktyPrawne = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuJezyk = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.tabProtocolElements = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupTables = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleTables = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.customGallery = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.galleryTableInProtocol = new ComponentFactory.Krypton.Ribbon.KryptonGallery();
            this.groupTableTools = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.linesTable1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.linesTable2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.linesTable3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.linesTable4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.linesTable5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.linesTable6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.buttonCopy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDouble = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAutoFill = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAutoSymbol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonUwagi = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAutoFinger = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportExcel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonOknoDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonOknoDanychSS = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupMPI530 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleMPI530 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonWyslijStrukture = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.obszarRoboczy = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuUndo = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.contextMenuDouble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.doubleRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.doubleMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.doubleToEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.doubleManyOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleSeparator = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.contexDoubleRowAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextDoubleRowOnlyEmptyCell = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuAutoFinger = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.autoFingerHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.contextMenuCheckButtonAutoFinger = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuAutofingerOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuAutoFingerAutoEdit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.autoSymbolHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.autoSymbolCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuAutoSymbol = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.itemCheckButtonAutoSymbolEnable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuStatystyki = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.statystykiProtocol = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.statystykiFaktura = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuAktyPrawne = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.itemAktyPrawneDefault = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemAktyPrawneOpenInWord = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemAktyPrawneSelectFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemAktyPrawneShowFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuNewFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.contextMenuNewEmptyFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuNewFromMeter = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain,
            this.tabDane,
            this.tabProtocolElements});
            this.kryptonRibbon.SelectedTab = this.tabMain;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFile,
            this.groupUndo,
            this.groupPrint});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "Main";
            // 
            // groupFile
            // 
            this.groupFile.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleFile,
            this.tripleClose});
            this.groupFile.Tag = "groupFile";
            this.groupFile.TextLine1 = "Protocol";
            // 
            // tripleFile
            // 
            this.tripleFile.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonNewFile,
            this.bittonOpenProtokol,
            this.buttonSave});
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.Tag = "buttonNewFile";
            this.buttonNewFile.TextLine1 = "New";
            this.buttonNewFile.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // bittonOpenProtokol
            // 
            this.bittonOpenProtokol.Tag = "bittonOpenProtokol";
            this.bittonOpenProtokol.TextLine1 = "Open";
            this.bittonOpenProtokol.Click += new System.EventHandler(this.bittonOpenProtokol_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tripleClose
            // 
            this.tripleClose.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSaveAs,
            this.buttonCloseProtocol});
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Tag = "buttonSaveAs";
            this.buttonSaveAs.TextLine1 = "Save as";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonCloseProtocol
            // 
            this.buttonCloseProtocol.Tag = "buttonCloseProtocol";
            this.buttonCloseProtocol.TextLine1 = "Close";
            this.buttonCloseProtocol.Click += new System.EventHandler(this.buttonCloseProtocol_Click);
            // 
            // groupUndo
            // 
            this.groupUndo.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleUndo});
            this.groupUndo.Tag = "groupUndo";
            this.groupUndo.TextLine1 = "Edit";
            // 
            // tripleUndo
            // 
            this.tripleUndo.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUndo});
            // 
            // buttonUndo
            // 
            this.buttonUndo.Enabled = false;
            this.buttonUndo.Tag = "buttonUndo";
            this.buttonUndo.TextLine1 = "Undo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // groupPrint
            // 
            this.groupPrint.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.triplePrint});
            this.groupPrint.Tag = "groupPrint";
            this.groupPrint.TextLine1 = "Print";
            // 
            // triplePrint
            // 
            this.triplePrint.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonStatystyki});
            // 
            // buttonPrint
            // 
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "Print";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonStatystyki
            // 
            this.buttonStatystyki.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.buttonStatystyki.KryptonContextMenu = this.contextMenuStatystyki;
            this.buttonStatystyki.Tag = "buttonStatystyki";
            this.buttonStatystyki.TextLine1 = "Statistics";
            // 
            // tabDane
            // 
            this.tabDane.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupBazaDanych,
            this.groupProgram});
            this.tabDane.Tag = "tabDane";
            this.tabDane.Text = "Data";
            // 
            // groupBazaDanych
            // 
            this.groupBazaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleBazaDanych});
            this.groupBazaDanych.Tag = "groupBazaDanych";
            this.groupBazaDanych.TextLine1 = "Catalogues";
            // 
            // tripleBazaDanych
            // 
            this.tripleBazaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonMierniki,
            this.buttonPomiarowcy});
            // 
            // buttonMierniki
            // 
            this.buttonMierniki.ImageLarge = global::LannoTro.Properties.Resources.mierniki_32;
            this.buttonMierniki.Tag = "buttonMierniki";
            this.buttonMierniki.TextLine1 = "Meters";
            this.buttonMierniki.Click += new System.EventHandler(this.buttonMierniki_Click);
            // 
            // buttonPomiarowcy
            // 
            this.buttonPomiarowcy.ImageLarge = global::LannoTro.Properties.Resources.signature_32;
            this.buttonPomiarowcy.Tag = "buttonPomiarowcy";
            this.buttonPomiarowcy.TextLine1 = "Persons";
            this.buttonPomiarowcy.Click += new System.EventHandler(this.buttonPomiarowcy_Click);
            // 
            // groupProgram
            // 
            this.groupProgram.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleProgram});
            this.groupProgram.Tag = "groupProgram";
            this.groupProgram.TextLine1 = "Program";
            // 
            // tripleProgram
            // 
            this.tripleProgram.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonJezyk,
            this.buttonAktyPrawne});
            // 
            // buttonJezyk
            // 
            this.buttonJezyk.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.buttonJezyk.KryptonContextMenu = this.contextMenuJezyk;
            this.buttonJezyk.Tag = "buttonJezyk";
            this.buttonJezyk.TextLine1 = "Language";
            // 
            // buttonAktyPrawne
            // 
            this.buttonAktyPrawne.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.buttonAktyPrawne.KryptonContextMenu = this.contextMenuAktyPrawne;
            this.buttonAktyPrawne.Tag = "buttonAktyPrawne";
            this.buttonAktyPrawne.TextLine1 = "Legal acts";
            // 
            // tabProtocolElements
            // 
            this.tabProtocolElements.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupTables,
            this.groupTableTools,
            this.groupMPI530});
            this.tabProtocolElements.Tag = "tabProtocolElements";
            this.tabProtocolElements.Text = "Protocol elements";
            // 
            // groupTables
            // 
            this.groupTables.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleTables});
            this.groupTables.Tag = "groupTables";
            this.groupTables.TextLine1 = "Tables";
            // 
            // tripleTables
            // 
            this.tripleTables.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.customGallery});
            // 
            // customGallery
            // 
            this.customGallery.CustomControl = this.galleryTableInProtocol;
            // 
            // galleryTableInProtocol
            // 
            this.galleryTableInProtocol.Name = "galleryTableInProtocol";
            this.galleryTableInProtocol.Size = new System.Drawing.Size(400, 70);
            // 
            // groupTableTools
            // 
            this.groupTableTools.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.linesTable1,
            this.linesTable2,
            this.linesTable3,
            this.linesTable4,
            this.linesTable5,
            this.linesTable6});
            this.groupTableTools.Tag = "groupTableTools";
            this.groupTableTools.TextLine1 = "Table";
            // 
            // linesTable1
            // 
            this.linesTable1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonCopy,
            this.buttonCut});
            // 
            // linesTable2
            // 
            this.linesTable2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPaste,
            this.buttonDelete});
            // 
            // linesTable3
            // 
            this.linesTable3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDouble,
            this.buttonAutoFill});
            // 
            // linesTable4
            // 
            this.linesTable4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAutoSymbol,
            this.buttonUwagi});
            // 
            // linesTable5
            // 
            this.linesTable5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAutoFinger,
            this.buttonExportExcel});
            // 
            // linesTable6
            // 
            this.linesTable6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonOknoDanych,
            this.buttonOknoDanychSS});
            // 
            // buttonCopy
            // 
            this.buttonCopy.Tag = "buttonCopy";
            this.buttonCopy.TextLine1 = "Copy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.Tag = "buttonCut";
            this.buttonCut.TextLine1 = "Cut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Tag = "buttonPaste";
            this.buttonPaste.TextLine1 = "Paste";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDouble
            // 
            this.buttonDouble.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.buttonDouble.KryptonContextMenu = this.contextMenuDouble;
            this.buttonDouble.Tag = "buttonDouble";
            this.buttonDouble.TextLine1 = "Double";
            // 
            // buttonAutoFill
            // 
            this.buttonAutoFill.Tag = "buttonAutoFill";
            this.buttonAutoFill.TextLine1 = "Auto fill";
            this.buttonAutoFill.Click += new System.EventHandler(this.buttonAutoFill_Click);
            // 
            // buttonAutoSymbol
            // 
            this.buttonAutoSymbol.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAutoSymbol.KryptonContextMenu = this.contextMenuAutoSymbol;
            this.buttonAutoSymbol.Tag = "buttonAutoSymbol";
            this.buttonAutoSymbol.TextLine1 = "Auto symbol";
            this.buttonAutoSymbol.Click += new System.EventHandler(this.buttonAutoSymbol_Click);
            // 
            // buttonUwagi
            // 
            this.buttonUwagi.Tag = "buttonUwagi";
            this.buttonUwagi.TextLine1 = "Remark";
            this.buttonUwagi.Click += new System.EventHandler(this.buttonUwagi_Click);
            // 
            // buttonAutoFinger
            // 
            this.buttonAutoFinger.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.buttonAutoFinger.KryptonContextMenu = this.contextMenuAutoFinger;
            this.buttonAutoFinger.Tag = "buttonAutoFinger";
            this.buttonAutoFinger.TextLine1 = "Auto finger";
            // 
            // buttonExportExcel
            // 
            this.buttonExportExcel.Tag = "buttonExportExcel";
            this.buttonExportExcel.TextLine1 = "Export";
            this.buttonExportExcel.Click += new System.EventHandler(this.buttonExportExcel_Click);
            // 
            // buttonOknoDanych
            // 
            this.buttonOknoDanych.Tag = "buttonOknoDanych";
            this.buttonOknoDanych.TextLine1 = "Meter readings";
            this.buttonOknoDanych.Click += new System.EventHandler(this.buttonOknoDanych_Click);
            // 
            // buttonOknoDanychSS
            // 
            this.buttonOknoDanychSS.Tag = "buttonOknoDanychSS";
            this.buttonOknoDanychSS.TextLine1 = "Schematic data";
            this.buttonOknoDanychSS.Click += new System.EventHandler(this.buttonOknoDanychSS_Click);
            // 
            // groupMPI530
            // 
            this.groupMPI530.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleMPI530});
            this.groupMPI530.Tag = "groupMPI530";
            this.groupMPI530.TextLine1 = "Meter";
            this.groupMPI530.Visible = false;
            // 
            // tripleMPI530
            // 
            this.tripleMPI530.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonWyslijStrukture});
            // 
            // buttonWyslijStrukture
            // 
            this.buttonWyslijStrukture.Tag = "buttonWyslijStrukture";
            this.buttonWyslijStrukture.TextLine1 = "Send structure";
            this.buttonWyslijStrukture.Click += new System.EventHandler(this.buttonWyslijStrukture_Click);
            // 
            // obszarRoboczy
            // 
            this.obszarRoboczy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obszarRoboczy.Name = "obszarRoboczy";
            this.obszarRoboczy.Visible = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusProgressBar});
            this.statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Name = "statusProgressBar";
            this.statusProgressBar.Size = new System.Drawing.Size(200, 16);
            this.statusProgressBar.Visible = false;
            // 
            // contextMenuDouble
            // 
            this.contextMenuDouble.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.doubleRow,
            this.doubleMany,
            this.doubleToEnd,
            this.doubleManyOnEnd,
            this.contextMenuDoubleSeparator,
            this.contexDoubleRowAsNewRow,
            this.contextDoubleRowOnlyEmptyCell});
            this.doubleRow.Tag = "doubleRow";
            this.doubleRow.Text = "doubleRow";
            this.doubleRow.Click += new System.EventHandler(this.doubleRow_Click);
            this.doubleMany.Tag = "doubleMany";
            this.doubleMany.Text = "doubleMany";
            this.doubleMany.Click += new System.EventHandler(this.doubleMany_Click);
            this.doubleToEnd.Tag = "doubleToEnd";
            this.doubleToEnd.Text = "doubleToEnd";
            this.doubleToEnd.Click += new System.EventHandler(this.doubleToEnd_Click);
            this.doubleManyOnEnd.Tag = "doubleManyOnEnd";
            this.doubleManyOnEnd.Text = "doubleManyOnEnd";
            this.doubleManyOnEnd.Click += new System.EventHandler(this.doubleManyOnEnd_Click);
            this.contexDoubleRowAsNewRow.Tag = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.Text = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.CheckOnClick = true;
            this.contextDoubleRowOnlyEmptyCell.Tag = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.Text = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.CheckOnClick = true;
            // 
            // contextMenuAutoFinger
            // 
            this.contextMenuAutoFinger.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.autoFingerHeading,
            this.contextMenuCheckButtonAutoFinger,
            this.contextMenuAutofingerOnlyEmpty,
            this.contextMenuAutoFingerAutoEdit,
            this.autoSymbolHeading,
            this.autoSymbolCheckBox});
            this.autoFingerHeading.Text = "autoFingerHeading";
            this.contextMenuCheckButtonAutoFinger.Text = "contextMenuCheckButtonAutoFinger";
            this.contextMenuCheckButtonAutoFinger.CheckOnClick = true;
            this.contextMenuCheckButtonAutoFinger.Click += new System.EventHandler(this.autoFinger_Click);
            this.contextMenuAutofingerOnlyEmpty.Text = "contextMenuAutofingerOnlyEmpty";
            this.contextMenuAutofingerOnlyEmpty.CheckOnClick = true;
            this.contextMenuAutofingerOnlyEmpty.Click += new System.EventHandler(this.autoFinger_Click);
            this.contextMenuAutoFingerAutoEdit.Text = "contextMenuAutoFingerAutoEdit";
            this.contextMenuAutoFingerAutoEdit.CheckOnClick = true;
            this.contextMenuAutoFingerAutoEdit.Click += new System.EventHandler(this.autoFinger_Click);
            this.autoSymbolHeading.Text = "autoSymbolHeading";
            this.autoSymbolCheckBox.Text = "itemCheckButtonAutoSymbolEnable";
            this.autoSymbolCheckBox.CheckOnClick = true;
            this.autoSymbolCheckBox.Click += new System.EventHandler(this.autoSymbolEnable_Click);
            // 
            // contextMenuAutoSymbol
            // 
            this.contextMenuAutoSymbol.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemCheckButtonAutoSymbolEnable});
            this.itemCheckButtonAutoSymbolEnable.Text = "itemCheckButtonAutoSymbolEnable";
            this.itemCheckButtonAutoSymbolEnable.CheckOnClick = true;
            this.itemCheckButtonAutoSymbolEnable.Click += new System.EventHandler(this.autoSymbolEnable_Click);
            // 
            // contextMenuStatystyki
            // 
            this.contextMenuStatystyki.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.statystykiProtocol,
            this.statystykiFaktura});
            this.statystykiProtocol.Text = "statystykiProtocol";
            this.statystykiProtocol.Click += new System.EventHandler(this.statystykiProtocol_Click);
            this.statystykiFaktura.Text = "statystykiFaktura";
            this.statystykiFaktura.Click += new System.EventHandler(this.statystykiFaktura_Click);
            // 
            // contextMenuAktyPrawne
            // 
            this.contextMenuAktyPrawne.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemAktyPrawneDefault,
            this.itemAktyPrawneOpenInWord,
            this.itemAktyPrawneSelectFile,
            this.itemAktyPrawneShowFile});
            this.itemAktyPrawneDefault.Tag = "itemAktyPrawneDefault";
            this.itemAktyPrawneDefault.Text = "itemAktyPrawneDefault";
            this.itemAktyPrawneDefault.Click += new System.EventHandler(this.itemAktyPrawneDefault_Click);
            this.itemAktyPrawneOpenInWord.Tag = "itemAktyPrawneOpenInWord";
            this.itemAktyPrawneOpenInWord.Text = "itemAktyPrawneOpenInWord";
            this.itemAktyPrawneOpenInWord.Click += new System.EventHandler(this.itemAktyPrawneOpenInWord_Click);
            this.itemAktyPrawneSelectFile.Tag = "itemAktyPrawneSelectFile";
            this.itemAktyPrawneSelectFile.Text = "itemAktyPrawneSelectFile";
            this.itemAktyPrawneSelectFile.Click += new System.EventHandler(this.itemAktyPrawneSelectFile_Click);
            this.itemAktyPrawneShowFile.Tag = "itemAktyPrawneShowFile";
            this.itemAktyPrawneShowFile.Text = "itemAktyPrawneShowFile";
            this.itemAktyPrawneShowFile.Click += new System.EventHandler(this.itemAktyPrawneShowFile_Click);
            // 
            // contextMenuNewFile
            // 
            this.contextMenuNewFile.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuNewEmptyFile,
            this.contextMenuNewFromMeter});
            this.contextMenuNewEmptyFile.Text = "contextMenuNewEmptyFile";
            this.contextMenuNewFromMeter.Text = "contextMenuNewFromMeter";
            // 
            // MainFormClass
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.obszarRoboczy);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.kryptonRibbon);
            this.Name = "MainFormClass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LannoTro";
            this.Load += new System.EventHandler(this.MainFormClass_Load);
            this.Shown += new System.EventHandler(this.MainFormClass_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClass_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal KryptonManager kryptonManager;
        private KryptonRibbon kryptonRibbon;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupFile;
        private KryptonRibbonGroupTriple tripleFile;
        private KryptonRibbonGroupButton buttonNewFile;
        private KryptonRibbonGroupButton bittonOpenProtokol;
        private KryptonRibbonGroupButton buttonSave;
        private KryptonRibbonGroupTriple tripleClose;
        private KryptonRibbonGroupButton buttonSaveAs;
        private KryptonRibbonGroupButton buttonCloseProtocol;
        private KryptonRibbonGroup groupUndo;
        private KryptonRibbonGroupTriple tripleUndo;
        private KryptonRibbonGroupButton buttonUndo;
        private KryptonContextMenu contextMenuUndo;
        private KryptonRibbonGroup groupPrint;
        private KryptonRibbonGroupTriple triplePrint;
        private KryptonRibbonGroupButton buttonPrint;
        private KryptonRibbonGroupButton buttonStatystyki;
        private KryptonRibbonTab tabDane;
        private KryptonRibbonGroup groupBazaDanych;
        private KryptonRibbonGroupTriple tripleBazaDanych;
        private KryptonRibbonGroupButton buttonMierniki;
        private KryptonRibbonGroupButton buttonPomiarowcy;
        private KryptonRibbonGroup groupProgram;
        private KryptonRibbonGroupTriple tripleProgram;
        private KryptonRibbonGroupButton buttonJezyk;
        private KryptonRibbonGroupButton buttonAktyPrawne;
        private KryptonContextMenu contextMenuJezyk;
        private KryptonRibbonTab tabProtocolElements;
        private KryptonRibbonGroup groupTables;
        private KryptonRibbonGroupTriple tripleTables;
        private KryptonRibbonGroupCustomControl customGallery;
        private KryptonGallery galleryTableInProtocol;
        private KryptonRibbonGroup groupTableTools;
        private KryptonRibbonGroupLines linesTable1;
        private KryptonRibbonGroupLines linesTable2;
        private KryptonRibbonGroupLines linesTable3;
        private KryptonRibbonGroupLines linesTable4;
        private KryptonRibbonGroupLines linesTable5;
        private KryptonRibbonGroupLines linesTable6;
        private KryptonRibbonGroupButton buttonCopy;
        private KryptonRibbonGroupButton buttonCut;
        private KryptonRibbonGroupButton buttonPaste;
        private KryptonRibbonGroupButton buttonDelete;
        private KryptonRibbonGroupButton buttonDouble;
        private KryptonRibbonGroupButton buttonAutoFill;
        private KryptonRibbonGroupButton buttonAutoSymbol;
        private KryptonRibbonGroupButton buttonUwagi;
        private KryptonRibbonGroupButton buttonAutoFinger;
        private KryptonRibbonGroupButton buttonExportExcel;
        private KryptonRibbonGroupButton buttonOknoDanych;
        private KryptonRibbonGroupButton buttonOknoDanychSS;
        private KryptonRibbonGroup groupMPI530;
        private KryptonRibbonGroupTriple tripleMPI530;
        private KryptonRibbonGroupButton buttonWyslijStrukture;
        private KryptonPanel obszarRoboczy;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar statusProgressBar;
        private KryptonContextMenu contextMenuDouble;
        private KryptonContextMenuItem doubleRow;
        private KryptonContextMenuItem doubleMany;
        private KryptonContextMenuItem doubleToEnd;
        private KryptonContextMenuItem doubleManyOnEnd;
        private KryptonContextMenuSeparator contextMenuDoubleSeparator;
        private KryptonContextMenuItem contexDoubleRowAsNewRow;
        private KryptonContextMenuItem contextDoubleRowOnlyEmptyCell;
        private KryptonContextMenu contextMenuAutoFinger;
        private KryptonContextMenuHeading autoFingerHeading;
        private KryptonContextMenuItem contextMenuCheckButtonAutoFinger;
        private KryptonContextMenuItem contextMenuAutofingerOnlyEmpty;
        private KryptonContextMenuItem contextMenuAutoFingerAutoEdit;
        private KryptonContextMenuHeading autoSymbolHeading;
        private KryptonContextMenuItem autoSymbolCheckBox;
        private KryptonContextMenu contextMenuAutoSymbol;
        private KryptonContextMenuItem itemCheckButtonAutoSymbolEnable;
        private KryptonContextMenu contextMenuStatystyki;
        private KryptonContextMenuItem statystykiProtocol;
        private KryptonContextMenuItem statystykiFaktura;
        private KryptonContextMenu contextMenuAktyPrawne;
        private KryptonContextMenuItem itemAktyPrawneDefault;
        private KryptonContextMenuItem itemAktyPrawneOpenInWord;
        private KryptonContextMenuItem itemAktyPrawneSelectFile;
        private KryptonContextMenuItem itemAktyPrawneShowFile;
        private KryptonContextMenu contextMenuNewFile;
        private KryptonContextMenuItem contextMenuNewEmptyFile;
        private KryptonContextMenuItem contextMenuNewFromMeter;
    }
}
