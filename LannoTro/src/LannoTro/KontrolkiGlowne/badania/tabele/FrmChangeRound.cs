/*
 * Lists a sample number written in each of a set of .NET number formats, and maps the selected
 * list index back to its format through the formaty list. A caller sets Round to preselect a
 * format (which adds it when absent), shows the dialog, and reads Round after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Choice of the rounding of value columns: a .NET number format ("0", "0.0", "0.00"...),
    /// each offered as a sample number written in it.
    /// </summary>
    internal class FrmChangeRound : KryptonForm
    {
        /// <summary>
        /// The number the formats are shown on.
        /// </summary>
        private const decimal przyklad = 1.23456M;

        /// <summary>
        /// The format of each list item, in the order of the list.
        /// </summary>
        private List<string> formaty = new List<string>() { "0", "0.0", "0.00", "0.000", "0.0000" };

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelRound;
        private KryptonComboBox comboBoxRound;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;

        internal FrmChangeRound()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            PokazFormaty();
        }

        /// <summary>
        /// The chosen format; a format given that is not in the list is added to it.
        /// </summary>
        internal string Round
        {
            // PokazFormaty adds one item per format in the same order, so the selected index is
            // also the format's index.
            get { return formaty[comboBoxRound.SelectedIndex]; }
            set
            {
                if (!formaty.Contains(value))
                {
                    formaty.Add(value);
                    // Rebuilding the list resets the selection to the first item, so the index is
                    // set only after it.
                    PokazFormaty();
                }
                comboBoxRound.SelectedIndex = formaty.IndexOf(value);
            }
        }

        /// <summary>
        /// Fills the list with the sample number in every format and selects the first.
        /// </summary>
        private void PokazFormaty()
        {
            comboBoxRound.Items.Clear();
            foreach (string format in formaty)
            {
                // An empty or null format uses the plain ToString. For example, "0.00" writes
                // 1.23456 as 1.23, with the current culture's decimal separator.
                comboBoxRound.Items.Add(string.IsNullOrEmpty(format) ? przyklad.ToString() : przyklad.ToString(format));
            }
            // Selecting the first item keeps Round readable before the user makes a choice.
            comboBoxRound.SelectedIndex = 0;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it.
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
            this.labelRound = new KryptonLabel();
            this.comboBoxRound = new KryptonComboBox();
            this.buttonOk = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelRound, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxRound, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(344, 121);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelRound
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelRound, 3);
            this.labelRound.Location = new System.Drawing.Point(3, 3);
            this.labelRound.Name = "labelRound";
            this.labelRound.Size = new System.Drawing.Size(80, 20);
            this.labelRound.TabIndex = 0;
            this.labelRound.Values.Text = "labelRound";
            // 
            // comboBoxRound
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxRound, 3);
            this.comboBoxRound.Dock = DockStyle.Fill;
            this.comboBoxRound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRound.Location = new System.Drawing.Point(3, 26);
            this.comboBoxRound.Name = "comboBoxRound";
            this.comboBoxRound.Size = new System.Drawing.Size(338, 21);
            this.comboBoxRound.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Location = new System.Drawing.Point(115, 80);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 38);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(231, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FrmChangeRound
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 121);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangeRound";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmChangeRound";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
