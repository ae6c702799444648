/*
 * Lets the user pick a protective device from the fuse catalogue and returns it as a new Fuse. The
 * constructor stores the catalogue, the starting device, the cell rectangle and the allowed types.
 * Load then fills the type list and selects a type, which starts a cascade: a type change refills
 * the names, a name change refills the characteristics, and a characteristic change refills the
 * rated currents. Every step re-checks whether OK may be enabled. OK builds the result, turning
 * the residual current from mA into A and carrying over the starting device's disconnection time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// Picker of a protective device from the fuse catalogue: type, device name, characteristic,
    /// rated current and, for an RCD, rated residual current. Shown under the edited cell.
    /// </summary>
    internal class frmFuses : KryptonForm
    {
        /// <summary>
        /// Rated currents offered for an RCD, in A; the catalogue holds trip currents of
        /// overcurrent devices only.
        /// </summary>
        private static readonly decimal[] pradyZnamionoweRCD = { 16, 25, 40, 63, 80, 100 };
        /// <summary>
        /// Rated residual currents offered for an RCD, in mA.
        /// </summary>
        private static readonly decimal[] pradyRoznicoweRCD = { 10, 30, 100, 300, 500 };

        private bazaFuses baza;
        /// <summary>
        /// Starting device, or null; it presets the lists in Load and supplies ta on OK.
        /// </summary>
        private Fuse aktualny;
        /// <summary>
        /// Screen rectangle of the edited cell, which UstawPolozenie places the form against.
        /// </summary>
        private Rectangle prostokatKomorki;
        /// <summary>
        /// Allowed types in combo order, overcurrent before RCD; a combo index is also an index
        /// into this list.
        /// </summary>
        private List<FuseType> typy = new List<FuseType>();

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelTyp;
        private KryptonComboBox comboBoxTyp;
        private KryptonLabel labelName;
        private KryptonComboBox comboBoxName;
        private KryptonLabel labelCharacteristic;
        private KryptonComboBox comboBoxCharacteristic;
        private KryptonLabel labelIn;
        private KryptonComboBox comboBoxIn;
        private KryptonLabel labelIdn;
        private KryptonComboBox comboBoxIdn;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        internal frmFuses()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picker over the catalogue baza offering the types rcd and overcurrent allow, starting
        /// from current (may be null), placed under screenRectangle.
        /// </summary>
        internal frmFuses(bazaFuses baza, Fuse current, Rectangle screenRectangle, bool rcd, bool overcurrent) : this()
        {
            this.baza = baza;
            aktualny = current;
            prostokatKomorki = screenRectangle;
            // With both flags set, the list holds two types and the type combo stays enabled; with
            // one flag, that type is fixed.
            if (overcurrent) typy.Add(FuseType.Przetezeniowy);
            if (rcd) typy.Add(FuseType.RCD);
        }

        /// <summary>
        /// The device picked, with the disconnection time of the device the picker started from;
        /// set when the user confirms.
        /// </summary>
        internal Fuse WybranyBezpiecznik { get; private set; }

        private FuseType WybranyTyp
        {
            // Valid only while comboBoxTyp has a selection; -1 would throw here.
            get { return typy[comboBoxTyp.SelectedIndex]; }
        }

        /// <summary>
        /// The number typed or picked; 0 when the text is not a number.
        /// </summary>
        private static decimal CzytajLiczbe(string tekst)
        {
            decimal wartosc;
            // Parsing uses the current culture, so the decimal separator typed must match the one
            // used when the lists were filled. For example, "abc" or "" leaves 0, which
            // UstawPrzyciski treats as no current.
            decimal.TryParse(tekst.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc);
            return wartosc;
        }

        private void frmFuses_Load(object sender, EventArgs e)
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            foreach (FuseType typ in typy)
            {
                comboBoxTyp.Items.Add(Program.interfaceLang.ReadString(this.Name, "typ" + typ.ToString(), typ.ToString()));
            }
            // With a single allowed type, the user cannot switch it.
            comboBoxTyp.Enabled = typy.Count > 1;
            foreach (decimal prad in pradyRoznicoweRCD)
            {
                comboBoxIdn.Items.Add(prad.ToString(CultureInfo.CurrentCulture));
            }

            int indeksTypu = 0;
            // A starting device of a type not offered here falls back to the first allowed type.
            if (aktualny != null && typy.Contains(aktualny.Typ))
            {
                indeksTypu = typy.IndexOf(aktualny.Typ);
            }
            // This assignment fires comboBoxTyp_SelectedIndexChanged, which fills the names and,
            // through them, the characteristics and currents before the starting values below are
            // applied.
            comboBoxTyp.SelectedIndex = indeksTypu;

            // Name, then characteristic, then current must be set in this order, because each
            // selection rebuilds the list below it.
            if (aktualny != null && aktualny.Typ == WybranyTyp)
            {
                if (comboBoxName.Items.Contains(aktualny.Name))
                {
                    comboBoxName.SelectedItem = aktualny.Name;
                }
                // R12 keeps no characteristic: its device comes back with none.
                if (aktualny.Characteristic != null && comboBoxCharacteristic.Items.Contains(aktualny.Characteristic))
                {
                    comboBoxCharacteristic.SelectedItem = aktualny.Characteristic;
                }
                if (aktualny.In > 0)
                {
                    comboBoxIn.Text = aktualny.In.ToString(CultureInfo.CurrentCulture);
                }
                if (aktualny.Idn > 0)
                {
                    // Idn is kept in A and shown in mA, e.g. 0.03 A is shown as 30.
                    comboBoxIdn.Text = (aktualny.Idn * 1000).ToString(CultureInfo.CurrentCulture);
                }
            }
            UstawPrzyciski();
            UstawPolozenie();
            // Focus goes to the device name, because the type is usually fixed or already chosen.
            ActiveControl = comboBoxName;
        }

        /// <summary>
        /// Puts the picker just below the cell, moved up or left where it would leave the screen.
        /// </summary>
        private void UstawPolozenie()
        {
            Rectangle ekran = Screen.FromRectangle(prostokatKomorki).WorkingArea;
            // Clamps x into the working area. For example, with a screen 1920 wide, a form 324
            // wide and a cell at x 1800, x becomes min(1800, 1596) = 1596.
            int x = Math.Max(ekran.Left, Math.Min(prostokatKomorki.Left, ekran.Right - Width));
            int y = prostokatKomorki.Bottom;
            // When the form would run past the bottom, it is placed above the cell instead, but
            // not above the top of the working area.
            if (y + Height > ekran.Bottom)
            {
                y = Math.Max(ekran.Top, prostokatKomorki.Top - Height);
            }
            Location = new Point(x, y);
        }

        /// <summary>
        /// Lists the device names of the chosen type; the RCD residual current is enabled only for
        /// an RCD.
        /// </summary>
        private void comboBoxTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool czyRCD = WybranyTyp == FuseType.RCD;
            labelIdn.Enabled = czyRCD;
            comboBoxIdn.Enabled = czyRCD;
            if (czyRCD && comboBoxIdn.Text.Length == 0)
            {
                // An RCD starts with a 30 mA residual current when none is set.
                comboBoxIdn.Text = "30";
            }

            comboBoxName.Items.Clear();
            comboBoxName.Items.AddRange(baza.GetFuseNames(WybranyTyp).ToArray());
            if (comboBoxName.Items.Count > 0)
            {
                comboBoxName.SelectedIndex = 0;
            }
            else
            {
                // With no names, no name change refills the characteristics, so they are cleared
                // here to avoid leaving the previous type's list.
                comboBoxCharacteristic.Items.Clear();
            }
            UstawPrzyciski();
        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxCharacteristic.Items.Clear();
            comboBoxCharacteristic.Items.AddRange(baza.GetCharacteristics(comboBoxName.Text, WybranyTyp).ToArray());
            if (comboBoxCharacteristic.Items.Count > 0)
            {
                comboBoxCharacteristic.SelectedIndex = 0;
            }
            UstawPrzyciski();
        }

        /// <summary>
        /// Lists the rated currents of the characteristic (the standard RCD ratings for an RCD),
        /// keeping the current typed in when the new list has it.
        /// </summary>
        private void comboBoxCharacteristic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The typed current is saved first because clearing the items can reset the text.
            string tekst = comboBoxIn.Text;
            List<decimal> prady = WybranyTyp == FuseType.RCD ? new List<decimal>(pradyZnamionoweRCD) : baza.GetRatedCurrents(comboBoxCharacteristic.Text);
            comboBoxIn.Items.Clear();
            foreach (decimal prad in prady)
            {
                comboBoxIn.Items.Add(prad.ToString(CultureInfo.CurrentCulture));
            }
            if (comboBoxIn.Items.Contains(tekst))
            {
                comboBoxIn.SelectedItem = tekst;
            }
            else
            {
                // The current box is editable, so a value that is not in the list is kept as
                // typed.
                comboBoxIn.Text = tekst;
            }
            UstawPrzyciski();
        }

        private void comboBoxIn_TextChanged(object sender, EventArgs e)
        {
            // This handler is also wired to comboBoxIdn, so a residual-current edit re-checks OK
            // too.
            UstawPrzyciski();
        }

        /// <summary>
        /// OK needs a device, a characteristic and a positive rated current, and for an RCD a
        /// positive residual current.
        /// </summary>
        private void UstawPrzyciski()
        {
            bool ok = comboBoxTyp.SelectedIndex >= 0 && comboBoxName.SelectedIndex >= 0 && comboBoxCharacteristic.SelectedIndex >= 0
                && CzytajLiczbe(comboBoxIn.Text) > 0;
            // Checking SelectedIndex first keeps WybranyTyp from being read with no selection.
            if (ok && WybranyTyp == FuseType.RCD)
            {
                ok = CzytajLiczbe(comboBoxIdn.Text) > 0;
            }
            buttonOK.Enabled = ok;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Fuse wynik = new Fuse();
            wynik.Typ = WybranyTyp;
            wynik.Name = (string)comboBoxName.SelectedItem;
            wynik.Characteristic = (string)comboBoxCharacteristic.SelectedItem;
            wynik.In = CzytajLiczbe(comboBoxIn.Text);
            if (wynik.Typ == FuseType.RCD)
            {
                // Converts the residual current from mA to A, e.g. 30 becomes 0.03.
                wynik.Idn = CzytajLiczbe(comboBoxIdn.Text) / 1000;
            }
            if (aktualny != null)
            {
                // The disconnection time is not chosen here, so it is carried over from the
                // starting device and stays at its default when there was none.
                wynik.ta = aktualny.ta;
            }
            WybranyBezpiecznik = wynik;
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
        /// StartPosition Manual makes the form honour the Location set in UstawPolozenie. The
        /// current and residual-current boxes are editable, while the others are DropDownList.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelTyp = new KryptonLabel();
            this.comboBoxTyp = new KryptonComboBox();
            this.labelName = new KryptonLabel();
            this.comboBoxName = new KryptonComboBox();
            this.labelCharacteristic = new KryptonLabel();
            this.comboBoxCharacteristic = new KryptonComboBox();
            this.labelIn = new KryptonLabel();
            this.comboBoxIn = new KryptonComboBox();
            this.labelIdn = new KryptonLabel();
            this.comboBoxIdn = new KryptonComboBox();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonOK = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTyp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCharacteristic, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCharacteristic, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelIn, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxIn, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelIdn, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxIdn, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelButtons, 0, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(324, 190);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTyp
            // 
            this.labelTyp.Anchor = AnchorStyles.Left;
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new Size(110, 20);
            this.labelTyp.TabIndex = 0;
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.Dock = DockStyle.Fill;
            this.comboBoxTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.TabIndex = 1;
            this.comboBoxTyp.SelectedIndexChanged += new EventHandler(this.comboBoxTyp_SelectedIndexChanged);
            // 
            // labelName
            // 
            this.labelName.Anchor = AnchorStyles.Left;
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(110, 20);
            this.labelName.TabIndex = 2;
            this.labelName.Values.Text = "labelName";
            // 
            // comboBoxName
            // 
            this.comboBoxName.Dock = DockStyle.Fill;
            this.comboBoxName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.TabIndex = 3;
            this.comboBoxName.SelectedIndexChanged += new EventHandler(this.comboBoxName_SelectedIndexChanged);
            // 
            // labelCharacteristic
            // 
            this.labelCharacteristic.Anchor = AnchorStyles.Left;
            this.labelCharacteristic.Name = "labelCharacteristic";
            this.labelCharacteristic.Size = new Size(110, 20);
            this.labelCharacteristic.TabIndex = 4;
            this.labelCharacteristic.Values.Text = "labelCharacteristic";
            // 
            // comboBoxCharacteristic
            // 
            this.comboBoxCharacteristic.Dock = DockStyle.Fill;
            this.comboBoxCharacteristic.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCharacteristic.Name = "comboBoxCharacteristic";
            this.comboBoxCharacteristic.TabIndex = 5;
            this.comboBoxCharacteristic.SelectedIndexChanged += new EventHandler(this.comboBoxCharacteristic_SelectedIndexChanged);
            // 
            // labelIn
            // 
            this.labelIn.Anchor = AnchorStyles.Left;
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new Size(110, 20);
            this.labelIn.TabIndex = 6;
            this.labelIn.Values.Text = "labelIn";
            // 
            // comboBoxIn
            // 
            this.comboBoxIn.Dock = DockStyle.Fill;
            this.comboBoxIn.Name = "comboBoxIn";
            this.comboBoxIn.TabIndex = 7;
            this.comboBoxIn.TextChanged += new EventHandler(this.comboBoxIn_TextChanged);
            // 
            // labelIdn
            // 
            this.labelIdn.Anchor = AnchorStyles.Left;
            this.labelIdn.Name = "labelIdn";
            this.labelIdn.Size = new Size(110, 20);
            this.labelIdn.TabIndex = 8;
            this.labelIdn.Values.Text = "labelIdn";
            // 
            // comboBoxIdn
            // 
            this.comboBoxIdn.Dock = DockStyle.Fill;
            this.comboBoxIdn.Name = "comboBoxIdn";
            this.comboBoxIdn.TabIndex = 9;
            this.comboBoxIdn.TextChanged += new EventHandler(this.comboBoxIn_TextChanged);
            // 
            // flowLayoutPanelButtons
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanelButtons, 2);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 38);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 38);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // frmFuses
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 190);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFuses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frmFuses";
            this.Load += new EventHandler(this.frmFuses_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
