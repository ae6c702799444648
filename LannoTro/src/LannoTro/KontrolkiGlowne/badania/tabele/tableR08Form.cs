/*
 * Turns insulation-resistance meter readings and generated test values into rows of this protocol
 * table. ZalogujSieJakoOdbiorcaDanych hooks four copy callbacks and a phase-data query onto the
 * shared data window, and WylogujSieJakoOdbiorcaDanych clears them again. Each copy callback
 * groups consecutive meter records (3 or 10) into one row dictionary and passes the list to
 * DodajPomiarZMiernika. The auto-fill buttons call FillFaza, which first runs ValidateFazaValue to
 * set the shared fill fields and then builds rows through GenerateDaneFazowe and GenerateValue, so
 * validation must always come before generation. Auto-fill settings are read from user settings at
 * construction and written back in DestroyHandle, and the closing text box is stored alongside the
 * table data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Reader5;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using System.Data;
using System.Drawing;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class tableR08Form : parentTableForm
    {
        /// <summary>
        /// Units chosen for the fill value and the delta; null means GenerateValue appends the
        /// target column's own unit instead.
        /// </summary>
        private string fillFazaValueUnit;
        private string fillFazaDeltaUnit;
        /// <summary>
        /// Set only when the value box holds non-numeric, non-empty text; GenerateValue then writes
        /// this text as-is into every generated cell.
        /// </summary>
        private string fillTextFaza;
        /// <summary>
        /// InitializeComponent must run first because the general-conditions control it creates is
        /// handed to the base class here; PrepareAutoFillValue fills the unit combo boxes so later
        /// index restores have items to select.
        /// </summary>
        public tableR08Form()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = tableR08WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;
            PrepareAutoFillValue();
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
        }    

        /// <summary>
        /// Chains to the parameterless constructor, then builds the R08 table for the given tree
        /// id; LoadSetting comes last so the combo items added by PrepareAutoFillValue already
        /// exist when saved indexes are applied.
        /// </summary>
        public tableR08Form(long TREk_1_ID):this()
        {
            protocolTable=new DastawcyDanych.Protocol.Table.ProtocolTableR08(TREk_1_ID);
            initialiseControl();
            ReloadLang();
            LoadSetting();
        }

     

        protected override void LoadPanelGorny()
        {
            base.LoadPanelGorny();
        }

        protected override void SavePanelGorny()
        {
            base.SavePanelGorny();
        }

        private void LoadSetting()
        {
            try
            {
                // Each GetValue call supplies the default used when nothing is stored, e.g. "1000"
                // for the value and "100" for the delta.
                textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue,"1000");
                int a = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit,0);
                // A stored index beyond the current item list falls back to 0, e.g. index 4 with
                // three items becomes 0, because the list comes from a language string that can
                // change.
                if (a >= comboBoxUnitValue.Items.Count) a = 0;
                comboBoxUnitValue.SelectedIndex =a;
                textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                a = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
                if (a >= comboBoxUnitOffset.Items.Count) a = 0;
                comboBoxUnitOffset.SelectedIndex = a;
                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName,true);
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Called directly because assigning Checked the value it already holds raises no
                // CheckedChanged, and the dependent controls' Enabled state still has to match.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount,1);
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch(Exception e)
            {
                // On failure the controls keep whatever was assigned before the exception plus
                // their designer defaults.
                Logger.WriteError("tableR08Form.LoadSetting:\n" + e.Message,true);
            }
        }

        /// <summary>
        /// Writes the current auto-fill control state to user settings under the same keys
        /// LoadSetting reads.
        /// </summary>
        private void SaveSetting()
        {
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit, comboBoxUnitValue.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, textBoxOffset.Text);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, comboBoxUnitOffset.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName, checkBoxFillName.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, checkBoxAddAsNewRow.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount,numericUpDownIlosc.Value);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, checkBoxAddOnEnd.Checked);
            }
            catch(Exception e)
            {
                // If saving throws, the controls are put back to the same defaults LoadSetting
                // falls back to.
                Logger.WriteError("tableR08Form.SaveSettings:\n" + e.Message,true);
                textBoxValue.Text = "1000";
                comboBoxUnitValue.SelectedIndex = 0;
                textBoxOffset.Text = "100";
                comboBoxUnitOffset.SelectedIndex = 0;
                checkBoxFillName.Checked = true;
                checkBoxAddAsNewRow.Checked = true;
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value=1;
                checkBoxAddOnEnd.Checked = true;            
            }
        }


        /// <summary>
        /// The unit list comes from a language string split on ';', so the default "Auto" yields a
        /// single item. The offset combo gets "%" inserted at index 1, shifting every later unit by
        /// one; ValidateFazaValue relies on index 0 meaning "column unit" in both combos and index
        /// 1 meaning "percent" only in the offset combo.
        /// </summary>
        private void PrepareAutoFillValue()
        {
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            string choice = Program.Lang.ReadString(this.Name, "unitAutoFillfaza","Auto");
            comboBoxUnitValue.Items.AddRange((choice.Split(';')));
            comboBoxUnitValue.SelectedIndex = 0;
            comboBoxUnitOffset.Items.AddRange(choice.Split(';'));
            comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex=0;
        }
		
        /// <summary>
        /// Starting values only; ValidateFazaValue overwrites both, and a failed TryParse leaves 0
        /// in them.
        /// </summary>
        decimal fillFazaValue = 1000;
        decimal fillFazaDeltaValue = 10;
        
        

        /// <summary>
        /// Registers this form's handlers on the shared data window after the base registration;
        /// only one handler per slot is held, so the form that registered last receives the meter
        /// data.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = new Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat(CzyMoznaWyslacDaneFazowe);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza1);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza2);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza3);
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(kopiuj3Fazy);
        }

        /// <summary>
        /// Always reports 3 and 10, the same group sizes kopiujFaza1-3 and kopiuj3Fazy consume, and
        /// disables automatic ISO handling.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool autoISO)
        {
            l1 = 3;
            l3 = 10;
            autoISO = false;
        }

        /// <summary>
        /// Reads records in groups of three: first is L1-PE, second L1-N, third PE-N, all from each
        /// record's MIE_RISO_R1, with the test voltage taken from the first. Leftover records are
        /// dropped, e.g. 7 records give groups at 0 and 3 and record 6 is ignored; fewer than 3
        /// records produce an empty list that is still passed on.
        /// </summary>
        private void kopiujFaza1(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> itemsData = new List<Dictionary<string, string>>();
            for (int i = 0; i <= dane.dane.Count - 3; i = i + 3)
            {
                Dictionary<string, string> a = new Dictionary<string, string>();
                a.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R1N", dane.dane[i + 1]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);

                a.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                // Bank is written only when the first and last record of the group both carry one;
                // differing banks become "first-last", equal banks stay single.
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
                {
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                    }
                    else
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
                {
                    // Unlike the bank, the cell is always joined as "first-last", even when both
                    // values are the same.
                    a.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
                }
                if (dane.dane[i].ContainsKey("MIE_Description"))
                {
                    // The description of the group's first record goes into the table's title
                    // column, whose name comes from the protocol table.
                    a.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                }
                itemsData.Add(a);

            }
            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, itemsData, dane.functionOnTest));
        }

        /// <summary>
        /// Same grouping as kopiujFaza1, but the first two records land in the L2 columns; PE-N
        /// shares the same key for all phases.
        /// </summary>
        private void kopiujFaza2(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> itemsData = new List<Dictionary<string, string>>();
            for (int i = 0; i <= dane.dane.Count - 3; i = i + 3)
            {
                Dictionary<string, string> a = new Dictionary<string, string>();
                a.Add("MIE_RISO_R2PE", dane.dane[i]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R2N", dane.dane[i + 1]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);

                a.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
                {
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                    }
                    else
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
                {
                    a.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
                }
                if (dane.dane[i].ContainsKey("MIE_Description"))
                {
                    a.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                }
                itemsData.Add(a);

            }
            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, itemsData, dane.functionOnTest));
        }

        /// <summary>
        /// Same grouping as kopiujFaza1, with the first two records landing in the L3 columns.
        /// </summary>
        private void kopiujFaza3(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> itemsData = new List<Dictionary<string, string>>();
            for (int i = 0; i <= dane.dane.Count - 3; i = i + 3)
            {
                Dictionary<string, string> a = new Dictionary<string, string>();
                a.Add("MIE_RISO_R3PE", dane.dane[i]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R3N", dane.dane[i + 1]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);

                a.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
                {
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                    }
                    else
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
                {
                    a.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
                }
                if (dane.dane[i].ContainsKey("MIE_Description"))
                {
                    a.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                }
                itemsData.Add(a);

            }
            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, itemsData, dane.functionOnTest));
        }

        /// <summary>
        /// Reads records in groups of ten in fixed order: L1-L2, L2-L3, L3-L1, then L1/L2/L3 to PE,
        /// then L1/L2/L3 to N, then PE-N. Bank and cell come from the first and tenth record of the
        /// group; fewer than ten trailing records are ignored.
        /// </summary>
        private void kopiuj3Fazy(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> itemsData = new List<Dictionary<string, string>>();
            for (int i = 0; i <= dane.dane.Count - 10; i = i + 10)
            {
                Dictionary<string, string> a = new Dictionary<string, string>();

                a.Add("MIE_RISO_R12", dane.dane[i]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R23", dane.dane[i + 1]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R31", dane.dane[i + 2]["MIE_RISO_R1"]);
                
                a.Add("MIE_RISO_R1PE", dane.dane[i + 3]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R2PE", dane.dane[i + 4]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R3PE", dane.dane[i + 5]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R1N", dane.dane[i + 6]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R2N", dane.dane[i + 7]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_R3N", dane.dane[i + 8]["MIE_RISO_R1"]);
                a.Add("MIE_RISO_RPEN", dane.dane[i + 9]["MIE_RISO_R1"]);                

                a.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 9].ContainsKey("MIE_Bank"))
                {
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 9]["MIE_Bank"])
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 9]["MIE_Bank"]);
                    }
                    else
                    {
                        a.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 9].ContainsKey("MIE_Cell"))
                {
                    a.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 9]["MIE_Cell"]);
                }
                if (dane.dane[i].ContainsKey("MIE_Description"))
                {
                    a.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                }
                itemsData.Add(a);

            }
            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, itemsData, dane.functionOnTest));
        }

        /// <summary>
        /// Clears every slot set in ZalogujSieJakoOdbiorcaDanych so the data window stops calling
        /// into this form.
        /// </summary>
        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            base.WylogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
        }

        /// <summary>
        /// Returns false only for an empty value or an unparsable offset. A non-numeric value
        /// switches to text mode and returns true at once, skipping the offset and both units.
        /// </summary>
        private bool ValidateFazaValue()
        {
            fillTextFaza = null;
            if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
            {
                if (string.IsNullOrEmpty(textBoxValue.Text))
                    return false;
                fillTextFaza = textBoxValue.Text;
                return true;
            }
            if (!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue))
                return false;
            // Index 0 leaves the unit null, so GenerateValue uses each column's own unit.
            if (comboBoxUnitValue.SelectedIndex == 0) fillFazaValueUnit = null; else fillFazaValueUnit = comboBoxUnitValue.SelectedItem.ToString();
            if (comboBoxUnitOffset.SelectedIndex == 0)
                fillFazaDeltaUnit = null;
            else if (comboBoxUnitOffset.SelectedIndex == 1)
            {
                // Percent mode turns the offset into an absolute delta in the value's unit, e.g.
                // value 1000 with offset 10 gives 1000 * 10 / 100 = 100.
                fillFazaDeltaValue = (fillFazaValue * fillFazaDeltaValue) / 100;
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            return true;
        }
        /// <summary>
        /// Shared by every instance, so all generated values draw from one sequence.
        /// </summary>
        static Random generator = new Random();
        /// <summary>
        /// Returns decimal.Zero when the column is absent and the raw text in text mode. Otherwise
        /// the value and delta are each given a unit and passed through
        /// KrookooUnit.ParseToDefaultUnit, a random offset within plus or minus delta is added, and
        /// the sum is run through the column's unit, prefix and rounding before being parsed back.
        /// </summary>
        private object GenerateValue(string columnName)
        {
            if (dataGridView.Columns.Contains(columnName))
            {
                var setup = (ColumnSetup)dataGridView.Columns[columnName].Tag;
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    decimal retValue, delta;
                    string text = fillFazaValue.ToString();
                    if (fillFazaValueUnit == null)
                        text += setup.getUnit;
                    else
                        text += fillFazaValueUnit;
                    KrookooUnit.ParseToDefaultUnit(text, out retValue);


                    text = fillFazaDeltaValue.ToString();
                    if (fillFazaDeltaUnit == null)
                        text += setup.getUnit;
                    else
                        text += fillFazaDeltaUnit;
                    KrookooUnit.ParseToDefaultUnit(text, out delta);
                    // NextDouble lies in [0, 1), so delta becomes a value in [-delta, +delta);
                    // with delta 100, r = 0.25 gives -50 and r = 0.75 gives +50.
                    delta = delta * 2 * Convert.ToDecimal(generator.NextDouble()) - delta;
                    retValue += delta;
                    KrookooUnit.ParseToDefaultUnit(KrookooUnit.ConvertString((retValue).ToString() + "" + setup.unit.ToString(), setup.prefix, setup.round, ""), out retValue);
                    return retValue;
                }
                else
                    return fillTextFaza;
            }
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Builds count rows where only L1-PE, L1-N and PE-N get values; every other resistance
        /// column is set to "" so it is cleared when the row is written. Each GenerateValue call
        /// draws its own random offset.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("TAB_RL1L2", "");
                item.Add("TAB_RL2L3", "");
                item.Add("TAB_RL3L1", "");
                item.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                item.Add("TAB_RL2PE", "");
                item.Add("TAB_RL3PE", "");
                item.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                item.Add("TAB_RL2N", "");
                item.Add("TAB_RL3N", "");
                item.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                // The title column is written only when the fill-name box is checked; otherwise
                // the key is absent.
                if (checkBoxFillName.Checked)
                    item.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Same layout as GenerateDaneFaza1, but the L2-PE, L2-N and PE-N columns get values.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();

                item.Add("TAB_RL1L2", "");
                item.Add("TAB_RL2L3", "");
                item.Add("TAB_RL3L1", "");
                item.Add("TAB_RL1PE", "");
                item.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                item.Add("TAB_RL3PE", "");
                item.Add("TAB_RL1N", "");
                item.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                item.Add("TAB_RL3N", "");
                item.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    item.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Same layout as GenerateDaneFaza1, but the L3-PE, L3-N and PE-N columns get values.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("TAB_RL1L2", "");
                item.Add("TAB_RL2L3", "");
                item.Add("TAB_RL3L1", "");
                item.Add("TAB_RL1PE", "");
                item.Add("TAB_RL2PE", "");
                item.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                item.Add("TAB_RL1N", "");
                item.Add("TAB_RL2N", "");
                item.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                item.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    item.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Fills all ten resistance columns, each with an independently randomised value.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                item.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                item.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
                item.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                item.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                item.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                item.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                item.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                item.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                item.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    item.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Values 1 to 3 pick a single phase; any other value, such as the 0 passed by button3F,
        /// generates all ten columns.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
        {
            switch (faza)
            {
                case 1:
                    return GenerateDaneFaza1(count);
                case 2:
                    return GenerateDaneFaza2(count);
                case 3:
                    return GenerateDaneFaza3(count);
                default:
                    return GenerateDane3Fazy(count);
            }
        }

        /// <summary>
        /// Shows an error and stops if validation fails. With "new row" and "at end" both checked,
        /// count rows are appended; with only "new row", they are inserted before the current row;
        /// otherwise the selected data rows are overwritten.
        /// </summary>
        private void FillFaza(ComponentFactory.Krypton.Toolkit.KryptonButton button, int faza)
        {
            if (!ValidateFazaValue())
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"), protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)
            {
                var data = GenerateDaneFazowe(faza, Convert.ToInt32(numericUpDownIlosc.Value));
                AddNewDataRowInEndTable(data);

            }
            else if (checkBoxAddAsNewRow.Checked)
            {
                var data = GenerateDaneFazowe(faza, Convert.ToInt32(numericUpDownIlosc.Value));
                AddNewDataRowBeforeCurrentRow(data);
            }
            else
            {
                // In overwrite mode the target rows come from selected rows or, in cell-select
                // mode, from the rows of selected cells; only rows the table reports as data rows
                // are kept.
                List<int> addAtRows = new List<int>();
                if(dataGridView.SelectionMode!=DataGridViewSelectionMode.CellSelect)
                {                    
                    for(int i=0;i<dataGridView.SelectedRows.Count;i++)
                    {
                        int rowIndex = dataGridView.SelectedRows[i].Index;
                        if (protocolTable.GetRowType(rowIndex) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        {
                            addAtRows.Add(rowIndex);
                        }
                    }
                }
                else
                {
                    for(int i=0;i<dataGridView.SelectedCells.Count;i++)
                    {
                        int rowIndex = dataGridView.SelectedCells[i].RowIndex;
                        if (protocolTable.GetRowType(rowIndex) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        {
                            // Several selected cells can share a row, so each row index is kept
                            // once and is written once.
                            if (!addAtRows.Contains(rowIndex))
                            {
                                addAtRows.Add(rowIndex);
                            }
                        }
                    }
                }
                var undoText = Program.Lang.ReadString("Undo", "editCell", "editCell");
                // The undo label is the language text with %1% replaced by the clicked button's
                // caption.
                undoText = undoText.Replace("%1%", button.Text);
                for (int i = 0; i < addAtRows.Count; i++)
                {
                    // Each target row gets its own freshly generated values rather than one shared
                    // set.
                    Dictionary<string, object> data = GenerateDaneFazowe(faza, 1)[0];
                    protocolTable.UpdateDataRow(addAtRows[i], data, false, null, undoText);
                    // Only the first UpdateDataRow call receives the undo text; later rows pass
                    // null.
                    undoText = null;
                }
                // Repaints the grid after all updates so the new values and the phase shading
                // show.
                dataGridView.Refresh();
            }
        }

        private void buttonF1_Click(object sender, EventArgs e)
        {
            FillFaza(buttonF1, 1);
        }

        private void buttonF2_Click(object sender, EventArgs e)
        {
            FillFaza(buttonF2, 2);
        }

        private void buttonF3_Click(object sender, EventArgs e)
        {
            FillFaza(buttonF3, 3);
        }

        /// <summary>
        /// Runs three complete fills in order 1, 2, 3; each one validates again, and in new-row
        /// mode adds the chosen count of rows per phase.
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
        }

        /// <summary>
        /// Phase 0 selects the all-columns generator in GenerateDaneFazowe.
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            FillFaza(button3F, 0);
        }

        /// <summary>
        /// Count and "at end" only matter when rows are added, so they are disabled in overwrite
        /// mode.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownIlosc.Enabled = checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }

        public override void LoadData()
        {
            // Loads the base table first, then the closing text stored under table type, tree id
            // and the text box name.
            base.LoadData();
            textBoxZakonczenie.Text = Program.protokol.TableAndProtocolElements.LoadData(GetTableTyp, GetTreeID, textBoxZakonczenie.Name, "");
            // Setting Text raises textBoxZakonczenie_TextChanged, which marks the form modified,
            // so the flag is cleared afterwards.
            isModified = false;
        }

        public override void SaveData(bool autoCreateUndo)
        {
            // Stores the closing text before the base save runs, under the same key LoadData
            // reads.
            Program.protokol.TableAndProtocolElements.SaveData(GetTableTyp, GetTreeID, textBoxZakonczenie.Name, textBoxZakonczenie.Text);
            base.SaveData(autoCreateUndo);
        }

        /// <summary>
        /// Each of the three lists holds the columns that do not belong to one phase (list 0 lacks
        /// the L1 columns, and so on). A cell in such a list is painted silver when every column of
        /// that list is empty in its row. For a row filled by buttonF1, painting TAB_RL2PE matches
        /// list 0, all its columns are "", so the cell is silver; otherwise Color.Empty is
        /// returned.
        /// </summary>
        private System.Drawing.Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            string[][] arRodzajWyswietlaniaWykres = new string[][]{
                            new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL2N", "TAB_RL3N" },
                            new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL3N" },
                            new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL1N", "TAB_RL2N" }
                        };
            for (int i = 0; i < 3; i++)
            {
                if (Array.IndexOf(arRodzajWyswietlaniaWykres[i], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    bool canShow = true;
                    for (int p = 0; p < arRodzajWyswietlaniaWykres[i].Length; p++)
                    {
                        if (!string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[arRodzajWyswietlaniaWykres[i][p]].Value.ToString()))
                        {
                            canShow = false;
                            break;
                        }
                    }
                    if (canShow)
                    {
                        return System.Drawing.Color.Silver;
                    }
                }
            }
            return Color.Empty;
        }

        /// <summary>
        /// Routes the base class's per-cell background request to the phase shading rule.
        /// </summary>
        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);            
        }

        /// <summary>
        /// Opens the circuit label dialog modally for this table and disposes it once it closes.
        /// </summary>
        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            frmOpisObwodow form = new frmOpisObwodow(protocolTable);
            form.ShowDialog(this.FindForm());
            form.Dispose();
        }	

        /// <summary>
        /// Settings are saved when the handle is destroyed, which is when the control leaves the
        /// screen.
        /// </summary>
        protected override void DestroyHandle()
        {
            SaveSetting();
            base.DestroyHandle();
        }

        /// <summary>
        /// Text mode ignores the units and offset, so those controls are enabled only while the
        /// value parses as a number.
        /// </summary>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            decimal val;
            comboBoxUnitOffset.Enabled=comboBoxUnitValue.Enabled=textBoxOffset.Enabled= decimal.TryParse(textBoxValue.Text,out val);
        }

        /// <summary>
        /// Keeps the print button below and the auto-fill group to the right of the
        /// general-conditions control whenever it changes size.
        /// </summary>
        private void tableR08WarunkiOgolne1_Resize(object sender, EventArgs e)
        {
            buttonPrintObwodyEtykiety.Top = tableR08WarunkiOgolne1.Bottom + 5;
            headerGroupAutoFill.Left = tableR08WarunkiOgolne1.Right + 5;
        }

        private void kryptonNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts the dialog with the first column's rounding. On OK the chosen rounding is applied
        /// to all ten resistance columns and saved per protocol type, then the grid is repainted to
        /// show it.
        /// </summary>
        private void kryptonButtonRound_Click(object sender, EventArgs e)
        {
            List<string> columnNameList = new List<string>() { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL2N", "TAB_RL3N", "TAB_RNPE" };
            FrmChangeRound frmRound = new FrmChangeRound();
            frmRound.Text = " ";
            frmRound.Round = protocolTable.columnOptions[columnNameList[0]].round;                        
            if (frmRound.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                string round = frmRound.Round;
                for (int i = 0; i < columnNameList.Count; i++)
                {
                    protocolTable.columnOptions[columnNameList[i]].round = round;
                    Program.protokol.ustawienia.SetColumnRound(protocolTable.TypProtokolu, protocolTable.columnOptions[columnNameList[i]]);
                }
                dataGridView.Refresh();
            }
            frmRound.Dispose();
            frmRound = null;
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // Saves the current closing text as the default for this table type, keyed by the
            // setting name plus "_" and the type.
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.zakonczenie_default.ToString() + "_"+GetTableTyp.ToString(), textBoxZakonczenie.Text);
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // Loads the stored default closing text for this table type, giving "" when none was
            // saved.
            textBoxZakonczenie.Text =  Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.zakonczenie_default.ToString() + "_" + GetTableTyp.ToString(), "");
        }

        private void textBoxZakonczenie_TextChanged(object sender, EventArgs e)
        {
            // Any edit, including the one LoadData makes, marks the form as needing a save.
            isModified = true;
        }
    }
}
