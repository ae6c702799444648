/*
 * Shows the R07 protocol table and fills it with insulation-resistance readings sent from a meter
 * window, plus a free-text box in the upper panel. The tree-ID constructor builds the protocol
 * table before the base class initialises the control. While the form is the data receiver, its
 * phase-copy handlers sit on the shared data window and are cleared again on logout. Single-phase
 * readings are moved from the R1 key to R2 or R3. Three-phase readings are merged six at a time
 * into one row. Grid cells are shaded when every column of their group is empty in that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table form for R07 protocols whose general conditions control is tableR07WarunkiOgolne1.
    /// </summary>
    internal class tableR07Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;
        private tableR07WarunkiOgolne tableR07WarunkiOgolne1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrintObwodyEtykiety;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTheEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTheEnd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRound;

        public tableR07Form()
        {
            InitializeComponent();
            // The base class works through kontrolkaWarunkowOgolynch, so it is pointed at this
            // form's own control, and owner gives that control a way back to the form.
            this.kontrolkaWarunkowOgolnych = this.tableR07WarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            this.filtrPunktowPomiarowych = LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            // Both panels take the PanelAlternate background, so they match the palette's
            // alternate panel colour.
            this.flowLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);


            tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }
        private void LoadSetting()
        {

        }

        private void SaveSetting()
        {

        }

        /// <summary>
        /// The parameterless constructor runs first, so the controls exist before protocolTable is
        /// assigned and before initialiseControl, ReloadLang and LoadSetting run.
        /// </summary>
        public tableR07Form(long TREk_1_ID)
            : this()
        {
            this.protocolTable = new LannoTro.DastawcyDanych.Protocol.Table.ProtocolTableR07(TREk_1_ID);
            this.initialiseControl();
            this.ReloadLang();
            this.LoadSetting();
        }

        protected override void LoadPanelGorny()
        {
            base.LoadPanelGorny();
            // Index 0 puts the panel at the front of the z-order, and that order decides how it
            // docks among the panel's other children.
            this.PanelGorny.Panel.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // The text is stored under table type, tree ID and the text box's Name, the same key
            // SavePanelGorny uses, so renaming the control would orphan saved text.
            this.textBoxTheEnd.Text = Program.protokol.TableAndProtocolElements.LoadData(this.GetTableTyp, this.GetTreeID, textBoxTheEnd.Name);
        }


        protected override void SavePanelGorny()
        {
            base.SavePanelGorny();
            Program.protokol.TableAndProtocolElements.SaveData(this.GetTableTyp, this.GetTreeID, textBoxTheEnd.Name, textBoxTheEnd.Text);
        }

        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            // These delegates are what the data window calls, so they route meter data into this
            // form only while it is registered.
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = new Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat(this.CzyMoznaWyslacDaneFazowe);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(this.kopiujFaza1);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(this.kopiujFaza2);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(this.kopiujFaza3);
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(this.kopiuj3Fazy);
        }
        /// <summary>
        /// Gives the data window the fixed values 1 and 6 and turns autoISO off.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out Int32 l1, out Int32 l3, out Boolean autoISO)
        {
            l1 = 1;
            l3 = 6;
            autoISO = false;
        }
        private void kopiujFaza1(Reader5.EventArgDaneZmiernika dane)
        {
            this.DodajPomiarZMiernika(dane);
        }
        private void kopiujFaza2(Reader5.EventArgDaneZmiernika dane)
        {
            // Renames MIE_RISO_R1 to MIE_RISO_R2 in place in the caller's dictionaries.
            // Dictionary.Add throws if a row already holds MIE_RISO_R2.
            for (int i = 0; i < dane.dane.Count; i++)
            {
                if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                {
                    dane.dane[i].Add("MIE_RISO_R2", dane.dane[i]["MIE_RISO_R1"]);
                    dane.dane[i].Remove("MIE_RISO_R1");
                }
            }
            this.DodajPomiarZMiernika(dane);
        }
        private void kopiujFaza3(Reader5.EventArgDaneZmiernika dane)
        {

            // Same in-place rename as kopiujFaza2, this time to MIE_RISO_R3.
            for (int i = 0; i < dane.dane.Count; i++)
            {
                if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                {
                    dane.dane[i].Add("MIE_RISO_R3", dane.dane[i]["MIE_RISO_R1"]);
                    dane.dane[i].Remove("MIE_RISO_R1");
                }
            }
            this.DodajPomiarZMiernika(dane);
        }
        private void kopiuj3Fazy(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<String, String>> dict = new List<Dictionary<string, String>>();

            // Consumes readings in blocks of six and drops any incomplete tail. With 13 readings,
            // i takes 0 and 6, giving two rows, and the 13th is ignored. With fewer than six, an
            // empty list is still passed on.
            for (int i = 0; i <= dane.dane.Count - 6; i = i + 6)
            {
                Dictionary<String, String> danka = new Dictionary<string, String>();
                // Every reading carries its value under MIE_RISO_R1. Positions 0–2 become R1, R2
                // and R3, and positions 3–5 become R12, R23 and R31. A missing key throws
                // KeyNotFoundException.
                danka.Add("MIE_RISO_R1", dane.dane[i]["MIE_RISO_R1"]);
                danka.Add("MIE_RISO_R2", dane.dane[i + 1]["MIE_RISO_R1"]);
                danka.Add("MIE_RISO_R3", dane.dane[i + 2]["MIE_RISO_R1"]);


                danka.Add("MIE_RISO_R12", dane.dane[i + 3]["MIE_RISO_R1"]);
                danka.Add("MIE_RISO_R23", dane.dane[i + 4]["MIE_RISO_R1"]);
                danka.Add("MIE_RISO_R31", dane.dane[i + 5]["MIE_RISO_R1"]);
                danka.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);

                // Bank is taken from the first and sixth readings of the block. Banks "1" and "2"
                // give "1-2", and equal banks give just "1".
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 5].ContainsKey("MIE_Bank"))
                {
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 5]["MIE_Bank"])
                    {
                        danka.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 5]["MIE_Bank"]);
                    }
                    else
                    {
                        danka.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 5].ContainsKey("MIE_Cell"))
                {
                    // Unlike bank, cells are always joined, so "3" and "3" give "3-3".
                    danka.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 5]["MIE_Cell"]);
                }
                if (dane.dane[i].ContainsKey("MIE_Description"))
                {
                    // The description goes under whatever column title the table defines as its
                    // specific column.
                    danka.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                }

                dict.Add(danka);
            }
            // Keeps the meter and functionOnTest of the original event and replaces only the
            // readings.
            Reader5.EventArgDaneZmiernika dane2 = new Reader5.EventArgDaneZmiernika(dane.miernik, dict, dane.functionOnTest);


            this.DodajPomiarZMiernika(dane2);
        }
        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            base.WylogujSieJakoOdbiorcaDanych();
            // Cleared so the data window stops calling into this form once it is no longer the
            // receiver.
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
        }
        private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            // Each group holds the three line-to-line columns plus two of the three PEN columns.
            String[][] coloredCells = new String[3][];
            coloredCells[0] = new String[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1",  "TAB_RL2PEN", "TAB_RL3PEN" };
            coloredCells[1] = new String[] { "TAB_RL1L2", "TAB_RL2L3",  "TAB_RL3L1", "TAB_RL1PEN", "TAB_RL3PEN" };
            coloredCells[2] = new String[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PEN", "TAB_RL2PEN" };
            
            for (int o = 0; o < coloredCells.Length; o++)
            {
                // A column can sit in several groups, and TAB_RL1L2 is in all three. It is shaded
                // if any one of its groups is entirely empty in this row.
                if (Array.IndexOf(coloredCells[o], this.dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    Boolean colorThisCell = true;
                    for (int i = 0; i < coloredCells[o].Length; i++)
                    {
                        if (String.IsNullOrEmpty(this.dataGridView.Rows[e.RowIndex].Cells[coloredCells[o][i]].Value.ToString()) == false)
                        {
                            colorThisCell = false;
                            break;
                        }
                    }
                    if (colorThisCell == true)
                    {
                        return Color.Silver;
                    }
                }
            }


            // Cells that match no wholly empty group return Color.Empty.
            return Color.Empty;
        }
        protected override System.Drawing.Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);

        }

        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            frmOpisObwodow fr = new frmOpisObwodow(protocolTable);

            // Modal over the containing form, and the dialog is disposed once it closes.
            fr.ShowDialog(this.FindForm());
            fr.Dispose();
        }

        protected override void DestroyHandle()
        {
            // Settings are saved before the base class destroys the handle.
            SaveSetting();
            base.DestroyHandle();
        }

        private void kryptonButtonRound_Click(object sender, EventArgs e)
        {
            List<String> columnToChange = new List<string>() {"TAB_RL1","TAB_RL2","TAB_RL3"};
            FrmChangeRound fr = new FrmChangeRound();
            fr.Text = " ";
            // The dialog starts from TAB_RL1's rounding, yet on OK the chosen value is written to
            // all three columns.
            fr.Round = this.protocolTable.columnOptions["TAB_RL1"].round;
            if (fr.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                String round = fr.Round;
                for (int i = 0; i < columnToChange.Count; i++)
                {
                    this.protocolTable.columnOptions[columnToChange[i]].round = round;
                    // Persisted per protocol type, so the rounding applies beyond this one table.
                    Program.protokol.ustawienia.SetColumnRound(this.protocolTable.TypProtokolu, this.protocolTable.columnOptions[columnToChange[i]]);
                }
                // Repaints the grid so cells show the new rounding. On cancel nothing changes.
                this.dataGridView.Refresh();
            }

            fr.Dispose();
            fr = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tableLayoutPanel1 in the upper panel holds the label, the text box spanning both columns
        /// and the label-print button. flowLayoutPanel1 in panelStaticSetting holds the conditions
        /// control and the rounding button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR07Form));
            this.tableR07WarunkiOgolne1 = new tableR07WarunkiOgolne();
            this.buttonPrintObwodyEtykiety = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.kryptonButtonRound = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            this.panelStaticSetting.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Margin = new System.Windows.Forms.Padding(4);
            this.PanelGorny.Panel.Controls.Add(this.tableLayoutPanel1);
            this.PanelGorny.Size = new System.Drawing.Size(881, 272);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.AutoSize = true;
            this.panelStaticSetting.Controls.Add(this.flowLayoutPanel1);
            this.panelStaticSetting.Location = new System.Drawing.Point(3, 275);
            this.panelStaticSetting.Margin = new System.Windows.Forms.Padding(4);
            this.panelStaticSetting.Size = new System.Drawing.Size(881, 95);
            // 
            // tableR07WarunkiOgolne1
            // 
            this.tableR07WarunkiOgolne1.AutoSize = true;
            this.tableR07WarunkiOgolne1.Location = new System.Drawing.Point(5, 5);
            this.tableR07WarunkiOgolne1.Margin = new System.Windows.Forms.Padding(5);
            this.tableR07WarunkiOgolne1.Name = "tableR07WarunkiOgolne1";
            this.tableR07WarunkiOgolne1.Size = new System.Drawing.Size(414, 79);
            this.tableR07WarunkiOgolne1.TabIndex = 0;
            // 
            // buttonPrintObwodyEtykiety
            // 
            this.buttonPrintObwodyEtykiety.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintObwodyEtykiety.AutoSize = true;
            this.buttonPrintObwodyEtykiety.Location = new System.Drawing.Point(684, 3);
            this.buttonPrintObwodyEtykiety.Name = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Size = new System.Drawing.Size(194, 38);
            this.buttonPrintObwodyEtykiety.TabIndex = 3;
            this.buttonPrintObwodyEtykiety.Tag = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintObwodyEtykiety.Values.Image")));
            this.buttonPrintObwodyEtykiety.Values.Text = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Click += new System.EventHandler(this.buttonPrintObwodyEtykiety_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxTheEnd, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTheEnd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPrintObwodyEtykiety, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(879, 117);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // textBoxTheEnd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxTheEnd, 2);
            this.textBoxTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTheEnd.Location = new System.Drawing.Point(3, 47);
            this.textBoxTheEnd.Multiline = true;
            this.textBoxTheEnd.Name = "textBoxTheEnd";
            this.textBoxTheEnd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTheEnd.Size = new System.Drawing.Size(875, 67);
            this.textBoxTheEnd.TabIndex = 5;
            // 
            // labelTheEnd
            // 
            this.labelTheEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTheEnd.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelTheEnd.Location = new System.Drawing.Point(3, 21);
            this.labelTheEnd.Name = "labelTheEnd";
            this.labelTheEnd.Size = new System.Drawing.Size(82, 20);
            this.labelTheEnd.TabIndex = 4;
            this.labelTheEnd.Values.Text = "labelTheEnd";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR07WarunkiOgolne1);
            this.flowLayoutPanel1.Controls.Add(this.kryptonButtonRound);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(555, 89);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // kryptonButtonRound
            // 
            this.kryptonButtonRound.AutoSize = true;
            this.kryptonButtonRound.Location = new System.Drawing.Point(427, 3);
            this.kryptonButtonRound.Name = "kryptonButtonRound";
            this.kryptonButtonRound.Size = new System.Drawing.Size(125, 24);
            this.kryptonButtonRound.TabIndex = 7;
            this.kryptonButtonRound.Values.Text = "kryptonButtonRound";
            this.kryptonButtonRound.Click += new System.EventHandler(this.kryptonButtonRound_Click);
            // 
            // tableR07Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tableR07Form";
            this.Size = new System.Drawing.Size(893, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).EndInit();
            this.panelStaticSetting.ResumeLayout(false);
            this.panelStaticSetting.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
