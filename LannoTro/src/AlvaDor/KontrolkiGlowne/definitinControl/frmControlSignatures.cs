/*
 * Edits the signatures stored under one key pair, _TREk_1_ID and _source, which ShowFormDialog
 * passes in through the two-argument constructor. On load the panel is filled with the pair's own
 * signatures when the protocol data reports them, and otherwise from the (-1, "Global") key. OK
 * saves under the pair only when the panel reports a change. Global deletes the pair's set after
 * setting an undo point. Each of the two marks the protocol modified only when it changed
 * something, and both close with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace AlvaDor.KontrolkiGlowne.definitinControl
{
    /// <summary>
    /// Modal editor of the signatures of one table or attachment (TRE_ID and source). Without own
    /// signatures it starts from the global ones; OK stores the edited set as its own, "Global"
    /// drops the own set so the global signatures apply again.
    /// </summary>
    internal class frmControlSignatures : KryptonForm
    {
        /// <summary>
        /// Key of the edited signatures; they stay 0 and null when the form is built with the
        /// parameterless constructor.
        /// </summary>
        private long _TREk_1_ID;
        private string _source;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private controlSignatures controlSignatures1;
        private KryptonButton buttonGlobal;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        internal frmControlSignatures()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls first, so the key is stored on a fully
        /// initialized form.
        /// </summary>
        internal frmControlSignatures(long TREk_1_ID, string source) : this()
        {
            _TREk_1_ID = TREk_1_ID;
            _source = source;
        }

        /// <summary>
        /// Shows the editor over the main window; the changes are stored when it closes with OK or
        /// "Global".
        /// </summary>
        internal static void ShowFormDialog(long TREk_1_ID, string source)
        {
            frmControlSignatures f = new frmControlSignatures(TREk_1_ID, source);
            f.ShowDialog(Program.mainForm);
            // A modal form is not disposed when it closes, so it is disposed here; the result is
            // not read because the button handlers store their changes themselves.
            f.Dispose();
        }

        private void frmControlSignatures_Load(object sender, EventArgs e)
        {
            // The signature panel reads its own texts.
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name, new List<string> { controlSignatures1.Name });
            if (Program.protokol.mainInformationData.SignatureIs(_TREk_1_ID, _source))
            {
                controlSignatures1.Fill(_TREk_1_ID, _source);
            }
            else
            {
                // With no own set the panel is filled from the global key, but a later OK with
                // changes saves under this pair's key, which creates the own set.
                controlSignatures1.Fill(-1, "Global");
            }
        }

        /// <summary>
        /// Stores the signatures as the own set when they were edited.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without changes nothing is saved, so a pair that had no own set keeps using the
            // global one.
            if (controlSignatures1.isModified)
            {
                controlSignatures1.Save(_TREk_1_ID, _source);
                Program.protokol.isModified = true;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Drops the own signatures, with an undo point, so the global ones apply.
        /// </summary>
        private void buttonGlobal_Click(object sender, EventArgs e)
        {
            // With no own set there is nothing to drop, so no undo point is made and the protocol
            // stays unmodified.
            if (Program.protokol.mainInformationData.SignatureIs(_TREk_1_ID, _source))
            {
                // The undo point is set before Delete, so it records the state from before the
                // deletion.
                Program.protokol.UNDOSetNewPoint(Program.Lang.ReadString("Undo", "editSignatures", "editSignatures"));
                controlSignatures1.Delete(_TREk_1_ID, _source);
                Program.protokol.isModified = true;
            }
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.controlSignatures1 = new controlSignatures();
            this.buttonGlobal = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.controlSignatures1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonGlobal, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(709, 296);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // controlSignatures1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.controlSignatures1, 3);
            this.controlSignatures1.Dock = DockStyle.Fill;
            this.controlSignatures1.Location = new System.Drawing.Point(3, 3);
            this.controlSignatures1.Name = "controlSignatures1";
            this.controlSignatures1.Size = new System.Drawing.Size(703, 246);
            this.controlSignatures1.TabIndex = 0;
            // 
            // buttonGlobal
            // 
            this.buttonGlobal.AutoSize = true;
            this.buttonGlobal.Location = new System.Drawing.Point(3, 255);
            this.buttonGlobal.Name = "buttonGlobal";
            this.buttonGlobal.Size = new System.Drawing.Size(110, 38);
            this.buttonGlobal.TabIndex = 1;
            this.buttonGlobal.Values.Image = LannoTro.Properties.Resources.delete_32;
            this.buttonGlobal.Values.Text = "buttonGlobal";
            this.buttonGlobal.Click += new EventHandler(this.buttonGlobal_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(480, 255);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 38);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(596, 255);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // frmControlSignatures
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(709, 296);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmControlSignatures";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmControlSignatures";
            this.Load += new EventHandler(this.frmControlSignatures_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
