using LannoTro.KontrolkiGlowne.badania.tabele;

namespace LannoTro
{
    partial class tableR01Form
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR01WarunkiOgolne tableR01WarunkiOgolne;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR01WarunkiOgolne = new LannoTro.KontrolkiGlowne.badania.tabele.tableR01WarunkiOgolne();
            this.tableNextTextDateControl1 = new LannoTro.tableNextTextDateControl();
            this.tabelaOpisu = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox6 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBox7 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            this.panelStaticSetting.SuspendLayout();
            this.tabelaOpisu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.textBoxTheEnd);
            this.PanelGorny.Panel.Controls.Add(this.labelTheEnd);
            this.PanelGorny.Panel.Controls.Add(this.tabelaOpisu);
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(583, 390);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.Controls.Add(this.tableR01WarunkiOgolne);
            this.panelStaticSetting.Location = new System.Drawing.Point(3, 393);
            this.panelStaticSetting.Size = new System.Drawing.Size(583, 63);
            // 
            // tableR01WarunkiOgolne
            // 
            this.tableR01WarunkiOgolne.AutoSize = true;
            this.tableR01WarunkiOgolne.Location = new System.Drawing.Point(2, 2);
            this.tableR01WarunkiOgolne.Name = "tableR01WarunkiOgolne";
            this.tableR01WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tabelaOpisu
            // 
            this.tabelaOpisu.AutoSize = true;
            this.tabelaOpisu.ColumnCount = 2;
            this.tabelaOpisu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabelaOpisu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabelaOpisu.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabelaOpisu.Location = new System.Drawing.Point(0, 128);
            this.tabelaOpisu.Name = "tabelaOpisu";
            this.tabelaOpisu.RowCount = 7;
            this.tabelaOpisu.TabIndex = 2;
            this.DodajWierszOpisu(this.label1, this.textBox1, 1);
            this.DodajWierszOpisu(this.label2, this.textBox2, 2);
            this.DodajWierszOpisu(this.label3, this.textBox3, 3);
            this.DodajWierszOpisu(this.label4, this.textBox4, 4);
            this.DodajWierszOpisu(this.label5, this.textBox5, 5);
            this.DodajWierszOpisu(this.label6, this.textBox6, 6);
            this.DodajWierszOpisu(this.label7, this.textBox7, 7);
            // 
            // labelTheEnd
            // 
            this.labelTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTheEnd.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelTheEnd.Location = new System.Drawing.Point(0, 276);
            this.labelTheEnd.Name = "labelTheEnd";
            this.labelTheEnd.Size = new System.Drawing.Size(581, 20);
            this.labelTheEnd.TabIndex = 3;
            this.labelTheEnd.Values.Text = "labelTheEnd";
            // 
            // textBoxTheEnd
            // 
            this.textBoxTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTheEnd.Location = new System.Drawing.Point(0, 296);
            this.textBoxTheEnd.Multiline = true;
            this.textBoxTheEnd.Name = "textBoxTheEnd";
            this.textBoxTheEnd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTheEnd.Size = new System.Drawing.Size(581, 67);
            this.textBoxTheEnd.TabIndex = 4;
            // 
            // tableR01Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR01Form";
            this.tabelaOpisu.ResumeLayout(false);
            this.tabelaOpisu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).EndInit();
            this.panelStaticSetting.ResumeLayout(false);
            this.panelStaticSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One line of the measurement's description: the label "label" + nr and its text box
        /// "textBox" + nr in row nr - 1 of tabelaOpisu.
        /// </summary>
        private void DodajWierszOpisu(ComponentFactory.Krypton.Toolkit.KryptonLabel label, ComponentFactory.Krypton.Toolkit.KryptonTextBox pole, int nr)
        {
            label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            label.Name = "label" + nr;
            label.Values.Text = label.Name;
            pole.Dock = System.Windows.Forms.DockStyle.Fill;
            pole.Name = "textBox" + nr;
            this.tabelaOpisu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabelaOpisu.Controls.Add(label, 0, nr - 1);
            this.tabelaOpisu.Controls.Add(pole, 1, nr - 1);
        }

        #endregion

        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.TableLayoutPanel tabelaOpisu;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTheEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTheEnd;
    }
}
