using System.ComponentModel;
using System.Windows.Forms;

namespace LannoTro
{
    partial class tableR12Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private tableNextTextDateControl tableNextTextDateControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIloscKorkow;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownIloscKorkow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelZakonczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR12Form));
            this.tableNextTextDateControl1 = new LannoTro.tableNextTextDateControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelIloscKorkow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelZakonczenie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.numericUpDownIloscKorkow = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            this.panelStaticSetting.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            // 
            // PanelGorny
            // 
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.AutoSize = true;
            this.panelStaticSetting.Controls.Add(this.tableLayoutPanel1);
            this.panelStaticSetting.Size = new System.Drawing.Size(583, 116);
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 71);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelIloscKorkow, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelZakonczenie, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonTextBox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownIloscKorkow, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(583, 116);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelIloscKorkow
            // 
            this.labelIloscKorkow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.labelIloscKorkow, 2);
            this.labelIloscKorkow.Location = new System.Drawing.Point(400, 9);
            this.labelIloscKorkow.Name = "labelIloscKorkow";
            this.labelIloscKorkow.Size = new System.Drawing.Size(102, 20);
            this.labelIloscKorkow.TabIndex = 0;
            this.labelIloscKorkow.Values.Text = "labelIloscKorkow";
            // 
            // labelZakonczenie
            // 
            this.labelZakonczenie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZakonczenie.Location = new System.Drawing.Point(8, 36);
            this.labelZakonczenie.Name = "labelZakonczenie";
            this.labelZakonczenie.Size = new System.Drawing.Size(104, 20);
            this.labelZakonczenie.TabIndex = 2;
            this.labelZakonczenie.Values.Text = "labelZakonczenie";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonTextBox1, 2);
            this.kryptonTextBox1.Location = new System.Drawing.Point(118, 36);
            this.kryptonTextBox1.Multiline = true;
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(457, 72);
            this.kryptonTextBox1.TabIndex = 3;
            // 
            // numericUpDownIloscKorkow
            // 
            this.numericUpDownIloscKorkow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownIloscKorkow.Location = new System.Drawing.Point(508, 8);
            this.numericUpDownIloscKorkow.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownIloscKorkow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIloscKorkow.Name = "numericUpDownIloscKorkow";
            this.numericUpDownIloscKorkow.Size = new System.Drawing.Size(67, 22);
            this.numericUpDownIloscKorkow.TabIndex = 1;
            this.numericUpDownIloscKorkow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableR12Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR12Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).EndInit();
            this.panelStaticSetting.ResumeLayout(false);
            this.panelStaticSetting.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

    

        #endregion
    }
}
