/*
 * A modal dialog edits a table row's remark and the moment it refers to. EditWorning builds the
 * form, fills the text box and picker, and locks both when editing is off. It copies the values
 * back through its ref parameters only when the dialog ends with OK. The picker shows the current
 * culture's short date and short time.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Editor of the remark of a table row: the remark text and the date and time it refers to.
    /// </summary>
    internal class frmWorning : KryptonForm
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelRemark;
        private KryptonTextBox textBoxRemark;
        private KryptonLabel labelTime;
        private DateTimePicker dateTimePickerTime;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;

        internal frmWorning()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            // The picker's Format is Custom, so this pattern alone decides what it shows.
            dateTimePickerTime.CustomFormat = format.ShortDatePattern + " " + format.ShortTimePattern;
        }

        /// <summary>
        /// Shows the remark and its time (ticks; 0 means none, and then the present moment is
        /// offered) and, after OK, gives back the edited values and returns true. Without edit
        /// both are only shown and the window offers no OK.
        /// </summary>
        internal static bool EditWorning(IWin32Window owner, ref long ticks, ref string remark, bool edit)
        {
            frmWorning f = new frmWorning();
            f.textBoxRemark.Text = remark;
            // DateTime.MinValue.Ticks is 0, so zero or negative ticks offer the present moment,
            // which OK then returns even if the picker was never touched.
            f.dateTimePickerTime.Value = ticks > DateTime.MinValue.Ticks ? new DateTime(ticks) : DateTime.Now;
            f.textBoxRemark.ReadOnly = !edit;
            f.dateTimePickerTime.Enabled = edit;
            // Without the OK button the dialog can only end as Cancel, so the method returns false
            // and leaves both ref values as they were.
            f.buttonOk.Visible = edit;

            bool wynik = f.ShowDialog(owner) == DialogResult.OK;
            if (wynik)
            {
                remark = f.textBoxRemark.Text;
                ticks = f.dateTimePickerTime.Value.Ticks;
            }
            // ShowDialog does not dispose the form on close, so it is disposed here after its
            // values are read.
            f.Dispose();
            return wynik;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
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
            this.labelRemark = new KryptonLabel();
            this.textBoxRemark = new KryptonTextBox();
            this.labelTime = new KryptonLabel();
            this.dateTimePickerTime = new DateTimePicker();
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
            this.tableLayoutPanel1.Controls.Add(this.labelRemark, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRemark, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerTime, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 321);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelRemark
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelRemark, 3);
            this.labelRemark.Location = new System.Drawing.Point(3, 3);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(80, 20);
            this.labelRemark.TabIndex = 0;
            this.labelRemark.Values.Text = "labelRemark";
            // 
            // textBoxRemark
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxRemark, 3);
            this.textBoxRemark.AcceptsReturn = true;
            this.textBoxRemark.Dock = DockStyle.Fill;
            this.textBoxRemark.Location = new System.Drawing.Point(3, 26);
            this.textBoxRemark.Multiline = true;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.ScrollBars = ScrollBars.Vertical;
            this.textBoxRemark.Size = new System.Drawing.Size(458, 174);
            this.textBoxRemark.TabIndex = 1;
            // 
            // labelTime
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelTime, 3);
            this.labelTime.Location = new System.Drawing.Point(3, 206);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(80, 20);
            this.labelTime.TabIndex = 2;
            this.labelTime.Values.Text = "labelTime";
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerTime.Location = new System.Drawing.Point(3, 229);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerTime.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.Location = new System.Drawing.Point(235, 277);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 38);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(351, 277);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 38);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // frmWorning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 321);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmWorning";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
