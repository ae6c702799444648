/*
 * Shows whether the signatures for a given table ID and source text are the table's own or the
 * global ones, beside a button that opens the signature editor for the same pair. SetSignatures
 * stores the pair, translates the button and fills the label. Clicking the button shows the editor
 * and then refreshes the label.
 */
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.KontrolkiGlowne;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaDor.KontrolkiGlowne.definitinControl
{
    /// <summary>
    /// Shows whether a table uses its own or the global signatures, and opens their editor.
    /// </summary>
    public class controlSignaturesButtonEdit : UserControl
    {
        /// <summary>
        /// Stays -1 until SetSignatures is called.
        /// </summary>
        private long _TREk_1_ID = -1;
        /// <summary>
        /// Second part of the key passed to SignatureIs and the editor; it stays null until
        /// SetSignatures is called.
        /// </summary>
        string _source;

        private IContainer components;
        private KryptonButton buttonEdit;
        private KryptonLabel labelSignaturesInfo;
        private TableLayoutPanel tableLayoutPanel1;

        public controlSignaturesButtonEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the button is used, or the editor opens for ID -1 with no source.
        /// </summary>
        internal void SetSignatures(long TREk_1_ID, string source)
        {
            // The button is translated here and not when the control loads, so it keeps its
            // designer text until SetSignatures runs.
            buttonEdit.Text = Program.Lang.ReadString("controlSignaturesButtonEdit", "buttonEdit", "buttonEdit");
            _TREk_1_ID = TREk_1_ID;
            _source = source;
            LoadSignatures();
        }

        private void LoadSignatures()
        {
            // True selects the "custom" text, false the "global" one.
            if (Program.protokol.mainInformationData.SignatureIs(_TREk_1_ID, _source))
            {
                labelSignaturesInfo.Text = Program.Lang.ReadString("AdditionInspection", "labelSignaturesInfo_custom", "labelSignaturesInfo_custom");
            }else
            {
                labelSignaturesInfo.Text = Program.Lang.ReadString("AdditionInspection", "labelSignaturesInfo_global", "labelSignaturesInfo_global");
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            frmControlSignatures.ShowFormDialog(_TREk_1_ID, _source);
            // Reloaded after the modal editor closes, so the label shows the state the user just
            // saved.
            LoadSignatures();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both controls are added at cell (0,0); their designer locations put the button in the
        /// first column and the label in the second.
        /// </summary>
        private void InitializeComponent()
        {
            buttonEdit = new KryptonButton();
            labelSignaturesInfo = new KryptonLabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            buttonEdit.AutoSize = true;
            buttonEdit.Dock = DockStyle.Fill;
            buttonEdit.Location = new Point(3, 3);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(101, 38);
            buttonEdit.TabIndex = 0;
            buttonEdit.Values.Image = LannoTro.Properties.Resources.signature_32;
            buttonEdit.Values.Text = "buttonEdit";
            buttonEdit.Click += new EventHandler(buttonEdit_Click);
            // 
            // labelSignaturesInfo
            // 
            labelSignaturesInfo.Dock = DockStyle.Fill;
            labelSignaturesInfo.Location = new Point(110, 3);
            labelSignaturesInfo.Name = "labelSignaturesInfo";
            labelSignaturesInfo.Size = new Size(132, 38);
            labelSignaturesInfo.TabIndex = 1;
            labelSignaturesInfo.Values.Image = LannoTro.Properties.Resources.i_16;
            labelSignaturesInfo.Values.Text = "labelSignaturesInfo";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelSignaturesInfo, 0, 0);
            tableLayoutPanel1.Controls.Add(buttonEdit, 0, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(245, 44);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // controlSignaturesButtonEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "controlSignaturesButtonEdit";
            this.Size = new Size(248, 44);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
