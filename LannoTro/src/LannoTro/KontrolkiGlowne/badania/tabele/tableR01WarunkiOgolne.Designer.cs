namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    partial class tableR01WarunkiOgolne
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelRa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelKp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxKp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelRa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelKp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxKp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 52);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelRa
            // 
            this.labelRa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRa.Location = new System.Drawing.Point(3, 3);
            this.labelRa.Name = "labelRa";
            this.labelRa.Size = new System.Drawing.Size(50, 20);
            this.labelRa.TabIndex = 7;
            this.labelRa.Values.Text = "labelRa";
            // 
            // labelKp
            // 
            this.labelKp.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labelKp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKp.Location = new System.Drawing.Point(97, 3);
            this.labelKp.Name = "labelKp";
            this.labelKp.Size = new System.Drawing.Size(51, 20);
            this.labelKp.TabIndex = 8;
            this.labelKp.Values.Text = "labelKp";
            // 
            // textBoxRa
            // 
            this.textBoxRa.Location = new System.Drawing.Point(3, 29);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new System.Drawing.Size(88, 20);
            this.textBoxRa.TabIndex = 12;
            this.textBoxRa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxKp
            // 
            this.textBoxKp.Location = new System.Drawing.Point(97, 29);
            this.textBoxKp.Name = "textBoxKp";
            this.textBoxKp.Size = new System.Drawing.Size(88, 20);
            this.textBoxKp.TabIndex = 13;
            this.textBoxKp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 7);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::LannoTro.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // tableR01WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR01WarunkiOgolne";
            this.Size = new System.Drawing.Size(232, 52);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKp;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
    }
}
