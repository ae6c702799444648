namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class tableR07WarunkiOgolne
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelTa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelUn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelNominalVoltage2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTa
            // 
            this.labelTa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTa.Location = new System.Drawing.Point(3, 12);
            this.labelTa.Name = "labelTa";
            this.labelTa.Size = new System.Drawing.Size(49, 20);
            this.labelTa.TabIndex = 1;
            this.labelTa.Tag = "labelTa";
            this.labelTa.Values.Text = "labelTa";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNominalVoltage2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUn, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(408, 73);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(367, 3);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::LannoTro.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelUn
            // 
            this.labelUn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUn.Location = new System.Drawing.Point(97, 12);
            this.labelUn.Name = "labelUn";
            this.labelUn.Size = new System.Drawing.Size(52, 20);
            this.labelUn.TabIndex = 15;
            this.labelUn.Values.Text = "labelUn";
            // 
            // labelNominalVoltage2
            // 
            this.labelNominalVoltage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNominalVoltage2.Location = new System.Drawing.Point(229, 12);
            this.labelNominalVoltage2.Name = "labelNominalVoltage2";
            this.labelNominalVoltage2.Size = new System.Drawing.Size(132, 20);
            this.labelNominalVoltage2.TabIndex = 17;
            this.labelNominalVoltage2.Values.Text = "labelNominalVoltage2";
            // 
            // textBoxTa
            // 
            this.textBoxTa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTa.Location = new System.Drawing.Point(3, 47);
            this.textBoxTa.Name = "textBoxTa";
            this.textBoxTa.Size = new System.Drawing.Size(88, 23);
            this.textBoxTa.TabIndex = 10;
            this.textBoxTa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTa_KeyPress);
            // 
            // textBoxUn
            // 
            this.textBoxUn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxUn.Location = new System.Drawing.Point(144, 47);
            this.textBoxUn.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.textBoxUn.Name = "textBoxUn";
            this.textBoxUn.Size = new System.Drawing.Size(79, 23);
            this.textBoxUn.TabIndex = 16;
            // 
            // tableR07WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tableR07WarunkiOgolne";
            this.Size = new System.Drawing.Size(414, 79);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTa;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNominalVoltage2;
    }
}
