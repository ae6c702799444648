/*
 * Shows a modal dialog where the user picks which sections of the current protocol to print, how
 * pages are divided, whether an original or copy mark is printed, and the colour and printer/page
 * settings, and then opens a print preview. The constructor first enables or disables each option
 * according to what the protocol contains, and only then restores the user's stored choices. OK
 * and Cancel both write those choices back. On OK the handler resets the static table-of-contents
 * tree and builds a fresh parameter object by appending element names in print order, each paired
 * with a contents node. Rooms come from a depth-first walk of the object tree, filtered by the
 * table types checked in the list; that selection and the resulting room list are then read by the
 * remarks, next-test, legend and theory steps. The printer and page settings objects are shared
 * with the two setup dialogs and handed to the parameters as the same instances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.Wydruki;
using KRookoo.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Formatka umoliwiaca wybranie parametrw dladruku
    /// </summary>
    public class frmPrintOptions : KryptonForm
    {
        /// <summary>
        /// Created in the constructor from ustawieniaDrukarki and given default margins there. The
        /// page setup dialog edits this object in place, and SetOpcjeDruku hands the same instance
        /// to the print parameters.
        /// </summary>
        PageSettings ustawieniaStrony;
        /// <summary>
        /// One instance serves the page settings, the page setup dialog and the printer dialog, so
        /// a printer chosen in one of them is seen by the others.
        /// </summary>
        PrinterSettings ustawieniaDrukarki;

        #region Elementy formatki
        private System.ComponentModel.IContainer components;
        private KryptonPanel kryptonPanel1;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonCheckBox checkBoxTitlePage;
        private KryptonCheckBox checkBoxIndexPage;
        private KryptonGroup kryptonGroup1;
        private KryptonLabel labelOptions;
        private KryptonCheckBox checkBoxBlackWhite;
        private System.Windows.Forms.FlowLayoutPanel panelOptions;
        private System.Windows.Forms.FlowLayoutPanel panelElementy;
        private KryptonButton buttonPageSetup;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private KryptonButton buttonPrinterOptions;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageElementy;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBadania;
        private KryptonCheckBox checkBoxTests;
        /// <summary>
        /// Bound in WstepneFormatowaniePolOpcji to pairs of table and title. Its checked items
        /// decide which tables DodajPomieszczenia puts into listaWybranychTabelDoDruku.
        /// </summary>
        private KryptonCheckedListBox checkedListBoxTestType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private KryptonCheckBox checkBoxPrintLegend;
        private KryptonCheckBox checkBoxPrintSwiadectwoWzorcofania;
        private KryptonCheckBox checkBoxPrintUprawnienia;
        private KryptonCheckBox checkBoxAllWornings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Selected by the designer, so the page divider is prywatny unless the user picks another
        /// option. The divider choice is not among the stored settings, so every new dialog starts
        /// here again.
        /// </summary>
        private KryptonRadioButton radioButtonDivider1;
        private KryptonRadioButton radioButtonDivider2;
        private KryptonLabel labelPageDivider;
        private KryptonRadioButton radioButtonDivider3;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonCheckBox checkBoxStatistick;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private KryptonRadioButton radioButtonOryginal;
        private KryptonRadioButton radioButtonCopy;
        /// <summary>
        /// Despite its name this is a checkbox. It switches the original/copy mark on or off, and
        /// its CheckedChanged handler enables the two radio buttons below it.
        /// </summary>
        private KryptonCheckBox labelPrintCopyOryginal;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonCheckBox checkBoxAdditionInspection;
        private KryptonCheckBox checkBoxTableMierniki;
        private KryptonCheckBox checkBoxTablePlan;
        private KryptonCheckBox checkBoxBasicData;
        private KryptonCheckBox checkBoxEnding;
        private KryptonCheckBox checkBoxPrintZalacznikiObiects;
        #endregion

        /// <summary>
        /// Only the member names matter: each one used by LoadSetting and SaveSetting becomes part
        /// of a stored key. The numeric values are never stored, so reordering members is harmless.
        /// </summary>
        private enum opcjeDoZapisu
        {
            titlePagePrint,
            spisTresciPrint,
            additionInspection,
            tableMierniki,
            tablePlan,
            BasicData,
            Edning,
            instalatorzyUprawnieniaPrint,
            przyzadySwiadectwaPrint,
            statisticPrint,
            testsPrint,
            /// <summary>
            /// This differs from additionInspection above only in letter case. Enum ToString keeps
            /// the case, so the two produce different keys. The settings code uses this capitalised
            /// member and the other Addition* members for the attachment sections.
            /// </summary>
            AdditionInspection,
            AdditionTableMierniki,
            AdditionTablePlan,
            AdditionBasicData,
            AdditionBoxEnd,
            zalacznikiObiektPrint,
            legendPrint,
            worningsPrint,
            blackWhitePrint,
            printOryginalCopy
        }

        /// <summary>
        /// Common prefix for every key this dialog reads and writes. For example, the title page
        /// option is stored under "PrintOptions.titlePagePrint".
        /// </summary>
        private const string keySetting = "PrintOptions.";

        /// <summary>
        /// Entry point that shows the dialog modally, owned by the main form. The dialog's result
        /// is not read here, because printing is driven from buttonOK_Click and the preview.
        /// Dispose is called explicitly because a form shown with ShowDialog is not disposed when
        /// it closes.
        /// </summary>
        internal static void ShowPrintDialog()
        {
            frmPrintOptions dlg = new frmPrintOptions();
            dlg.ShowDialog(Program.mainForm);
            dlg.Dispose();
        }
        /// <summary>
        /// Tables that were checked in the list at the last OK. DodajPomieszczenia fills it, and
        /// HasAnyTest, DodajWszystkieUwagi and the next-test check in buttonOK_Click read it. It
        /// lives as long as the dialog and is cleared only by DodajPomieszczenia.
        /// </summary>
        List<TableAndElements> listaWybranychTabelDoDruku = new List<TableAndElements>();

        public frmPrintOptions()
        {
            // The back colour is set before InitializeComponent so that the designer's own
            // settings can still override it for individual controls. The panels below are
            // recoloured afterwards because they are only created inside InitializeComponent.
            this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            // Creates every control. All code below that touches a control must come after this
            // call.
            InitializeComponent();
            this.kryptonNavigator1.SelectedPage = this.pageElementy;
            this.panelOptions.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            this.panelElementy.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            this.tableLayoutPanel2.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            // Runs after InitializeComponent so that it reaches the controls that now exist, keyed
            // by the form's name. The designer texts are only the controls' own names, such as
            // "buttonOK".
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ustawieniaDrukarki = new PrinterSettings();
            // The page settings are built from the printer settings object so that both describe
            // the same printer. The next line sets default margins: the Margins constructor takes
            // left, right, top and bottom, so the left and bottom margins get 20 and the right and
            // top get 15, each passed through ConvertToPixelX.
            ustawieniaStrony = new PageSettings(ustawieniaDrukarki);
            //domylne marginesy
            ustawieniaStrony.Margins = new Margins(KRookooTools.ConvertToPixelX(20), KRookooTools.ConvertToPixelX(15), KRookooTools.ConvertToPixelX(15), KRookooTools.ConvertToPixelX(20));
            // This must run before LoadSetting. LoadSetting only restores checkboxes that are
            // enabled, and enablement is decided here from the protocol's content. This call also
            // sets several Checked defaults that LoadSetting then replaces with the stored values.
            WstepneFormatowaniePolOpcji();
            // Any checkbox that is disabled at this point keeps the state from the designer or
            // from WstepneFormatowaniePolOpcji, whatever value is stored for it.
            LoadSetting();
        }

        private void frmPrintOptions_Shown(object sender, EventArgs e)
        {
            // Shown is raised only the first time the form is displayed, so this call runs once,
            // on controls that are already laid out.
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Restores the user's last choices. Each key is keySetting plus the enum member name, e.g.
        /// "PrintOptions.legendPrint". Renaming an enum member therefore orphans the stored value
        /// and falls back to the default given here.
        /// </summary>
        private void LoadSetting()
        {
            // Only enabled options are read, so an option that does not apply to the current
            // protocol cannot pick up a stale stored value.
            if (checkBoxBlackWhite.Enabled)
            {
                // Black-and-white is the only checkbox here that defaults to false when nothing is
                // stored. Every other checkbox below defaults to true.
                checkBoxBlackWhite.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.blackWhitePrint.ToString(), false);
            }
            if (checkBoxPrintUprawnienia.Enabled)
            {
                checkBoxPrintUprawnienia.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.instalatorzyUprawnieniaPrint.ToString(), true);
            }
            if (checkBoxPrintLegend.Enabled)
            {
                checkBoxPrintLegend.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.legendPrint.ToString(), true);
            }
            if (checkBoxPrintSwiadectwoWzorcofania.Enabled)
            {
                checkBoxPrintSwiadectwoWzorcofania.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.przyzadySwiadectwaPrint.ToString(), true);
            }
            if (checkBoxIndexPage.Enabled)
            {
                checkBoxIndexPage.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.spisTresciPrint.ToString(), true);
            }
            if (checkBoxTests.Enabled)
            {
                // If the restored value differs from the current one, checkBoxTests_CheckedChanged
                // runs and sets the Enabled state of the table list and the legend box. The legend
                // box has already been restored above, so only its Enabled state changes, not its
                // Checked state.
                checkBoxTests.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.testsPrint.ToString(), true);
            }
            if (checkBoxTitlePage.Enabled)
            {
                checkBoxTitlePage.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.titlePagePrint.ToString(), true);
            }
            if (checkBoxAdditionInspection.Enabled)
            {
                // A change here runs checkBoxAdditionInspection_CheckedChanged, which recalculates
                // whether the certificates box is enabled. That box was restored above while its
                // Enabled state still reflected only the signature certificates.
                checkBoxAdditionInspection.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.AdditionInspection.ToString(), true);
            }
            if (checkBoxTableMierniki.Enabled)
            {
                // A change here runs checkBoxTableMierniki_CheckedChanged, which enables or
                // disables the calibration certificates box. That box was restored above with
                // whatever Enabled state the designer gave it.
                checkBoxTableMierniki.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.AdditionTableMierniki.ToString(), true);
            }
            if (checkBoxTablePlan.Enabled)
            {
                checkBoxTablePlan.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.AdditionTablePlan.ToString(), true);
            }
            if (checkBoxBasicData.Enabled)
            {
                checkBoxBasicData.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.AdditionBasicData.ToString(), true);
            }
            if (checkBoxEnding.Enabled)
            {
                checkBoxEnding.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.AdditionBoxEnd.ToString(), true);
            }
            if (checkBoxAllWornings.Enabled)
            {
                checkBoxAllWornings.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.worningsPrint.ToString(), true);
            }
            if (checkBoxStatistick.Enabled)
            {
                checkBoxStatistick.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.statisticPrint.ToString(), true);
            }
            if (checkBoxPrintZalacznikiObiects.Enabled)
            {
                checkBoxPrintZalacznikiObiects.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.zalacznikiObiektPrint.ToString(), true);
            }
            // Stored code for the original/copy mark: 1 means original, 2 means copy, and 0 means
            // no mark. Any other value is handled like 0: the mark is off and the original radio
            // button is preselected.
            int OryginalCopy = Program.bazaDanych.userProgramSetting.GetIntValue(keySetting + opcjeDoZapisu.printOryginalCopy.ToString(), 0);
            if (OryginalCopy == 1)
            {
                // Checking the mark box runs labelPrintCopyOryginal_CheckedChanged, which enables
                // both radio buttons. The restored mark therefore also decides whether the buttons
                // can be used.
                labelPrintCopyOryginal.Checked = true;
                radioButtonOryginal.Checked = true;
            }
            else if (OryginalCopy == 2)
            {
                labelPrintCopyOryginal.Checked = true;
                radioButtonCopy.Checked = true;
            }
            else
            {
                // The original radio button is still checked, so that one of the pair is always
                // selected when the mark is switched on later.
                labelPrintCopyOryginal.Checked = false;
                radioButtonOryginal.Checked = true;
            }
        }

        /// <summary>
        /// Writes the choices inside a single settings transaction. Disabled options are skipped,
        /// so a value saved while the option applied survives sessions where it does not. The
        /// encoding must stay in step with LoadSetting.
        /// </summary>
        private void SaveSetting()
        {
            // Every SetValue below runs between TransactionStart and the TransactionStop at the
            // end of this method.
            Program.bazaDanych.userProgramSetting.TransactionStart();
            if (checkBoxBlackWhite.Enabled)
            {
                // Values are stored as text. Checked.ToString() gives "True" or "False".
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.blackWhitePrint.ToString(), checkBoxBlackWhite.Checked.ToString());
            }
            if (checkBoxPrintUprawnienia.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.instalatorzyUprawnieniaPrint.ToString(), checkBoxPrintUprawnienia.Checked.ToString());
            }
            if (checkBoxPrintLegend.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.legendPrint.ToString(), checkBoxPrintLegend.Checked.ToString());
            }
            if (checkBoxPrintSwiadectwoWzorcofania.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.przyzadySwiadectwaPrint.ToString(), checkBoxPrintSwiadectwoWzorcofania.Checked.ToString());
            }
            if (checkBoxIndexPage.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.spisTresciPrint.ToString(), checkBoxIndexPage.Checked.ToString());
            }
            if (checkBoxTests.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.testsPrint.ToString(), checkBoxTests.Checked.ToString());
            }
            if (checkBoxTitlePage.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.titlePagePrint.ToString(), checkBoxTitlePage.Checked.ToString());
            }
            if (checkBoxAdditionInspection.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.AdditionInspection.ToString(), checkBoxAdditionInspection.Checked.ToString());
            }
            if (checkBoxTableMierniki.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.AdditionTableMierniki.ToString(), checkBoxTableMierniki.Checked.ToString());
            }
            if (checkBoxTablePlan.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.AdditionTablePlan.ToString(), checkBoxTablePlan.Checked.ToString());
            }
            if (checkBoxBasicData.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.AdditionBasicData.ToString(), checkBoxBasicData.Checked.ToString());
            }
            if (checkBoxEnding.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.AdditionBoxEnd.ToString(), checkBoxEnding.Checked.ToString());
            }
            if (checkBoxAllWornings.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.worningsPrint.ToString(), checkBoxAllWornings.Checked.ToString());
            }
            if (checkBoxStatistick.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.statisticPrint.ToString(), checkBoxStatistick.Checked.ToString());
            }
            if (checkBoxPrintZalacznikiObiects.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.zalacznikiObiektPrint.ToString(), checkBoxPrintZalacznikiObiects.Checked.ToString());
            }
            // This mirrors the decoding in LoadSetting. If the mark is off, 0 is stored even when
            // a radio button is still checked.
            int OryginalCopy = 0;
            // The copy button is tested first. For example, with the mark on and Copy selected, 2
            // is stored. With the mark on and neither button checked, 0 is stored.
            if (labelPrintCopyOryginal.Checked)
            {
                if (radioButtonCopy.Checked)
                {
                    OryginalCopy = 2;
                }
                else if (radioButtonOryginal.Checked)
                {
                    OryginalCopy = 1;
                }
            }
            // The code is stored as text, "0", "1" or "2". LoadSetting reads it back with
            // GetIntValue.
            Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.printOryginalCopy.ToString(), OryginalCopy.ToString());
            Program.bazaDanych.userProgramSetting.TransactionStop();
        }

        /// <summary>
        /// The original/copy radio buttons can only be used while the mark checkbox is on. The
        /// designer starts both of them disabled to match the unchecked box.
        /// </summary>
        private void labelPrintCopyOryginal_CheckedChanged(object sender, EventArgs e)
        {
            radioButtonOryginal.Enabled = labelPrintCopyOryginal.Checked;
            // LoadSetting sets the mark box, which runs this handler, so the radio buttons'
            // Enabled state always follows the restored mark.
            radioButtonCopy.Enabled = labelPrintCopyOryginal.Checked;
        }

        /// <summary>
        /// zatwierdzono wydruk
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //na wszelki wypadek wyzeruj, po czym zacznij dodawa elementy spisu treci
            PrintSpisTresci.DrzewoSpisuTresci = new PrintSpisTresci.classSpisTresciElement();
            // This static language reference is set before any ReadString call below. It is the
            // same object as Program.interfaceLang, so both give the same texts.
            KRookoo.Wydruki.PrintInstruction.printLang = Program.interfaceLang;
            // A new parameter object is built on each OK, so an attempt that failed or was
            // cancelled leaves nothing behind in it.
            SP2ParametryDrukuClass parametryDruku = new SP2ParametryDrukuClass();
            DialogResult wynik;
            // Only building the parameters is inside the try. The preview is opened after the
            // catch, so an exception thrown by the preview is not handled here.
            try
            {
                #region przygotowanie do wydruku
                // Settings are saved first, so the choices are kept even if building the print
                // parameters below throws.
                SaveSetting();
                //czy paginowa protokol
                if (radioButtonDivider1.Checked)
                {
                    // Each divider choice is stored as the int value of a pageDividerType member.
                    // If no radio button is checked, pageDivider keeps whatever value the
                    // parameter object starts with.
                    parametryDruku.pageDivider = (int)SP2ParametryDrukuClass.pageDividerType.prywatny;
                }
                else if (radioButtonDivider2.Checked)
                {
                    parametryDruku.pageDivider = (int)SP2ParametryDrukuClass.pageDividerType.pelnyProtokol;
                }
                else if (radioButtonDivider3.Checked)
                {
                    parametryDruku.pageDivider = (int)SP2ParametryDrukuClass.pageDividerType.wszystkieRaporty;
                }

                #region dodaj wybrae elementy do wydruku
                // The order of the Add calls into elementydoDruku and of the AddNode calls is the
                // order of sections in the printout and in the table of contents. Moving a block
                // moves that section.
                if (checkBoxTitlePage.Checked)
                {
                    // The title page is a print element but gets no contents node.
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.stronaTytulowa.ToString());
                }
                //na pocztek dodaj elementy spisu treci
                if (checkBoxAdditionInspection.Checked)
                {
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.additionInspection.ToString());

                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.additionInspection.ToString();
                    // This text is looked up under the form's name and the checkbox's name. The
                    // Print section that DodajElementZeSpisem uses is not used here.
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxAdditionInspection", "checkBoxAdditionInspection");
                    // Level 1 entries are top-level sections. Only the rooms under the measurement
                    // tables use level 2.
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
                if (checkBoxTableMierniki.Checked)
                {
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.tableMierniki.ToString());

                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.tableMierniki.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxTableMierniki", "checkBoxTableMierniki");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }

                if (checkBoxTablePlan.Checked)
                {
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.tablePlan.ToString());

                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.tablePlan.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxTablePlan", "checkBoxTablePlan");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
                if (checkBoxBasicData.Checked)
                {
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.basicData.ToString());

                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.basicData.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxBasicData", "checkBoxBasicData");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
                //jeeli s tabele (testy)
                DodajTabelePomiarowe(parametryDruku);
                // General attachments come after the measurement tables and before the legend in
                // both the printout and the contents.
                DodajZalacznikiOgolne(parametryDruku);
                // This reads listaPomieszczen and the tables collected in each room, so it must
                // stay after DodajTabelePomiarowe.
                DodajLegendeITeorie(parametryDruku);
                // The certificates section is printed only together with the inspection section.
                // Both the Checked and the Enabled state are tested, because a box can stay
                // checked after it has been disabled.
                if (checkBoxPrintUprawnienia.Checked && checkBoxPrintUprawnienia.Enabled && checkBoxAdditionInspection.Checked && checkBoxAdditionInspection.Enabled)
                {
                    // The certificates element and its node are added together here. The
                    // identifier equals the element name, as in every other level 1 entry.
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.uprawnieniaPomiarowcow.ToString());
                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.uprawnieniaPomiarowcow.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxPrintUprawnienia", "checkBoxPrintUprawnienia");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
                // The calibration certificates do not get an entry of their own. They are passed
                // as a flag and go with the meters table, which must also be checked and enabled.
                if (checkBoxPrintSwiadectwoWzorcofania.Checked && checkBoxPrintSwiadectwoWzorcofania.Enabled && checkBoxTableMierniki.Checked && checkBoxTableMierniki.Enabled)
                {
                    // Only this flag is set. No element name and no contents node are added.
                    parametryDruku.informacjeDodatkowe.swiadectwaWzorcowania = true;
                }
                // This reads listaWybranychTabelDoDruku, so it must stay after
                // DodajTabelePomiarowe, which refills the list when tests are checked.
                DodajWszystkieUwagi(parametryDruku);
                // Statistics follow the remarks in the printout.
                DodajStatystyki(parametryDruku);
                // The next-test-date list is considered only when some object or selected table
                // carries next-test data. DodajListeTerminowKolejnychBadan additionally requires
                // at least one room.
                if (Program.protokol.ObiectTree.AnyElementsHasIndywidualDataNextTest() || Program.protokol.ustawienia.ExistsNextDataTestForAnyTableInTreeElement(listaWybranychTabelDoDruku))
                {
                    // This also reads listaPomieszczen, so it must come after the rooms have been
                    // collected.
                    DodajListeTerminowKolejnychBadan(parametryDruku);
                }

                if (checkBoxEnding.Checked)
                {
                    // The ending is the last section that has a contents entry.
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.ending.ToString());
                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.ending.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxEnding", "checkBoxEnding");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
                //jeeli dodawa spis treci to jako ostatni element
                if (checkBoxIndexPage.Checked)
                {
                    // By now every section has added its node to DrzewoSpisuTresci, so the
                    // contents tree is complete before its own page is listed.
                    parametryDruku.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.spisTresci.ToString());
                }

                #endregion

                // This attaches the shared printer and page settings, the mark text and the colour
                // scheme. It runs last, after the element list is complete.
                SetOpcjeDruku(parametryDruku);

                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged and the dialog stays open, so the user can change options
                // and try again. The static tree may still hold a partial content list until the
                // next OK resets it.
                Logger.WriteError("frmPrintOptions.buttonOK_Click:" + ex.Message, true);
                return;
            }

            // The preview is modal and is disposed right after it closes. Only its DialogResult is
            // used afterwards.
            frmPrintPrewiew printPrewiew = new frmPrintPrewiew(parametryDruku, Program.interfaceLang, Program.kryptonManager);
            // The preview gets this dialog as its owner, and this line blocks until the preview
            // closes.
            wynik = printPrewiew.ShowDialog(this);
            printPrewiew.Dispose();

            // Both OK and Yes from the preview close this dialog with OK. Cancel closes it with
            // Cancel. Any other result leaves DialogResult unset, so this dialog stays open.
            if (wynik == DialogResult.OK)
            {//drukuj plik i zapisz
                // Setting DialogResult on a modal form closes it, and control returns to
                // ShowPrintDialog.
                this.DialogResult = DialogResult.OK;
            }
            else if (wynik == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (wynik == DialogResult.Cancel)
            {//nie zatwierdzono wydruku
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The statistics section is added only when PrepareData reports that there is something to
        /// print. A checked box alone is not enough.
        /// </summary>
        private void DodajStatystyki(SP2ParametryDrukuClass parametry)
        {
            // Only Checked is tested here. When there are no tables this box is disabled, and
            // since the designer leaves it unchecked and LoadSetting skips disabled boxes, it
            // stays unchecked in that case.
            if (checkBoxStatistick.Checked)
            {
                if (WzorceTabel.PrintStatistic.PrepareData())
                {
                    parametry.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.statystyki.ToString());
                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.statystyki.ToString();
                    // The contents text comes from the Print section under "statistick".
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("Print", "statistick", "statistick");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
            }
        }

        /// <summary>
        /// Rooms are collected only when tests are checked. If none end up in listaPomieszczen,
        /// neither the measurement tables section nor its level 1 entry is added.
        /// </summary>
        private void DodajTabelePomiarowe(SP2ParametryDrukuClass parametry)
        {
            if (checkBoxTests.Checked)
            {
                // Collects rooms and, before that, refills listaWybranychTabelDoDruku from the
                // checked list items.
                DodajPomieszczenia(parametry);
            }
            if (parametry.protokoly.listaPomieszczen.Count > 0)
            {
                PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                // The level 1 entry uses the bare element name, and each room below it is a level
                // 2 entry whose text is the room's path.
                spis.identifer = SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString();
                // The contents text is read from the Print section under "testValueTable".
                spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("Print", "testValueTable", "testValueTable");
                spis.level = 1;
                PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                // The element is added once for all rooms. Each room appears only as a level 2
                // contents node below it.
                parametry.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString());

                // Rooms are listed in the order the depth-first walk added them, so the contents
                // entries match the print order.
                for (int iRow = 0; iRow < parametry.protokoly.listaPomieszczen.Count; iRow++)
                {
                    spis = new PrintSpisTresci.classSpisTresciElement();
                    // For example, a room with TREk_1_ID 17 gets the identifier
                    // "tabelePomiarowe.17", while its text could be "Building\Floor 1". The text
                    // alone can repeat between rooms.
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() + "." + parametry.protokoly.listaPomieszczen[iRow].pomieszczenieInfo.TREk_1_ID.ToString(); //indentyfikator musi by unikalny, po identyfikatorze wyszukuje si drukowanie elementw, indentyfikatorem nie moe by tylko tekst
                    // The text is the room's path in the object tree, joined with backslashes.
                    spis.text = parametry.protokoly.listaPomieszczen[iRow].path;
                    spis.level = 2;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
            }
        }

        /// <summary>
        /// The general attachments are the protocol's own resources marked to be printed (tree
        /// id -1); the box is enabled only when there is one.
        /// </summary>
        private void DodajZalacznikiOgolne(SP2ParametryDrukuClass parametry)
        {
            if (checkBoxPrintZalacznikiObiects.Checked && checkBoxPrintZalacznikiObiects.Enabled)
            {
                // Adds one element and one level 1 entry titled from the Print section under
                // "zalacznikiOgolne".
                DodajElementZeSpisem(parametry, SP2ParametryDrukuClass.staleElementy.zalacznikiOgolne);
            }
        }

        /// <summary>
        /// The legend box covers the legend and the measurement theory, which explain the
        /// measurement tables. Both follow the tables, because PrintBadanie registers each table
        /// as it prints it, and both need a printed table. The theory is added only when one
        /// exists for a printed table; the tables are registered here once with the same mapping
        /// the print uses (R03 shares R01's theory, R04A R07's), and OnBeginPrint clears them.
        /// </summary>
        private void DodajLegendeITeorie(SP2ParametryDrukuClass parametry)
        {
            if (!(checkBoxPrintLegend.Checked && checkBoxPrintLegend.Enabled))
            {
                // With the legend box unchecked or disabled, neither the legend nor the theory is
                // printed, and the theory data is not prepared.
                return;
            }
            // This becomes true as soon as any collected room holds at least one table in its
            // badania list.
            bool saTabele = false;
            // Called before any AddTeorieDlaTabelu call below.
            printTeoriaPomiarowa.PrepareTeoriaPomiarowa();
            foreach (SP2ParametryDrukuClass.Pomieszczenie pomieszczenie in parametry.protokoly.listaPomieszczen)
            {
                foreach (TableAndElements tabela in pomieszczenie.badania)
                {
                    // A table that occurs in several rooms is passed once for each room.
                    printTeoriaPomiarowa.AddTeorieDlaTabelu(tabela);
                    saTabele = true;
                }
            }
            if (!saTabele)
            {
                // If no room has a table, nothing is added, even though the box is checked.
                // PrepareTeoriaPomiarowa has already run at this point.
                return;
            }
            // The legend is added whenever there is at least one table, and always before the
            // theory.
            DodajDorukuLegendePomiarowa(parametry);
            if (printTeoriaPomiarowa.HasAnyTeoriaToPrint())
            {
                // The theory element is added only when HasAnyTeoriaToPrint reports something for
                // the registered tables.
                DodajElementZeSpisem(parametry, SP2ParametryDrukuClass.staleElementy.teoriaPomiarowa);
            }
        }

        /// <summary>
        /// Adds the legend element together with its contents entry, using the shared helper.
        /// </summary>
        private void DodajDorukuLegendePomiarowa(SP2ParametryDrukuClass parametry)
        {
            DodajElementZeSpisem(parametry, SP2ParametryDrukuClass.staleElementy.legendaPomiarowa);
        }

        /// <summary>
        /// Adds the element to the print and a level 1 entry to the contents, titled with the
        /// element's key in the language section Print.
        /// </summary>
        private static void DodajElementZeSpisem(SP2ParametryDrukuClass parametry, SP2ParametryDrukuClass.staleElementy element)
        {
            // The element name serves three purposes: the print element, the contents identifier
            // and the language key. For example, legendaPomiarowa gives the identifier
            // "legendaPomiarowa" and its text is read from Print under that same key.
            parametry.elementydoDruku.Add(element.ToString());
            PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
            spis.identifer = element.ToString();
            spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("Print", element.ToString(), element.ToString());
            // Every element added through this helper is a top-level contents entry.
            spis.level = 1;
            PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
        }
        /// <summary>
        /// The shared remarks table is cleared first, so remarks from an earlier run are never
        /// printed. After this method it is either null or holds at least one row.
        /// </summary>
        private void DodajWszystkieUwagi(SP2ParametryDrukuClass parametry)
        {
            // The table is static and shared, so it is reset even when the box is unchecked.
            WzorceTabel.wszystkieUwagi.tabelaUwag = null;
            if (checkBoxAllWornings.Checked)
            {
                // Remarks are taken only from the tables selected in the list, so
                // DodajPomieszczenia must have filled listaWybranychTabelDoDruku before this
                // point.
                WzorceTabel.wszystkieUwagi.tabelaUwag = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(this.listaWybranychTabelDoDruku);
                // GetUwagiFromTestRow may return null. In that case the section is skipped and the
                // table stays null.
                if (WzorceTabel.wszystkieUwagi.tabelaUwag != null)
                {
                    if (WzorceTabel.wszystkieUwagi.tabelaUwag.Rows.Count > 0)
                    {
                        // The section is added only when at least one remark row exists. An empty
                        // table is set back to null in the else branch.
                        parametry.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.wszystkieUwagi.ToString());
                        PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                        spis.identifer = SP2ParametryDrukuClass.staleElementy.wszystkieUwagi.ToString();
                        spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi");
                        spis.level = 1;
                        PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);

                    }
                    else
                        WzorceTabel.wszystkieUwagi.tabelaUwag = null;
                }
            }
        }

        /// <summary>
        /// PrepareData receives the parameters with listaPomieszczen already filled, which is why
        /// this runs after DodajTabelePomiarowe.
        /// </summary>
        private void DodajListeTerminowKolejnychBadan(SP2ParametryDrukuClass parametry)
        {
            // With no collected rooms, PrepareData is not called at all.
            if (parametry.protokoly.listaPomieszczen.Count > 0)
            {
                // PrepareData reports whether there is a list to print, and its result alone
                // decides whether the section is added.
                if (WzorceTabel.PrintNextTestData.PrepareData(parametry))
                {
                    parametry.elementydoDruku.Add(SP2ParametryDrukuClass.staleElementy.listSpecificDateNextTest.ToString());
                    PrintSpisTresci.classSpisTresciElement spis = new PrintSpisTresci.classSpisTresciElement();
                    spis.identifer = SP2ParametryDrukuClass.staleElementy.listSpecificDateNextTest.ToString();
                    spis.text = KRookoo.Wydruki.PrintInstruction.printLang.ReadString("Print", "SpecificNextDataTest", "SpecificNextDataTest");
                    spis.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(spis);
                }
            }
        }

        /// <summary>
        /// The printer and page settings objects are passed by reference. Any changes made in the
        /// printer and page setup dialogs are therefore what the preview uses.
        /// </summary>
        private void SetOpcjeDruku(SP2ParametryDrukuClass parametry)
        {
            // These are the same instances the setup dialogs edited, not copies.
            parametry.ustawieniaDrukarki = ustawieniaDrukarki;
            parametry.ustawieniaStrony = ustawieniaStrony;
            // If the mark is off, CopyOryginalText is left unchanged and no original/copy text is
            // set here.
            if (labelPrintCopyOryginal.Checked)
            {
                if (radioButtonOryginal.Checked)
                {
                    // The mark text is read from Print under "oryginalText" or, below, "copyText".
                    parametry.CopyOryginalText = Program.interfaceLang.ReadString("Print", "oryginalText", "oryginalText");
                }
                else if (radioButtonCopy.Checked)
                {
                    parametry.CopyOryginalText = Program.interfaceLang.ReadString("Print", "copyText", "copyText");
                }
            }

            // The colour scheme combines the black-and-white choice with the user's separate
            // UseUserPrintStyle setting, which defaults to false.
            parametry.schematKolorow = new LannoTro.Wydruki.ColorSchematClass(checkBoxBlackWhite.Checked, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));
        }

        /// <summary>
        /// Cancel closes the dialog without building any print parameters.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel saves the choices as well, so they are remembered even without printing.
            SaveSetting();
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// formatuje nazwy pl i ich zastaoenie
        /// </summary>
        private void WstepneFormatowaniePolOpcji()
        {
            // printZalacznikiZNormy.Reset() is called before the rooms are collected again for
            // this dialog.
            printZalacznikiZNormy.Reset();
            //zestaw wszystkich tabli
            TableAndElements[] tabele = Program.protokol.TableAndProtocolElements.TableList();
            // Maps each table to its display title. Dictionary.Add throws if TableList returns the
            // same table twice.
            Dictionary<TableAndElements, string> tabelyTableAndElements = new Dictionary<TableAndElements, string>();

            for (int i = 0; i < tabele.Length; i++)
            {
                // The title comes from TableAndObjectElements_Title and is what the list shows for
                // the table.
                tabelyTableAndElements.Add(tabele[i], Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabele[i]));
            }
            // The list is bound only when there is at least one table. Otherwise the branch below
            // disables it.
            if (tabelyTableAndElements.Count > 0)
            {
                // BeginUpdate and EndUpdate suppress redrawing while every item is checked.
                this.checkedListBoxTestType.BeginUpdate();
                // Binding a Dictionary through BindingSource turns each list item into a
                // KeyValuePair<TableAndElements, string>. DisplayMember "Value" shows the title,
                // and DodajPomieszczenia relies on this type when it casts the checked items.
                this.checkedListBoxTestType.ListBox.DataSource = new BindingSource(tabelyTableAndElements, null);
                this.checkedListBoxTestType.ListBox.DisplayMember = "Value";
                // The Key is the table object, which DodajPomieszczenia reads back from the
                // checked items.
                this.checkedListBoxTestType.ListBox.ValueMember = "Key";
                for (int i = 0; i < this.checkedListBoxTestType.Items.Count; i++)
                {
                    // The selected tables are not stored in the settings, so each new dialog
                    // starts with every table checked.
                    this.checkedListBoxTestType.SetItemChecked(i, true);
                }
                this.checkedListBoxTestType.EndUpdate();
                this.checkedListBoxTestType.Enabled = true;
                // Statistics become selectable but stay unchecked, as in the designer, until
                // LoadSetting restores the stored value.
                this.checkBoxStatistick.Enabled = true;
            }
            else
            {
                // With no tables, the list is emptied and unbound, and statistics cannot be
                // chosen.
                this.checkedListBoxTestType.ListBox.Items.Clear();
                this.checkedListBoxTestType.ListBox.DataSource = null;
                // A disabled list also makes checkBoxTests disabled below.
                this.checkedListBoxTestType.Enabled = false;
                this.checkBoxStatistick.Enabled = false;
            }
            // The tests, legend and all-remarks options follow whether any table exists. They are
            // enabled and checked together, or disabled and unchecked together. LoadSetting may
            // then restore the stored state for the enabled ones.
            this.checkBoxTests.Enabled = this.checkedListBoxTestType.Enabled;
            // If this changes the value, checkBoxTests_CheckedChanged runs and sets the list's and
            // the legend box's Enabled state to the same value used here.
            this.checkBoxTests.Checked = this.checkedListBoxTestType.Enabled;
            this.checkBoxPrintLegend.Enabled = this.checkedListBoxTestType.Enabled;
            this.checkBoxPrintLegend.Checked = this.checkBoxPrintLegend.Enabled;

            this.checkBoxAllWornings.Enabled = this.checkedListBoxTestType.Enabled;
            this.checkBoxAllWornings.Checked = this.checkBoxAllWornings.Enabled;

            // Each attachment section can only be chosen when that attachment type has been added
            // to the protocol.
            checkBoxAdditionInspection.Enabled = Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Inspection, -1);
            // The certificates option needs at least one signature certificate.
            // checkBoxAdditionInspection_CheckedChanged further ties it to the inspection box.
            checkBoxPrintUprawnienia.Enabled = Program.protokol.mainInformationData.SignatureCertyficatIsAny();

            // Each attachment section is enabled from CzyDodanoZalacznik for its type with -1.
            // Changing Enabled does not change Checked, and these boxes start unchecked in the
            // designer. Since LoadSetting skips disabled boxes, an attachment section that does
            // not exist always ends up unchecked.
            checkBoxBasicData.Enabled = Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.BasicData, -1);
            checkBoxEnding.Enabled = Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zakonczenie, -1);
            checkBoxTablePlan.Enabled = Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.TablePlan, -1);
            checkBoxTableMierniki.Enabled = Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Mierniki, -1);
            // Enabled only when there is at least one protocol-level resource attachment, counted
            // with -1.
            checkBoxPrintZalacznikiObiects.Enabled = Program.protokol.Zasoby.ZalacznikiCount(-1) > 0;
        }

        /// <summary>
        /// Turning tests off also locks the table list and the legend option. The stored selection
        /// stays in the list and is ignored by DodajTabelePomiarowe.
        /// </summary>
        private void checkBoxTests_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking tests disables the list but keeps its checked items.
            checkedListBoxTestType.Enabled = checkBoxTests.Checked;
            // Only Enabled changes. The legend box keeps its Checked state, and
            // DodajLegendeITeorie tests both.
            checkBoxPrintLegend.Enabled = checkBoxTests.Checked;
        }

        private void buttonPageSetup_Click(object sender, EventArgs e)
        {
            // The dialog edits these same objects in place, so the chosen settings reach
            // SetOpcjeDruku without being copied back.
            pageSetupDialog1.PageSettings = ustawieniaStrony;
            pageSetupDialog1.PrinterSettings = ustawieniaDrukarki;
            // The dialog's result is not read.
            pageSetupDialog1.ShowDialog();
        }

        private void buttonPrinterOptions_Click(object sender, EventArgs e)
        {
            // Page range choices are hidden because the range is not taken from this dialog.
            printDialog1.AllowCurrentPage = false;
            // The print-to-file option is also switched off, in the designer.
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;
            // The dialog works on the shared printer settings object, so a printer chosen here is
            // what the page settings and the preview use.
            printDialog1.PrinterSettings = ustawieniaDrukarki;
            // The result is not used.
            DialogResult result = printDialog1.ShowDialog();
        }

        private void DodajPomieszczenia(SP2ParametryDrukuClass parametry)
        {
            //zrzu poprzednie zaznaczenia
            listaWybranychTabelDoDruku.Clear();
            //Wykaz aktualnie zaznaczonych tabel do wydruku
            for (int i = 0; i < checkedListBoxTestType.CheckedItems.Count; i++)
            {
                // The type test skips any item that is not a table/title pair. With the binding
                // set up in WstepneFormatowaniePolOpcji, every item is such a pair.
                if (checkedListBoxTestType.CheckedItems[i] is KeyValuePair<TableAndElements, string>)
                {
                    listaWybranychTabelDoDruku.Add(((KeyValuePair<TableAndElements, string>)(checkedListBoxTestType.CheckedItems[i])).Key);
                }
            }

            // Node id 0 is used as the root. Its children start the walk with an empty path.
            TreeNode[] dzieci = Program.protokol.ObiectTree.GetNodsChildFor(0);
            // Each room found is appended to parametry.protokoly.listaPomieszczen in walk order.
            this.DodajDzieci(dzieci, "", parametry);
        }

        /// <summary>
        /// Sprawdza czy to pomieszczenie ma w ogle jakie badania pasujce do wyboru (ostatecznego widoku protokou), jeeli nie ma badania wybranego w filtrze widoku pomijane jest drukowanie
        /// </summary>
        /// <param name="pomieszczenie"></param>
        /// <returns></returns>
        private bool HasAnyTest(SP2ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            // Tables are visited in the order GetOnlyTable returns them, so each room's badania
            // follows that order and not the order of the checked list.
            foreach (TableAndElements item in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (listaWybranychTabelDoDruku.Contains(item))
                {
                    // A table counts for the room only if it holds data for that room's TREk_1_ID.
                    if (Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(item, pomieszczenie.pomieszczenieInfo.TREk_1_ID) > 0)
                    {
                        // This side effect fills the room's badania, which DodajLegendeITeorie
                        // reads later. The method is called once for each room object.
                        pomieszczenie.badania.Add(item);
                    }
                }
            }
            // A room is kept if it has standard attachments, matching tests, resource attachments
            // or a non-blank description. For example, a room without tests whose description is "
            // note " is kept, while one whose description is only spaces is not.
            return ((pomieszczenie.zalacznikiZNormy.Count > 0 || pomieszczenie.badania.Count > 0 || pomieszczenie.hasZalacznikiFromZasoby) || pomieszczenie.pomieszczenieInfo.description.Trim().Length > 0);
        }

        /// <summary>
        /// The walk is depth-first and adds each room before its children. This gives the same
        /// order in the printout and in the table of contents. A room that is skipped still has its
        /// children visited.
        /// </summary>
        private void DodajDzieci(TreeNode[] dzieci, string path, SP2ParametryDrukuClass parametry)
        {
            for (int i = 0; i < dzieci.Length; i++)
            {
                SP2ParametryDrukuClass.Pomieszczenie pomieszczenie = new SP2ParametryDrukuClass.Pomieszczenie();
                // Every node's Tag must be a ProtocolClassTree.TreeObject, or this cast throws
                // InvalidCastException.
                pomieszczenie.pomieszczenieInfo = (ProtocolClassTree.TreeObject)dzieci[i].Tag;
                // The leading backslash only appears at the top level. For example, "" with "Hall"
                // gives "\Hall", which is trimmed to "Hall", and its child "Room 2" then gives
                // "Hall\Room 2".
                pomieszczenie.path = (path + "\\" + dzieci[i].Text).TrimStart('\\');

                // Resource attachments are counted with the room's own TREk_1_ID, in contrast to
                // the protocol-level -1 used elsewhere.
                pomieszczenie.hasZalacznikiFromZasoby = Program.protokol.Zasoby.ZalacznikiCount(pomieszczenie.pomieszczenieInfo.TREk_1_ID) > 0;

                // A room is added only when HasAnyTest accepts it.
                if (HasAnyTest(pomieszczenie))
                {
                    parametry.protokoly.listaPomieszczen.Add(pomieszczenie);
                }

                // Children are looked up by the room's TREk_1_ID. The recursion goes as deep as
                // the object tree.
                TreeNode[] nextDzieci = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)dzieci[i].Tag).TREk_1_ID);
                // The untrimmed path is passed on. The TrimStart above removes the leading
                // backslash again at each level.
                DodajDzieci(nextDzieci, path + "\\" + dzieci[i].Text, parametry);
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. It does nothing, so all setup happens in the
        /// constructor.
        /// </summary>
        private void frmPrintOptions_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calibration certificates are only offered while the meters table is checked.
        /// </summary>
        private void checkBoxTableMierniki_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs during LoadSetting when the restored value differs from the meters
            // box's current state.
            this.checkBoxPrintSwiadectwoWzorcofania.Enabled = this.checkBoxTableMierniki.Checked;
        }

        /// <summary>
        /// The certificates option needs both the inspection section and at least one signature
        /// certificate. Unchecking inspection disables it, but leaves its Checked state as it was.
        /// </summary>
        private void checkBoxAdditionInspection_CheckedChanged(object sender, EventArgs e)
        {
            // This can run during LoadSetting as well, and it calls SignatureCertyficatIsAny again
            // on every change.
            this.checkBoxPrintUprawnienia.Enabled = (checkBoxAdditionInspection.Checked && Program.protokol.mainInformationData.SignatureCertyficatIsAny());
        }





        #region Kd generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wyczyszczenie wszystkich uywanych zasobw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, that is, when
            // called through Dispose() and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the form and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wymagana metoda obsugi projektanta — nie naley modyfikowa
        /// zawarto tej metody z edytorem kodw.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintOptions));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelElementy = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxTitlePage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAdditionInspection = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxTableMierniki = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintSwiadectwoWzorcofania = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxTablePlan = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxBasicData = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxEnding = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintUprawnienia = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxStatistick = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxIndexPage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.panelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.labelOptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxBlackWhite = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonDivider1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonDivider2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelPageDivider = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioButtonDivider3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOryginal = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelPrintCopyOryginal = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.radioButtonCopy = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonPrinterOptions = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPageSetup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageElementy = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageBadania = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxPrintLegend = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkedListBoxTestType = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.checkBoxTests = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAllWornings = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintZalacznikiObiects = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panelElementy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageElementy)).BeginInit();
            this.pageElementy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageBadania)).BeginInit();
            this.pageBadania.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 472);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(822, 65);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(606, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 59);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = global::LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(722, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 59);
            this.buttonOK.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOK.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOK.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Values.Image")));
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelElementy
            // 
            this.panelElementy.AutoScroll = true;
            this.panelElementy.AutoSize = true;
            this.panelElementy.Controls.Add(this.checkBoxTitlePage);
            this.panelElementy.Controls.Add(this.checkBoxAdditionInspection);
            this.panelElementy.Controls.Add(this.checkBoxTableMierniki);
            this.panelElementy.Controls.Add(this.checkBoxPrintSwiadectwoWzorcofania);
            this.panelElementy.Controls.Add(this.checkBoxTablePlan);
            this.panelElementy.Controls.Add(this.checkBoxBasicData);
            this.panelElementy.Controls.Add(this.checkBoxEnding);
            this.panelElementy.Controls.Add(this.checkBoxPrintUprawnienia);
            this.panelElementy.Controls.Add(this.checkBoxStatistick);
            this.panelElementy.Controls.Add(this.checkBoxIndexPage);
            this.panelElementy.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelElementy.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelElementy.Location = new System.Drawing.Point(0, 0);
            this.panelElementy.Name = "panelElementy";
            this.panelElementy.Size = new System.Drawing.Size(286, 439);
            this.panelElementy.TabIndex = 2;
            // 
            // checkBoxTitlePage
            // 
            this.checkBoxTitlePage.Checked = true;
            this.checkBoxTitlePage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTitlePage.Location = new System.Drawing.Point(3, 3);
            this.checkBoxTitlePage.Name = "checkBoxTitlePage";
            this.checkBoxTitlePage.Size = new System.Drawing.Size(158, 34);
            this.checkBoxTitlePage.TabIndex = 0;
            this.checkBoxTitlePage.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTitlePage.Values.Image")));
            this.checkBoxTitlePage.Values.Text = "checkBoxTitlePage";
            // 
            // checkBoxAdditionInspection
            // 
            this.checkBoxAdditionInspection.Enabled = false;
            this.checkBoxAdditionInspection.Location = new System.Drawing.Point(25, 43);
            this.checkBoxAdditionInspection.Margin = new System.Windows.Forms.Padding(25, 3, 3, 3);
            this.checkBoxAdditionInspection.Name = "checkBoxAdditionInspection";
            this.checkBoxAdditionInspection.Size = new System.Drawing.Size(195, 20);
            this.checkBoxAdditionInspection.TabIndex = 3;
            this.checkBoxAdditionInspection.Values.Image = global::LannoTro.Properties.Resources.Inspection1;
            this.checkBoxAdditionInspection.Values.Text = "checkBoxAdditionInspection";
            this.checkBoxAdditionInspection.CheckedChanged += new System.EventHandler(this.checkBoxAdditionInspection_CheckedChanged);
            // 
            // checkBoxTableMierniki
            // 
            this.checkBoxTableMierniki.Location = new System.Drawing.Point(25, 69);
            this.checkBoxTableMierniki.Margin = new System.Windows.Forms.Padding(25, 3, 3, 3);
            this.checkBoxTableMierniki.Name = "checkBoxTableMierniki";
            this.checkBoxTableMierniki.Size = new System.Drawing.Size(165, 20);
            this.checkBoxTableMierniki.TabIndex = 4;
            this.checkBoxTableMierniki.Values.Image = global::LannoTro.Properties.Resources.Mierniki;
            this.checkBoxTableMierniki.Values.Text = "checkBoxTableMierniki";
            this.checkBoxTableMierniki.CheckedChanged += new System.EventHandler(this.checkBoxTableMierniki_CheckedChanged);
            // 
            // checkBoxPrintSwiadectwoWzorcofania
            // 
            this.checkBoxPrintSwiadectwoWzorcofania.Location = new System.Drawing.Point(50, 95);
            this.checkBoxPrintSwiadectwoWzorcofania.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.checkBoxPrintSwiadectwoWzorcofania.Name = "checkBoxPrintSwiadectwoWzorcofania";
            this.checkBoxPrintSwiadectwoWzorcofania.Size = new System.Drawing.Size(233, 20);
            this.checkBoxPrintSwiadectwoWzorcofania.TabIndex = 9;
            this.checkBoxPrintSwiadectwoWzorcofania.Tag = "checkBoxPrintSwiadectwoWzorcofania";
            this.checkBoxPrintSwiadectwoWzorcofania.Values.Text = "checkBoxPrintSwiadectwoWzorcofania";
            // 
            // checkBoxTablePlan
            // 
            this.checkBoxTablePlan.Location = new System.Drawing.Point(25, 121);
            this.checkBoxTablePlan.Margin = new System.Windows.Forms.Padding(25, 3, 3, 3);
            this.checkBoxTablePlan.Name = "checkBoxTablePlan";
            this.checkBoxTablePlan.Size = new System.Drawing.Size(144, 20);
            this.checkBoxTablePlan.TabIndex = 5;
            this.checkBoxTablePlan.Values.Image = global::LannoTro.Properties.Resources.TablePlan;
            this.checkBoxTablePlan.Values.Text = "checkBoxTablePlan";
            // 
            // checkBoxBasicData
            // 
            this.checkBoxBasicData.Location = new System.Drawing.Point(25, 147);
            this.checkBoxBasicData.Margin = new System.Windows.Forms.Padding(25, 3, 3, 3);
            this.checkBoxBasicData.Name = "checkBoxBasicData";
            this.checkBoxBasicData.Size = new System.Drawing.Size(144, 20);
            this.checkBoxBasicData.TabIndex = 6;
            this.checkBoxBasicData.Values.Image = global::LannoTro.Properties.Resources.BasicData;
            this.checkBoxBasicData.Values.Text = "checkBoxBasicData";
            // 
            // checkBoxEnding
            // 
            this.checkBoxEnding.Location = new System.Drawing.Point(25, 173);
            this.checkBoxEnding.Margin = new System.Windows.Forms.Padding(25, 3, 3, 3);
            this.checkBoxEnding.Name = "checkBoxEnding";
            this.checkBoxEnding.Size = new System.Drawing.Size(129, 20);
            this.checkBoxEnding.TabIndex = 7;
            this.checkBoxEnding.Values.Image = global::LannoTro.Properties.Resources.BasicData1;
            this.checkBoxEnding.Values.Text = "checkBoxEnding";
            // 
            // checkBoxPrintUprawnienia
            // 
            this.checkBoxPrintUprawnienia.Location = new System.Drawing.Point(3, 199);
            this.checkBoxPrintUprawnienia.Name = "checkBoxPrintUprawnienia";
            this.checkBoxPrintUprawnienia.Size = new System.Drawing.Size(168, 20);
            this.checkBoxPrintUprawnienia.TabIndex = 10;
            this.checkBoxPrintUprawnienia.Tag = "checkBoxPrintUprawnienia";
            this.checkBoxPrintUprawnienia.Values.Text = "checkBoxPrintUprawnienia";
            // 
            // checkBoxStatistick
            // 
            this.checkBoxStatistick.Location = new System.Drawing.Point(3, 225);
            this.checkBoxStatistick.Name = "checkBoxStatistick";
            this.checkBoxStatistick.Size = new System.Drawing.Size(123, 20);
            this.checkBoxStatistick.TabIndex = 11;
            this.checkBoxStatistick.Tag = "checkBoxStatistick";
            this.checkBoxStatistick.Values.Text = "checkBoxStatistick";
            // 
            // checkBoxIndexPage
            // 
            this.checkBoxIndexPage.Checked = true;
            this.checkBoxIndexPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIndexPage.Location = new System.Drawing.Point(3, 251);
            this.checkBoxIndexPage.Name = "checkBoxIndexPage";
            this.checkBoxIndexPage.Size = new System.Drawing.Size(164, 34);
            this.checkBoxIndexPage.TabIndex = 1;
            this.checkBoxIndexPage.Tag = "checkBoxIndexPage";
            this.checkBoxIndexPage.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxIndexPage.Values.Image")));
            this.checkBoxIndexPage.Values.Text = "checkBoxIndexPage";
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonStandalone;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.panelOptions);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonNavigator1);
            this.kryptonGroup1.Size = new System.Drawing.Size(822, 472);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // panelOptions
            // 
            this.panelOptions.AutoScroll = true;
            this.panelOptions.AutoSize = true;
            this.panelOptions.Controls.Add(this.labelOptions);
            this.panelOptions.Controls.Add(this.checkBoxBlackWhite);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge3);
            this.panelOptions.Controls.Add(this.tableLayoutPanel3);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge4);
            this.panelOptions.Controls.Add(this.tableLayoutPanel4);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge2);
            this.panelOptions.Controls.Add(this.buttonPrinterOptions);
            this.panelOptions.Controls.Add(this.buttonPageSetup);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelOptions.Location = new System.Drawing.Point(452, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(364, 466);
            this.panelOptions.TabIndex = 4;
            // 
            // labelOptions
            // 
            this.labelOptions.Location = new System.Drawing.Point(3, 3);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(80, 20);
            this.labelOptions.TabIndex = 1;
            this.labelOptions.Values.Text = "labelOptions";
            // 
            // checkBoxBlackWhite
            // 
            this.checkBoxBlackWhite.Location = new System.Drawing.Point(3, 29);
            this.checkBoxBlackWhite.Name = "checkBoxBlackWhite";
            this.checkBoxBlackWhite.Size = new System.Drawing.Size(168, 34);
            this.checkBoxBlackWhite.TabIndex = 2;
            this.checkBoxBlackWhite.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxBlackWhite.Values.Image")));
            this.checkBoxBlackWhite.Values.Text = "checkBoxBlackWhite";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 66);
            this.kryptonBorderEdge3.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(50, 1);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPageDivider, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider3, 0, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 70);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(156, 118);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // radioButtonDivider1
            // 
            this.radioButtonDivider1.Checked = true;
            this.radioButtonDivider1.Location = new System.Drawing.Point(20, 43);
            this.radioButtonDivider1.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.radioButtonDivider1.Name = "radioButtonDivider1";
            this.radioButtonDivider1.Size = new System.Drawing.Size(133, 20);
            this.radioButtonDivider1.TabIndex = 0;
            this.radioButtonDivider1.Tag = "radioButtonDivider1";
            this.radioButtonDivider1.Values.Text = "radioButtonDivider1";
            // 
            // radioButtonDivider2
            // 
            this.radioButtonDivider2.Location = new System.Drawing.Point(20, 69);
            this.radioButtonDivider2.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.radioButtonDivider2.Name = "radioButtonDivider2";
            this.radioButtonDivider2.Size = new System.Drawing.Size(133, 20);
            this.radioButtonDivider2.TabIndex = 1;
            this.radioButtonDivider2.Tag = "radioButtonDivider2";
            this.radioButtonDivider2.Values.Text = "radioButtonDivider2";
            // 
            // labelPageDivider
            // 
            this.labelPageDivider.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelPageDivider.Location = new System.Drawing.Point(3, 3);
            this.labelPageDivider.Name = "labelPageDivider";
            this.labelPageDivider.Size = new System.Drawing.Size(142, 34);
            this.labelPageDivider.TabIndex = 2;
            this.labelPageDivider.Tag = "labelPageDivider";
            this.labelPageDivider.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelPageDivider.Values.Image")));
            this.labelPageDivider.Values.Text = "labelPageDivider";
            // 
            // radioButtonDivider3
            // 
            this.radioButtonDivider3.Location = new System.Drawing.Point(20, 95);
            this.radioButtonDivider3.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.radioButtonDivider3.Name = "radioButtonDivider3";
            this.radioButtonDivider3.Size = new System.Drawing.Size(133, 20);
            this.radioButtonDivider3.TabIndex = 3;
            this.radioButtonDivider3.Tag = "radioButtonDivider3";
            this.radioButtonDivider3.Values.Text = "radioButtonDivider3";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 191);
            this.kryptonBorderEdge4.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(50, 1);
            this.kryptonBorderEdge4.Text = "kryptonBorderEdge4";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.radioButtonOryginal, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelPrintCopyOryginal, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.radioButtonCopy, 1, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 195);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(277, 52);
            this.tableLayoutPanel4.TabIndex = 9;
            // 
            // radioButtonOryginal
            // 
            this.radioButtonOryginal.Checked = true;
            this.radioButtonOryginal.Enabled = false;
            this.radioButtonOryginal.Location = new System.Drawing.Point(20, 29);
            this.radioButtonOryginal.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.radioButtonOryginal.Name = "radioButtonOryginal";
            this.radioButtonOryginal.Size = new System.Drawing.Size(133, 20);
            this.radioButtonOryginal.TabIndex = 0;
            this.radioButtonOryginal.Tag = "radioButtonOryginal";
            this.radioButtonOryginal.Values.Text = "radioButtonOryginal";
            // 
            // labelPrintCopyOryginal
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.labelPrintCopyOryginal, 2);
            this.labelPrintCopyOryginal.Location = new System.Drawing.Point(3, 3);
            this.labelPrintCopyOryginal.Name = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.Size = new System.Drawing.Size(149, 20);
            this.labelPrintCopyOryginal.TabIndex = 4;
            this.labelPrintCopyOryginal.Tag = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.Values.Text = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.CheckedChanged += new System.EventHandler(this.labelPrintCopyOryginal_CheckedChanged);
            // 
            // radioButtonCopy
            // 
            this.radioButtonCopy.Enabled = false;
            this.radioButtonCopy.Location = new System.Drawing.Point(159, 29);
            this.radioButtonCopy.Name = "radioButtonCopy";
            this.radioButtonCopy.Size = new System.Drawing.Size(115, 20);
            this.radioButtonCopy.TabIndex = 1;
            this.radioButtonCopy.Tag = "radioButtonCopy";
            this.radioButtonCopy.Values.Text = "radioButtonCopy";
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 253);
            this.kryptonBorderEdge2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(355, 1);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // buttonPrinterOptions
            // 
            this.buttonPrinterOptions.AutoSize = true;
            this.buttonPrinterOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPrinterOptions.Location = new System.Drawing.Point(3, 260);
            this.buttonPrinterOptions.Name = "buttonPrinterOptions";
            this.buttonPrinterOptions.Size = new System.Drawing.Size(349, 38);
            this.buttonPrinterOptions.TabIndex = 6;
            this.buttonPrinterOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrinterOptions.Values.Image")));
            this.buttonPrinterOptions.Values.Text = "buttonPrinterOptions";
            this.buttonPrinterOptions.Click += new System.EventHandler(this.buttonPrinterOptions_Click);
            // 
            // buttonPageSetup
            // 
            this.buttonPageSetup.AutoSize = true;
            this.buttonPageSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPageSetup.Location = new System.Drawing.Point(3, 304);
            this.buttonPageSetup.Name = "buttonPageSetup";
            this.buttonPageSetup.Size = new System.Drawing.Size(349, 38);
            this.buttonPageSetup.TabIndex = 5;
            this.buttonPageSetup.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPageSetup.Values.Image")));
            this.buttonPageSetup.Values.Text = "buttonPageSetup";
            this.buttonPageSetup.Click += new System.EventHandler(this.buttonPageSetup_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageElementy,
            this.pageBadania});
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(452, 466);
            this.kryptonNavigator1.TabIndex = 5;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageElementy
            // 
            this.pageElementy.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageElementy.Controls.Add(this.panelElementy);
            this.pageElementy.Flags = 65534;
            this.pageElementy.LastVisibleSet = true;
            this.pageElementy.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageElementy.Name = "pageElementy";
            this.pageElementy.Size = new System.Drawing.Size(450, 439);
            this.pageElementy.Tag = "pageElementy";
            this.pageElementy.Text = "pageElementy";
            this.pageElementy.ToolTipTitle = "Page ToolTip";
            this.pageElementy.UniqueName = "2DA4645428C947075794A2100DFCDB0D";
            // 
            // pageBadania
            // 
            this.pageBadania.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageBadania.Controls.Add(this.tableLayoutPanel2);
            this.pageBadania.Flags = 65534;
            this.pageBadania.LastVisibleSet = true;
            this.pageBadania.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageBadania.Name = "pageBadania";
            this.pageBadania.Size = new System.Drawing.Size(450, 439);
            this.pageBadania.Tag = "pageBadania";
            this.pageBadania.Text = "pageBadania";
            this.pageBadania.ToolTipTitle = "Page ToolTip";
            this.pageBadania.UniqueName = "14A685BFE474444472A96F8D8C1661E7";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.checkBoxPrintLegend, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkedListBoxTestType, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxTests, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAllWornings, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxPrintZalacznikiObiects, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(450, 439);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // checkBoxPrintLegend
            // 
            this.checkBoxPrintLegend.Checked = true;
            this.checkBoxPrintLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel2.SetColumnSpan(this.checkBoxPrintLegend, 2);
            this.checkBoxPrintLegend.Location = new System.Drawing.Point(30, 390);
            this.checkBoxPrintLegend.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.checkBoxPrintLegend.Name = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.Size = new System.Drawing.Size(140, 20);
            this.checkBoxPrintLegend.TabIndex = 9;
            this.checkBoxPrintLegend.Tag = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.Values.Text = "checkBoxPrintLegend";
            // 
            // checkedListBoxTestType
            // 
            this.checkedListBoxTestType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxTestType.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlLabel;
            this.checkedListBoxTestType.CheckOnClick = true;
            this.checkedListBoxTestType.Location = new System.Drawing.Point(20, 29);
            this.checkedListBoxTestType.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.checkedListBoxTestType.Name = "checkedListBoxTestType";
            this.checkedListBoxTestType.Size = new System.Drawing.Size(427, 329);
            this.checkedListBoxTestType.StateCommon.Item.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.checkedListBoxTestType.TabIndex = 2;
            // 
            // checkBoxTests
            // 
            this.checkBoxTests.Checked = true;
            this.checkBoxTests.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTests.Location = new System.Drawing.Point(3, 3);
            this.checkBoxTests.Name = "checkBoxTests";
            this.checkBoxTests.Size = new System.Drawing.Size(102, 20);
            this.checkBoxTests.TabIndex = 1;
            this.checkBoxTests.Tag = "checkBoxTests";
            this.checkBoxTests.Values.Text = "checkBoxTests";
            this.checkBoxTests.CheckedChanged += new System.EventHandler(this.checkBoxTests_CheckedChanged);
            // 
            // checkBoxAllWornings
            // 
            this.checkBoxAllWornings.Checked = true;
            this.checkBoxAllWornings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllWornings.Location = new System.Drawing.Point(3, 416);
            this.checkBoxAllWornings.Name = "checkBoxAllWornings";
            this.checkBoxAllWornings.Size = new System.Drawing.Size(141, 20);
            this.checkBoxAllWornings.TabIndex = 11;
            this.checkBoxAllWornings.Tag = "checkBoxAllWornings";
            this.checkBoxAllWornings.Values.Text = "checkBoxAllWornings";
            // 
            // checkBoxPrintZalacznikiObiects
            // 
            this.checkBoxPrintZalacznikiObiects.Location = new System.Drawing.Point(30, 364);
            this.checkBoxPrintZalacznikiObiects.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.checkBoxPrintZalacznikiObiects.Name = "checkBoxPrintZalacznikiObiects";
            this.checkBoxPrintZalacznikiObiects.Size = new System.Drawing.Size(194, 20);
            this.checkBoxPrintZalacznikiObiects.TabIndex = 12;
            this.checkBoxPrintZalacznikiObiects.Values.Text = "checkBoxPrintZalacznikiObiects";
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // printDialog1
            // 
            this.printDialog1.AllowPrintToFile = false;
            // 
            // frmPrintOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(822, 537);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintOptions";
            this.Load += new System.EventHandler(this.frmPrintOptions_Load);
            this.Shown += new System.EventHandler(this.frmPrintOptions_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panelElementy.ResumeLayout(false);
            this.panelElementy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageElementy)).EndInit();
            this.pageElementy.ResumeLayout(false);
            this.pageElementy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageBadania)).EndInit();
            this.pageBadania.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
