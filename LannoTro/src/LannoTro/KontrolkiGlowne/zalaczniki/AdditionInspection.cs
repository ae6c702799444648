/*
 * Shows and loads an inspection attachment for one tree entry as a tabbed form. The entry's id is
 * stored first, then the designer builds the controls, the attachment type and its label are set,
 * captions are applied from the "AdditionInspection" language section, and the data is loaded.
 * Loading fetches one string dictionary for the inspection type and that id, hands the same
 * dictionary to each of ten page loaders, then loads signatures and clears the modified flag. A
 * separate styling routine gives a grid a fixed four-column layout, header captions taken from the
 * language store, and multiline, borderless text boxes that fill their cells.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using AlvaDor.KontrolkiGlowne.definitinControl;
using LannoTro.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    internal partial class AdditionInspection : ControlZalacznik
    {
        /// <summary>
        /// Container for designer-created components that need disposal along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// First page's grid; its background colour is set in the constructor to match the
        /// palette's panel client colour.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelCol3;
        private Label labelCol4;
        private Label labelCol5;
        private Label labelCol6;
        private Label label_1_C3_1;
        private Label label_1_C4_1;
        private Label label_1_C4_3;
        private Label label_1_C3_2;
        private Label label_1_C3_3;
        private Label label_1_C4_6;
        private Label label_1_C3_4;
        private Label label_1_C3_5;
        private Label label_1_C3_6;
        private Label label_1_C3_7;
        private Label label_1_C3_8;
        private Label label_1_C3_9;
        /// <summary>
        /// Navigator that hosts the pages, each of which carries one of the tables declared below.
        /// </summary>
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage kryptonPage1;
        private KryptonPage kryptonPage2;
        private Label label_1_C4_2;
        private Label label_1_C4_4;
        private Label label_1_C4_5;
        private Label label_1_C4_7;
        private Label label_1_C4_8;
        private Label label_1_C4_9;
        private Label label_1_C4_10;
        private Label label_1_C4_12;
        private KryptonTextBox textBox_1_C5_1;
        private KryptonTextBox textBox_1_C6_1;
        private KryptonTextBox textBox_1_C5_2;
        private KryptonTextBox textBox_1_C6_4;
        private KryptonTextBox textBox_1_C5_3;
        private KryptonTextBox textBox_1_C6_3;
        private KryptonTextBox textBox_1_C5_4;
        private KryptonTextBox textBox_1_C6_2;
        private KryptonTextBox textBox_1_C5_5;
        private KryptonTextBox textBox_1_C6_5;
        private KryptonTextBox textBox_1_C5_6;
        private KryptonTextBox textBox_1_C6_6;
        private KryptonTextBox textBox_1_C5_7;
        private KryptonTextBox textBox_1_C6_7;
        private KryptonTextBox textBox_1_C5_8;
        private KryptonTextBox textBox_1_C6_8;
        private KryptonTextBox textBox_1_C5_9;
        private KryptonTextBox textBox_1_C6_9;
        private KryptonTextBox textBox_1_C5_10;
        private KryptonTextBox textBox_1_C6_10;
        private KryptonTextBox textBox_1_C5_11;
        private Label label_1_C4_11;
        private KryptonTextBox textBox_1_C6_11;
        private KryptonTextBox textBox_1_C5_12;
        private KryptonTextBox textBox_1_C6_12;
        private Label label_1_C3_10;
        private Label label_1_C3_11;
        private Label label_1_C3_12;
        private Label label_1_C4_13;
        private Label label_1_C4_14;
        private Label label_1_C4_15;
        private KryptonTextBox textBox_1_C5_13;
        private KryptonTextBox textBox_1_C5_14;
        private KryptonTextBox textBox_1_C6_13;
        private KryptonTextBox textBox_1_C6_14;
        private KryptonTextBox textBox_1_C5_15;
        private KryptonTextBox textBox_1_C6_15;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label_2_C3_1;
        private Label label_2_C3_2;
        private Label label_2_C3_3;
        private Label label_2_C3_4;
        private Label label_2_C4_1;
        private Label label_2_C4_3;
        private Label label_2_C4_4;
        private Label label_2_C4_5;
        private Label label_2_C4_6;
        private Label label_2_C4_7;
        private Label label_2_C4_8;
        private KryptonTextBox textBox_2_C5_1;
        private KryptonTextBox textBox_2_C5_2;
        private KryptonTextBox textBox_2_C6_1;
        private Label label_2_C4_2;
        private KryptonTextBox textBox_2_C6_2;
        private KryptonTextBox textBox_2_C5_3;
        private KryptonTextBox textBox_2_C6_3;
        private KryptonTextBox textBox_2_C5_4;
        private KryptonTextBox textBox_2_C6_4;
        private KryptonTextBox textBox_2_C5_5;
        private KryptonTextBox textBox_2_C6_5;
        private KryptonTextBox textBox_2_C5_6;
        private KryptonTextBox textBox_2_C6_6;
        private KryptonTextBox textBox_2_C5_7;
        private KryptonTextBox textBox_2_C6_7;
        private KryptonTextBox textBox_2_C5_8;
        private KryptonTextBox textBox_2_C6_8;
        private KryptonPage kryptonPage3;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label_3_C3_1;
        private Label label_3_C3_2;
        private Label label_3_C3_3;
        private Label label_3_C3_4;
        private Label label_3_C4_1;
        private Label label_3_C4_3;
        private Label label_3_C4_4;
        private Label label_3_C4_5;
        private Label label_3_C4_6;
        private Label label_3_C4_7;
        private KryptonTextBox textBox_3_C5_1;
        private KryptonTextBox textBox_3_C5_2;
        private KryptonTextBox textBox_3_C6_1;
        private KryptonTextBox textBox_3_C6_2;
        private Label label_3_C4_2;
        private KryptonTextBox textBox_3_C5_3;
        private KryptonTextBox textBox_3_C6_3;
        private KryptonTextBox textBox_3_C5_4;
        private KryptonTextBox textBox_3_C6_4;
        private KryptonTextBox textBox_3_C5_5;
        private KryptonTextBox textBox_3_C6_5;
        private KryptonTextBox textBox_3_C5_6;
        private KryptonTextBox textBox_3_C6_6;
        private KryptonTextBox textBox_3_C5_7;
        private KryptonTextBox textBox_3_C6_7;
        private KryptonPage kryptonPage4;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label_4_C3_1;
        private Label label_4_C3_2;
        private Label label_4_C4_1;
        private Label label_4_C4_3;
        private Label label_4_C4_4;
        private KryptonTextBox textBox_4_C5_1;
        private KryptonTextBox textBox_4_C5_2;
        private KryptonTextBox textBox_4_C6_1;
        private KryptonTextBox textBox_4_C6_2;
        private Label label_4_C4_2;
        private KryptonTextBox textBox_4_C5_3;
        private KryptonTextBox textBox_4_C6_3;
        private KryptonTextBox textBox_4_C5_4;
        private KryptonTextBox textBox_4_C6_4;
        private Label label_4_C3_3;
        private KryptonPage kryptonPage5;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label_5_C3_1;
        private Label label_5_C4_1;
        private Label label_5_C4_3;
        private Label label_5_C4_4;
        private KryptonTextBox textBox_5_C5_1;
        private KryptonTextBox textBox_5_C5_2;
        private KryptonTextBox textBox_5_C6_1;
        private KryptonTextBox textBox_5_C6_2;
        private Label label_5_C4_2;
        private KryptonTextBox textBox_5_C5_3;
        private KryptonTextBox textBox_5_C6_3;
        private KryptonTextBox textBox_5_C5_4;
        private KryptonTextBox textBox_5_C6_4;
        private Label label_5_C3_2;
        private Label label_5_C3_3;
        private KryptonPage kryptonPage6;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label_6_C3_1;
        private Label label_6_C3_2;
        private Label label_6_C3_3;
        private Label label_6_C3_4;
        private Label label_6_C3_5;
        private Label label_6_C3_6;
        private Label label_6_C4_1;
        private Label label_6_C4_3;
        private Label label_6_C4_2;
        private Label label_6_C4_4;
        private Label label_6_C4_6;
        private Label label_6_C4_5;
        private Label label_6_C4_7;
        private Label label_6_C4_8;
        private Label label_6_C4_9;
        private Label label_6_C4_10;
        private Label label_6_C4_12;
        private KryptonTextBox textBox_6_C5_1;
        private KryptonTextBox textBox_6_C6_1;
        private KryptonTextBox textBox_6_C5_2;
        private KryptonTextBox textBox_6_C5_3;
        private KryptonTextBox textBox_6_C6_3;
        private KryptonTextBox textBox_6_C5_4;
        private KryptonTextBox textBox_6_C5_5;
        private KryptonTextBox textBox_6_C6_5;
        private KryptonTextBox textBox_6_C5_6;
        private KryptonTextBox textBox_6_C6_6;
        private KryptonTextBox textBox_6_C5_7;
        private KryptonTextBox textBox_6_C6_7;
        private KryptonTextBox textBox_6_C5_8;
        private KryptonTextBox textBox_6_C6_8;
        private KryptonTextBox textBox_6_C5_9;
        private KryptonTextBox textBox_6_C6_9;
        private KryptonTextBox textBox_6_C5_10;
        private KryptonTextBox textBox_6_C6_10;
        private Label label_6_C4_11;
        private KryptonTextBox textBox_6_C5_11;
        private Label label_6_C3_7;
        private KryptonTextBox textBox_6_C6_11;
        private KryptonTextBox textBox_6_C5_12;
        private KryptonTextBox textBox_6_C6_12;
        private Label label_6_C4_13;
        private KryptonTextBox textBox_6_C5_13;
        private KryptonTextBox textBox_6_C6_13;
        private KryptonTextBox textBox_6_C6_2;
        private KryptonTextBox textBox_6_C6_4;
        private KryptonPage kryptonPage7;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label_7_C3_1;
        private Label label_7_C3_2;
        private Label label_7_C3_3;
        private Label label_7_C3_4;
        private Label label_7_C4_1;
        private Label label_7_C4_3;
        private Label label_7_C4_4;
        private Label label_7_C4_5;
        private Label label_7_C4_6;
        private KryptonTextBox textBox_7_C5_1;
        private KryptonTextBox textBox_7_C5_2;
        private KryptonTextBox textBox_7_C6_1;
        private KryptonTextBox textBox_7_C6_2;
        private Label label_7_C4_2;
        private KryptonTextBox textBox_7_C5_3;
        private KryptonTextBox textBox_7_C6_3;
        private KryptonTextBox textBox_7_C5_4;
        private KryptonTextBox textBox_7_C6_4;
        private KryptonTextBox textBox_7_C5_5;
        private KryptonTextBox textBox_7_C6_5;
        private KryptonTextBox textBox_7_C5_6;
        private KryptonTextBox textBox_7_C6_6;
        private KryptonPage kryptonPage8;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label_8_C3_1;
        private Label label_8_C4_1;
        private Label label_8_C4_3;
        private Label label_8_C4_4;
        private KryptonTextBox textBox_8_C5_1;
        private KryptonTextBox textBox_8_C5_2;
        private KryptonTextBox textBox_8_C6_1;
        private KryptonTextBox textBox_8_C6_2;
        private Label label_8_C4_2;
        private KryptonTextBox textBox_8_C5_3;
        private KryptonTextBox textBox_8_C6_3;
        private KryptonTextBox textBox_8_C5_4;
        private KryptonTextBox textBox_8_C6_4;
        private Label label_8_C3_2;
        private Label label_8_C3_3;
        private KryptonPage kryptonPage9;
        private KryptonPage kryptonPage10;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label_9_C3_1;
        private Label label_9_C4_1;
        private Label label_9_C4_3;
        private Label label_9_C4_2;
        private Label label_9_C4_4;
        private Label label_9_C4_6;
        private Label label_9_C4_5;
        private Label label_9_C4_7;
        private Label label_9_C4_8;
        private Label label_9_C4_9;
        private Label label_9_C4_10;
        private Label label_9_C4_12;
        private KryptonTextBox textBox_9_C5_1;
        private KryptonTextBox textBox_9_C6_1;
        private KryptonTextBox textBox_9_C5_2;
        private KryptonTextBox textBox_9_C5_3;
        private KryptonTextBox textBox_9_C6_3;
        private KryptonTextBox textBox_9_C5_4;
        private KryptonTextBox textBox_9_C5_5;
        private KryptonTextBox textBox_9_C6_5;
        private KryptonTextBox textBox_9_C5_6;
        private KryptonTextBox textBox_9_C6_6;
        private KryptonTextBox textBox_9_C5_7;
        private KryptonTextBox textBox_9_C6_7;
        private KryptonTextBox textBox_9_C5_8;
        private KryptonTextBox textBox_9_C6_8;
        private KryptonTextBox textBox_9_C5_9;
        private KryptonTextBox textBox_9_C6_9;
        private KryptonTextBox textBox_9_C5_10;
        private KryptonTextBox textBox_9_C6_10;
        private Label label_9_C4_11;
        private KryptonTextBox textBox_9_C5_11;
        private KryptonTextBox textBox_9_C6_11;
        private KryptonTextBox textBox_9_C5_12;
        private KryptonTextBox textBox_9_C6_12;
        private Label label_9_C4_13;
        private KryptonTextBox textBox_9_C5_13;
        private KryptonTextBox textBox_9_C6_13;
        private KryptonTextBox textBox_9_C6_2;
        private KryptonTextBox textBox_9_C6_4;
        private Label label_9_C3_2;
        private Label label_9_C3_3;
        private Label label_9_C3_4;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label_10_C3_1;
        private Label label_10_C4_1;
        private Label label_10_C4_3;
        private Label label_10_C4_4;
        private KryptonTextBox textBox_10_C5_1;
        private KryptonTextBox textBox_10_C5_2;
        private KryptonTextBox textBox_10_C6_1;
        private KryptonTextBox textBox_10_C6_2;
        private Label label_10_C4_2;
        private KryptonTextBox textBox_10_C5_3;
        private KryptonTextBox textBox_10_C6_3;
        private KryptonTextBox textBox_10_C5_4;
        private KryptonTextBox textBox_10_C6_4;
        private Label label_10_C3_2;
        private Label label_10_C3_3;
        private Label label_10_C4_5;
        private KryptonTextBox textBox_10_C5_5;
        private KryptonTextBox textBox_10_C6_5;
        /// <summary>
        /// Declared as a KryptonLabel, unlike the other header captions, which are plain WinForms
        /// labels.
        /// </summary>
        private KryptonLabel labelCol2;
        /// <summary>
        /// Signature editor; its contents are refreshed by LoadSignatures at the end of each data
        /// load.
        /// </summary>
        private controlSignaturesButtonEdit controlSignaturesButtonEdit1;

        /// <summary>
        /// The id must be stored before any loading, because LoadData reads _treeID to choose which
        /// attachment to fetch. The steps run in this order: the id, the designer-built controls,
        /// the palette colour, the type and label, the captions, the position and finally the data.
        /// The data comes last so that every control the page loaders fill already exists.
        /// </summary>
        public AdditionInspection(int TRE_ID)
        {
            // Assigned ahead of everything else so that the id is in place before the LoadData
            // call that ends this constructor.
            _treeID = TRE_ID;
            InitializeComponent();
            
            // Runs after InitializeComponent because it dereferences tableLayoutPanel1, which is
            // only assigned there. The colour comes from Program.kryptonManager's palette, while
            // PrepareStyle reads KryptonManager.CurrentGlobalPalette.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            // The type has to be set before the next line, since the label is looked up from it.
            _TypZalacznika = ZalcznikiType.Inspection;
            // The label is derived from the attachment type through ProtocolZalaczniki, so its
            // text follows whatever that lookup returns for Inspection.
            _label = ProtocolZalaczniki.ZalacznikLabel(_TypZalacznika);

            // Applies translated captions before the data is loaded, so the control is fully
            // labelled when the values appear.
            ReloadLang();
            // Places the control 5 pixels in from the top-left corner of its parent's client area.
            this.Location = new Point(5, 5);
            LoadData();
        }

        /// <summary>
        /// Re-reads captions for every control in this container from the "AdditionInspection"
        /// section. PrepareStyle reads its header texts from the same section. The false argument
        /// is passed straight to WczytajAutoDlaKontenera, whose meaning is defined there.
        /// </summary>
        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, "AdditionInspection");
        }

        /// <summary>
        /// Restyles one grid in place. It sets the background and single-line cell borders,
        /// replaces the column layout, then walks the child controls. Labels are centred and
        /// auto-sized, and those in row 0 also get the header font and translated text. Text boxes
        /// become borderless, multiline, vertically scrolling fields. Every child loses its margin
        /// and is anchored on all four sides, so it stretches across its cell.
        /// </summary>
        private void PrepareStyle(TableLayoutPanel panel)
        {
            // Uses the same palette style and state as the constructor, so a grid styled here
            // matches the first page's background.
            panel.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            panel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;

            // Existing column styles are cleared first, so the four added below are the only ones,
            // whatever the designer set.
            panel.ColumnStyles.Clear();
            // Together with the next two, gives three fixed widths of 200, 70 and 150 pixels, 420
            // pixels in all. The fourth column then takes all the remaining width, for example 580
            // pixels in a 1000-pixel-wide panel, ignoring borders.
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Indexes the collection directly rather than enumerating it; the loop reads from each
            // control and does not add or remove any.
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                Control c = panel.Controls[i];
                if (c == null) return;
                if (c is Label)
                {
                    // Finds the cell position of the control, so header labels in row 0 can be
                    // told apart from row captions.
                    TableLayoutPanelCellPosition pos = panel.GetPositionFromControl(panel.Controls[i]);
                    if (pos.Row == 0)
                    {
                        panel.Controls[i].Font = KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
                        // The lookup key is "labelCol" plus the column index plus 3. Column 0 maps
                        // to "labelCol3" and column 3 maps to "labelCol6", matching the labelCol3
                        // to labelCol6 fields. The key itself is also passed as the default text.
                        c.Text = Program.Lang.ReadString("AdditionInspection", "labelCol" + (pos.Column + 3).ToString(), "labelCol" + (pos.Column + 3).ToString());
                    }
                    ((Label)c).TextAlign = ContentAlignment.MiddleCenter;
                    ((Label)c).AutoSize = true;
                }
                else if (c is KryptonTextBox)
                {
                    ((KryptonTextBox)c).StateCommon.Border.Width = 0;
                    ((KryptonTextBox)c).Multiline = true;
                    // Sets the height to four times the input font size in points. For example, a
                    // 9-point font gives 36 pixels and an 8.25-point font gives 33 pixels.
                    // Convert.ToInt32 rounds halves to even, so 8.125 points, which gives 32.5,
                    // also becomes 32.
                    c.Height = Convert.ToInt32(KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.InputControlStandalone, PaletteState.Normal).SizeInPoints * 4);
                    ((KryptonTextBox)c).ScrollBars = ScrollBars.Vertical;
                }

                // With zero margin, the anchored control reaches the cell edges and sits directly
                // against the single-line borders drawn by the grid.
                c.Margin = new Padding(0);
                // Anchoring all four sides inside a TableLayoutPanel makes the control stretch to
                // fill its whole cell in both directions.
                c.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            }
        }

        /// <summary>
        /// Shows the wait cursor while it works. It fetches the inspection data once and passes the
        /// same dictionary to each page loader in turn, so all pages reflect one read. Signatures
        /// are loaded after the pages. The modified flag is cleared only after everything is filled
        /// in, so values written during loading leave the control marked unmodified. The cursor is
        /// then restored.
        /// </summary>
        public override void LoadData()
        {
            this.Cursor = Cursors.WaitCursor;
            // Passes the Inspection type directly rather than _TypZalacznika. Both hold the same
            // value, since the constructor sets _TypZalacznika to Inspection. The dictionary is
            // keyed by string, and each page loader reads its own entries from it.
            Dictionary<string, string> value = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Inspection, _treeID);
            // The same dictionary instance is shared by every page loader down to LoadDataPage10,
            // so no further fetch is made per page.
            LoadDataPage1(value);
            LoadDataPage2(value);
            LoadDataPage3(value);
            LoadDataPage4(value);
            LoadDataPage5(value);
            LoadDataPage6(value);
            LoadDataPage7(value);
            LoadDataPage8(value);
            LoadDataPage9(value);
            LoadDataPage10(value);

            // Runs after the page loaders, and before the flag is reset, so the signature values
            // are also counted as freshly loaded.
            LoadSignatures();

            // Must follow all the loaders above. Any of them may have set isModified, and clearing
            // it last leaves a just-loaded control marked unmodified.
            isModified = false;
            this.Cursor = Cursors.Default;
        }
    }
}
