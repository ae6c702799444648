/*
 * A step of the registration wizard, hosted in a frmRejestruj window that every member reaches
 * through the Owner field. The constructor takes its colours from the window's palette, loads its
 * texts through the window's lang and fills the fields from the window's KlasaRejestracji. Next
 * checks the required fields one by one and stops at the first empty one. Once all are filled, it
 * writes the trimmed values back and hands over to a new CH5 that gets the chosen sending method.
 * Cancel closes the whole window.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace reg
{
    /// <summary>
    /// Wizard step 4: the user enters the licence holder's details and the serial number and picks
    /// how the request goes out (saved to a file or sent for online activation). Next checks the
    /// required fields, stores the values into the window's KlasaRejestracji and goes on to CH5;
    /// the step shows the values already stored, so coming back from CH5 keeps them. Cancel closes
    /// the wizard.
    /// </summary>
    class CH4 : UserControl
    {
        /// <summary>
        /// Passed unchanged to CH5 when Next succeeds, so it must be set before the user clicks
        /// Next.
        /// </summary>
        public bool FastHardwareKeyRegister = false;
        /// <summary>
        /// Cast to frmRejestruj at every use, so an owner of any other Form type makes those casts
        /// throw InvalidCastException.
        /// </summary>
        private Form Owner;

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFullName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFullName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUlica;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUlica;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKod;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKod;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMiasto;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMiasto;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKraj;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKraj;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFax;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSN;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAcceptPE;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxReklamy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMetoda;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonPlik;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonOnline;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton ribbonButtonNext;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton ribbonButtonCancel;

        public CH4(Form owner)
        {
            InitializeComponent();
            // The outer background uses FormCustom1 and the table uses PanelCustom1, both in the
            // Normal state of the window's global palette.
            this.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1(PaletteBackStyle.FormCustom1, PaletteState.Normal);
            tableLayoutPanel1.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelCustom1, PaletteState.Normal);
            Owner = owner;
            ((frmRejestruj)Owner).lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            ((frmRejestruj)Owner).ZmienInfo("Info4");
            PokazDane();
        }

        /// <summary>
        /// Fills the fields from the registration data.
        /// </summary>
        private void PokazDane()
        {
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            KlasaRejestracji.DaneUzytkownika dane = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika;
            dane.NrPublic--;
            textBoxNazwa.Text = dane.Nazwa;
            textBoxFullName.Text = dane.FullName;
            textBoxUlica.Text = dane.Ulica;
            textBoxKod.Text = dane.Kod;
            textBoxMiasto.Text = dane.Miasto;
            textBoxKraj.Text = dane.Kraj;
            // Telephone and fax, like FullName, are filled here but never checked by Next, so they
            // may stay empty.
            textBoxTel.Text = dane.tel;
            textBoxFax.Text = dane.fax;
            textBoxEmail.Text = dane.Email;
            checkBoxAcceptPE.Checked = dane.AcceptPE;
            checkBoxReklamy.Checked = dane.Reklamy;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
            textBoxSN.Text = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
        }

        /// <summary>
        /// Stores the fields into the registration data (text trimmed).
        /// </summary>
        private void ZapiszDane()
        {
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            KlasaRejestracji.DaneUzytkownika dane = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika;
            dane.NrPublic--;
            dane.Nazwa = textBoxNazwa.Text.Trim();
            dane.FullName = textBoxFullName.Text.Trim();
            dane.Ulica = textBoxUlica.Text.Trim();
            dane.Kod = textBoxKod.Text.Trim();
            dane.Miasto = textBoxMiasto.Text.Trim();
            dane.Kraj = textBoxKraj.Text.Trim();
            dane.tel = textBoxTel.Text.Trim();
            dane.fax = textBoxFax.Text.Trim();
            dane.Email = textBoxEmail.Text.Trim();
            dane.AcceptPE = checkBoxAcceptPE.Checked;
            dane.Reklamy = checkBoxReklamy.Checked;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
            ((frmRejestruj)Owner).KlasaRejestracji.SN.SN = textBoxSN.Text.Trim();
        }

        /// <summary>
        /// False, with a message naming the field (its label), when the field is empty.
        /// </summary>
        private bool SprawdzPole(KryptonTextBox pole, KryptonLabel opis)
        {
            // Text made only of spaces trims to length 0 and counts as empty.
            if (pole.Text.Trim().Length > 0)
            {
                return true;
            }
            // TrimEnd strips any trailing mix of spaces, colons and asterisks, so a label reading
            // "Name: *" gives "Name".
            string nazwaPola = opis.Text.TrimEnd(' ', ':', '*');
            // The text under the key BrakDanych has %1% replaced by the field name, and the
            // window's caption is used as the title.
            KryptonMessageBox.Show(Owner, ((frmRejestruj)Owner).lang.ReadString(this.Name, "BrakDanych", "BrakDanych").Replace("%1%", nazwaPola),
                Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Focus goes to the empty field so the user can fill it straight away.
            pole.Focus();
            return false;
        }

        private void ribbonButtonNext_Click(object sender, EventArgs e)
        {
            // The || chain short-circuits, so at most one warning appears per click, in this
            // order: Nazwa, Ulica, Kod, Miasto, Kraj, Email, SN.
            if (!SprawdzPole(textBoxNazwa, labelNazwa) || !SprawdzPole(textBoxUlica, labelUlica) || !SprawdzPole(textBoxKod, labelKod)
                || !SprawdzPole(textBoxMiasto, labelMiasto) || !SprawdzPole(textBoxKraj, labelKraj) || !SprawdzPole(textBoxEmail, labelEmail)
                || !SprawdzPole(textBoxSN, labelSN))
            {
                return;
            }
            // Runs only after every check has passed, so a rejected Next leaves KlasaRejestracji
            // as it was.
            ZapiszDane();
            CH5 ch5 = new CH5(Owner);
            // Online gives 3 and otherwise 1. radioButtonPlik starts checked, so the value is 1
            // unless the user picks online.
            ch5.metodaWysylki = radioButtonOnline.Checked ? 3 : 1;
            ch5.FastHardwareKeyRegister = this.FastHardwareKeyRegister;
            // The window is kept in a local before this step disposes itself, which also takes it
            // out of its parent; after that only okno is used.
            frmRejestruj okno = (frmRejestruj)Owner;
            this.Dispose();
            okno.ShowControl(ch5);
        }

        /// <summary>
        /// Closes the window without calling ZapiszDane, so edits made on this step are not stored.
        /// </summary>
        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            ((frmRejestruj)Owner).Close();
        }

        /// <summary>
        /// Four columns hold label/box pairs. Nazwa, FullName, Ulica and SN span three columns, and
        /// the check boxes, method label and radio buttons span all four. Only the last row takes
        /// 100 percent, so the buttons, anchored to the bottom, sit at the foot of the group.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelFullName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFullName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUlica = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUlica = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelKod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxKod = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMiasto = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMiasto = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelKraj = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxKraj = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelFax = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFax = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxAcceptPE = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxReklamy = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelMetoda = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioButtonPlik = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonOnline = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.ribbonButtonNext = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            this.ribbonButtonCancel = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNazwa
            // 
            this.labelNazwa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.TabIndex = 0;
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxNazwa, 3);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.TabIndex = 1;
            // 
            // labelFullName
            // 
            this.labelFullName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFullName.Name = "labelFullName";
            this.labelFullName.TabIndex = 2;
            this.labelFullName.Values.Text = "labelFullName";
            // 
            // textBoxFullName
            // 
            this.textBoxFullName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxFullName, 3);
            this.textBoxFullName.Name = "textBoxFullName";
            this.textBoxFullName.TabIndex = 3;
            // 
            // labelUlica
            // 
            this.labelUlica.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUlica.Name = "labelUlica";
            this.labelUlica.TabIndex = 4;
            this.labelUlica.Values.Text = "labelUlica";
            // 
            // textBoxUlica
            // 
            this.textBoxUlica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxUlica, 3);
            this.textBoxUlica.Name = "textBoxUlica";
            this.textBoxUlica.TabIndex = 5;
            // 
            // labelKod
            // 
            this.labelKod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelKod.Name = "labelKod";
            this.labelKod.TabIndex = 6;
            this.labelKod.Values.Text = "labelKod";
            // 
            // textBoxKod
            // 
            this.textBoxKod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKod.Name = "textBoxKod";
            this.textBoxKod.TabIndex = 7;
            // 
            // labelMiasto
            // 
            this.labelMiasto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMiasto.Name = "labelMiasto";
            this.labelMiasto.TabIndex = 8;
            this.labelMiasto.Values.Text = "labelMiasto";
            // 
            // textBoxMiasto
            // 
            this.textBoxMiasto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMiasto.Name = "textBoxMiasto";
            this.textBoxMiasto.TabIndex = 9;
            // 
            // labelKraj
            // 
            this.labelKraj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelKraj.Name = "labelKraj";
            this.labelKraj.TabIndex = 10;
            this.labelKraj.Values.Text = "labelKraj";
            // 
            // textBoxKraj
            // 
            this.textBoxKraj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKraj.Name = "textBoxKraj";
            this.textBoxKraj.TabIndex = 11;
            // 
            // labelEmail
            // 
            this.labelEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.TabIndex = 12;
            this.labelEmail.Values.Text = "labelEmail";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.TabIndex = 13;
            // 
            // labelTel
            // 
            this.labelTel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTel.Name = "labelTel";
            this.labelTel.TabIndex = 14;
            this.labelTel.Values.Text = "labelTel";
            // 
            // textBoxTel
            // 
            this.textBoxTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTel.Name = "textBoxTel";
            this.textBoxTel.TabIndex = 15;
            // 
            // labelFax
            // 
            this.labelFax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFax.Name = "labelFax";
            this.labelFax.TabIndex = 16;
            this.labelFax.Values.Text = "labelFax";
            // 
            // textBoxFax
            // 
            this.textBoxFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.TabIndex = 17;
            // 
            // labelSN
            // 
            this.labelSN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSN.Name = "labelSN";
            this.labelSN.TabIndex = 18;
            this.labelSN.Values.Text = "labelSN";
            // 
            // textBoxSN
            // 
            this.textBoxSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSN, 3);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.TabIndex = 19;
            // 
            // checkBoxAcceptPE
            // 
            this.checkBoxAcceptPE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxAcceptPE, 4);
            this.checkBoxAcceptPE.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.checkBoxAcceptPE.Name = "checkBoxAcceptPE";
            this.checkBoxAcceptPE.TabIndex = 20;
            this.checkBoxAcceptPE.Values.Text = "checkBoxAcceptPE";
            // 
            // checkBoxReklamy
            // 
            this.checkBoxReklamy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxReklamy, 4);
            this.checkBoxReklamy.Name = "checkBoxReklamy";
            this.checkBoxReklamy.TabIndex = 21;
            this.checkBoxReklamy.Values.Text = "checkBoxReklamy";
            // 
            // labelMetoda
            // 
            this.labelMetoda.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelMetoda, 4);
            this.labelMetoda.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.labelMetoda.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.labelMetoda.Name = "labelMetoda";
            this.labelMetoda.TabIndex = 22;
            this.labelMetoda.Values.Text = "labelMetoda";
            // 
            // radioButtonPlik
            // 
            this.radioButtonPlik.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonPlik.Checked = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonPlik, 4);
            this.radioButtonPlik.Name = "radioButtonPlik";
            this.radioButtonPlik.TabIndex = 23;
            this.radioButtonPlik.TabStop = true;
            this.radioButtonPlik.Values.Text = "radioButtonPlik";
            // 
            // radioButtonOnline
            // 
            this.radioButtonOnline.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonOnline, 4);
            this.radioButtonOnline.Name = "radioButtonOnline";
            this.radioButtonOnline.TabIndex = 24;
            this.radioButtonOnline.Values.Text = "radioButtonOnline";
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonCancel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.ribbonButtonCancel, 2);
            this.ribbonButtonCancel.IgnoreAltF4 = false;
            this.ribbonButtonCancel.Name = "ribbonButtonCancel";
            this.ribbonButtonCancel.MinimumSize = new System.Drawing.Size(120, 40);
            this.ribbonButtonCancel.Size = new System.Drawing.Size(120, 40);
            this.ribbonButtonCancel.TabIndex = 26;
            this.ribbonButtonCancel.Tag = "ribbonButtonCancel";
            this.ribbonButtonCancel.Values.Text = "ribbonButtonCancel";
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // ribbonButtonNext
            // 
            this.ribbonButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonNext.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.ribbonButtonNext, 2);
            this.ribbonButtonNext.IgnoreAltF4 = false;
            this.ribbonButtonNext.Name = "ribbonButtonNext";
            this.ribbonButtonNext.MinimumSize = new System.Drawing.Size(120, 40);
            this.ribbonButtonNext.Size = new System.Drawing.Size(120, 40);
            this.ribbonButtonNext.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.ribbonButtonNext.TabIndex = 25;
            this.ribbonButtonNext.Tag = "ribbonButtonNext";
            this.ribbonButtonNext.Values.Image = global::reg.Properties.Resources.next_32;
            this.ribbonButtonNext.Values.Text = "ribbonButtonNext";
            this.ribbonButtonNext.Click += new System.EventHandler(this.ribbonButtonNext_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCustom1;
            this.kryptonGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(674, 453);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelNazwa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwa, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFullName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFullName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUlica, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUlica, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelKod, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxKod, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMiasto, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMiasto, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelKraj, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxKraj, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelEmail, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmail, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelTel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelFax, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFax, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSN, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSN, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAcceptPE, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxReklamy, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelMetoda, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonPlik, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonOnline, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.ribbonButtonCancel, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.ribbonButtonNext, 2, 12);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(672, 451);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // CH4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.DoubleBuffered = true;
            this.Name = "CH4";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(680, 459);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
