using LannoTro.KontrolkiGlowne.badania.tabele;

namespace LannoTro
{
    partial class tableR03Form
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR03WarunkiOgolne tableR03WarunkiOgolne;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR03Form));
            this.tableR03WarunkiOgolne = new LannoTro.KontrolkiGlowne.badania.tabele.tableR03WarunkiOgolne();
            this.tableNextTextDateControl1 = new LannoTro.tableNextTextDateControl();
            this.labelTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTheEnd = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStaticSetting)).BeginInit();
            this.panelStaticSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.textBoxTheEnd);
            this.PanelGorny.Panel.Controls.Add(this.labelTheEnd);
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(583, 242);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // panelStaticSetting
            // 
            this.panelStaticSetting.Controls.Add(this.tableR03WarunkiOgolne);
            this.panelStaticSetting.Location = new System.Drawing.Point(3, 245);
            this.panelStaticSetting.Size = new System.Drawing.Size(583, 63);
            // 
            // tableR03WarunkiOgolne
            // 
            this.tableR03WarunkiOgolne.AutoSize = true;
            this.tableR03WarunkiOgolne.Location = new System.Drawing.Point(2, 2);
            this.tableR03WarunkiOgolne.Name = "tableR03WarunkiOgolne";
            this.tableR03WarunkiOgolne.Size = new System.Drawing.Size(144, 61);
            this.tableR03WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // labelTheEnd
            // 
            this.labelTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTheEnd.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelTheEnd.Location = new System.Drawing.Point(0, 128);
            this.labelTheEnd.Name = "labelTheEnd";
            this.labelTheEnd.Size = new System.Drawing.Size(581, 20);
            this.labelTheEnd.TabIndex = 2;
            this.labelTheEnd.Values.Text = "labelTheEnd";
            // 
            // textBoxTheEnd
            // 
            this.textBoxTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTheEnd.Location = new System.Drawing.Point(0, 148);
            this.textBoxTheEnd.Multiline = true;
            this.textBoxTheEnd.Name = "textBoxTheEnd";
            this.textBoxTheEnd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTheEnd.Size = new System.Drawing.Size(581, 67);
            this.textBoxTheEnd.TabIndex = 3;
            // 
            // tableR03Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR03Form";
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

        #endregion

        private tableNextTextDateControl tableNextTextDateControl1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTheEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTheEnd;
    }
}
