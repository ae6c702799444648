/*
 * Edits three signature rows (function, name, number and image) stored for one record, which is
 * identified by an ID and a source string and reached through
 * Program.protokol.mainInformationData. Fill copies a stored list of exactly three signatures into
 * the rows and clears isModified. Save rebuilds three signatures from the rows in the same order
 * and either deletes the stored set or adds the list. Each row's button fills that row from a
 * picker dialog. The Load handler wires text-change tracking so that later edits set isModified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.Protocol;

namespace AlvaDor.KontrolkiGlowne.definitinControl
{
    public partial class controlSignatures : UserControl
    {
        public controlSignatures()
        {
            InitializeComponent();
        }

        internal void Fill(long TREk_1_ID, string source)
        {

            List<ProtocolClassMainSettings.Signature> signatures = Program.protokol.mainInformationData.SignaturesGet_Full(TREk_1_ID, source);
            // Any other count, or null, leaves the rows as they were, but the background colour
            // and isModified below are still reset.
            if (signatures != null && signatures.Count == 3)
            {
                this.comboBoxFunctionData1.Text = signatures[0].function;
                this.comboBoxFunctionData2.Text = signatures[1].function;
                this.comboBoxFunctionData3.Text = signatures[2].function;

                this.textBoxName1.Text = signatures[0].name;
                this.textBoxName2.Text = signatures[1].name;
                this.textBoxName3.Text = signatures[2].name;

                this.textBoxCertificatNumber1.Text = signatures[0].poweNumber;
                this.textBoxCertificatNumber2.Text = signatures[1].poweNumber;
                this.textBoxCertificatNumber3.Text = signatures[2].poweNumber;

                this.pictureBoxCertificat1.Image = signatures[0].powerCertyficat;
                this.pictureBoxCertificat2.Image = signatures[1].powerCertyficat;
                this.pictureBoxCertificat3.Image = signatures[2].powerCertyficat;
            }

            this.tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            // Once Load has wired the handlers, setting Text above raises TextChanged and sets
            // isModified. Clearing it last makes a freshly filled control count as unmodified.
            this.isModified = false;
        }

        internal void Save(long TREk_1_ID, string source)
        {
            // The rows are always built in order 1, 2, 3, which matches the indexes 0, 1 and 2
            // that Fill reads back.
            List<ProtocolClassMainSettings.Signature> signatures = new List<ProtocolClassMainSettings.Signature>();
            signatures.Add(new ProtocolClassMainSettings.Signature(this.comboBoxFunctionData1.Text, this.textBoxName1.Text, this.textBoxCertificatNumber1.Text, this.pictureBoxCertificat1.Image));
            signatures.Add(new ProtocolClassMainSettings.Signature(this.comboBoxFunctionData2.Text, this.textBoxName2.Text, this.textBoxCertificatNumber2.Text, this.pictureBoxCertificat2.Image));
            signatures.Add(new ProtocolClassMainSettings.Signature(this.comboBoxFunctionData3.Text, this.textBoxName3.Text, this.textBoxCertificatNumber3.Text, this.pictureBoxCertificat3.Image));

            // If every signature reports IsEmpty, the stored set is deleted instead of being saved
            // as blanks. A single non-empty row is enough to save all three, blank rows included.
            bool isAllEmpty = true;
            for (int i = 0; i < signatures.Count; i++)
                if (signatures[i].IsEmpty == false)
                {
                    isAllEmpty = false;
                    break;
                }

            if (isAllEmpty)
                Program.protokol.mainInformationData.SignatureDelete(TREk_1_ID, source);
            else
                Program.protokol.mainInformationData.SignatureAdd(TREk_1_ID, source, signatures);
        }

        public void Delete(long TREk_1_ID, string source)
        {
            Program.protokol.mainInformationData.SignatureDelete(TREk_1_ID, source);
        }

        /// <summary>
        /// Only Text changes in the nine combo and text boxes set this flag. Images in the picture
        /// boxes are not tracked.
        /// </summary>
        internal bool isModified;

        private void SetDetectTextChange(Control control)
        {
            control.TextChanged += new EventHandler(control_TextChanged);
        }

        void control_TextChanged(object sender, EventArgs e)
        {
            this.isModified = true;
        }

        private void controlSignatures_Load(object sender, EventArgs e)
        {
            // In the designer, neither the event handlers nor the language texts are wired.
            if (DesignMode)
                return;

            SetDetectTextChange(this.comboBoxFunctionData1);
            SetDetectTextChange(this.comboBoxFunctionData2);
            SetDetectTextChange(this.comboBoxFunctionData3);
            SetDetectTextChange(this.textBoxName1);
            SetDetectTextChange(this.textBoxName2);
            SetDetectTextChange(this.textBoxName3);
            SetDetectTextChange(this.textBoxCertificatNumber1);
            SetDetectTextChange(this.textBoxCertificatNumber2);
            SetDetectTextChange(this.textBoxCertificatNumber3);

            Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, "controlSignatures");
        }

        private ProtocolClassMainSettings.Signature getSignatures()
        {
            string name = "";
            string certificat = "";
            string power = "";
            string poweNumber = "";
            string cyclicalChangeFunction = "";

            byte[] slownaMatryca = null;
            byte[] matrycaPodpisu = null;
            // The call fills the ref values and returns whether a person was chosen. False gives
            // null, which each button handler ignores, so the row stays unchanged.
            if (LannoTro.DastawcyDanych.BazaDanych.UniwersalData.frmPomiarowcy.WybierzPomiarowca(ref name, ref certificat, ref power, ref poweNumber, ref cyclicalChangeFunction, ref slownaMatryca, ref matrycaPodpisu))
            {
                Image image = null;
                // Arrays of 256 bytes or fewer count as no image. Any data that fails to decode
                // also yields null instead of throwing.
                if (matrycaPodpisu != null && matrycaPodpisu.Length > 256)
                {
                    try
                    {
                        System.IO.MemoryStream str = new System.IO.MemoryStream(matrycaPodpisu);
                        image = Image.FromStream( str );
                    }
                    catch { image = null; }
                }

                // The arguments follow the order used in Save. cyclicalChangeFunction becomes the
                // function, name and certificat joined by one space become the name ("A" and "B"
                // give "A B"), and power becomes the number shown in the certificate box.
                return new ProtocolClassMainSettings.Signature(cyclicalChangeFunction, name + " " + certificat, power, image);
            }
            else
                return null;
        }

        /// <summary>
        /// Each of the three button handlers writes only to its own row. They differ only in which
        /// controls they target.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            ProtocolClassMainSettings.Signature s = this.getSignatures();
            if (s != null)
            {
                this.comboBoxFunctionData1.Text = s.function;
                this.textBoxName1.Text = s.name;
                this.textBoxCertificatNumber1.Text = s.poweNumber;
                this.pictureBoxCertificat1.Image = s.powerCertyficat;
            }
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            ProtocolClassMainSettings.Signature s = this.getSignatures();
            if (s != null)
            {
                this.comboBoxFunctionData2.Text = s.function;
                this.textBoxName2.Text = s.name;
                this.textBoxCertificatNumber2.Text = s.poweNumber;
                this.pictureBoxCertificat2.Image = s.powerCertyficat;
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            ProtocolClassMainSettings.Signature s = this.getSignatures();
            if (s != null)
            {
                this.comboBoxFunctionData3.Text = s.function;
                this.textBoxName3.Text = s.name;
                this.textBoxCertificatNumber3.Text = s.poweNumber;
                this.pictureBoxCertificat3.Image = s.powerCertyficat;
            }
        }
    }
}
