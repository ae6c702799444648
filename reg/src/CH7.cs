/*
 * Final wizard step shown as a user control inside the registration form, whose constructor
 * requires that form, since every use of the owner casts it to frmRejestruj. The control takes its
 * colours from the form's Krypton palette, loads its texts from the language section named after
 * the control and sets the info text, and its button closes the form.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace reg
{
    /// <summary>
    /// Last wizard step, shown after a successful activation: a thank-you text and a button that
    /// closes the wizard.
    /// </summary>
    class CH7 : UserControl
    {
        private Form Owner;

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDziekujemy;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton ribbonButtonFinish;

        public CH7(Form owner)
        {
            InitializeComponent();
            this.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1(PaletteBackStyle.FormCustom1, PaletteState.Normal);
            tableLayoutPanel1.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelCustom1, PaletteState.Normal);
            // Must be assigned before the next two lines, which reach the form through this field.
            Owner = owner;
            ((frmRejestruj)Owner).lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            ((frmRejestruj)Owner).ZmienInfo("Info7");
        }

        private void ribbonButtonFinish_Click(object sender, EventArgs e)
        {
            ((frmRejestruj)Owner).Close();
        }

        /// <summary>
        /// The label sits in an auto-sized first row, and the button's row takes the remaining
        /// height, so the bottom-right anchor keeps it in the corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDziekujemy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ribbonButtonFinish = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDziekujemy
            // 
            this.labelDziekujemy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDziekujemy.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.labelDziekujemy.Margin = new System.Windows.Forms.Padding(3, 60, 3, 3);
            this.labelDziekujemy.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelDziekujemy.Name = "labelDziekujemy";
            this.labelDziekujemy.TabIndex = 0;
            this.labelDziekujemy.Tag = "labelDziekujemy";
            this.labelDziekujemy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDziekujemy.Values.Text = "labelDziekujemy";
            // 
            // ribbonButtonFinish
            // 
            this.ribbonButtonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonFinish.AutoSize = true;
            this.ribbonButtonFinish.IgnoreAltF4 = false;
            this.ribbonButtonFinish.Name = "ribbonButtonFinish";
            this.ribbonButtonFinish.MinimumSize = new System.Drawing.Size(120, 40);
            this.ribbonButtonFinish.Size = new System.Drawing.Size(120, 40);
            this.ribbonButtonFinish.TabIndex = 1;
            this.ribbonButtonFinish.Tag = "ribbonButtonFinish";
            this.ribbonButtonFinish.Values.Text = "ribbonButtonFinish";
            this.ribbonButtonFinish.Click += new System.EventHandler(this.ribbonButtonFinish_Click);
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
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelDziekujemy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ribbonButtonFinish, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(672, 451);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // CH7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.DoubleBuffered = true;
            this.Name = "CH7";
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
