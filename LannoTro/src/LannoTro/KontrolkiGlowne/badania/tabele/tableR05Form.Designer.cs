namespace LannoTro.KontrolkiGlowne.badania.tabele
{
	partial class tableR05Form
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR05Form));
			this.tableNextTextDateControl1 = new tableNextTextDateControl();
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
			// PanelGorny
			// 
			// 
			// PanelGorny.Panel
			// 
			this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
			this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
			this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
			this.PanelGorny.ValuesSecondary.Heading = "";
			// 
			// panelStaticSetting
			// 
			this.panelStaticSetting.AutoSize = true;
			this.panelStaticSetting.Controls.Add(this.textBoxTheEnd);
			this.panelStaticSetting.Controls.Add(this.labelTheEnd);
			this.panelStaticSetting.Size = new System.Drawing.Size(583, 95);
			// 
			// tableNextTextDateControl1
			// 
			this.tableNextTextDateControl1.AutoSize = true;
			this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
			this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
			this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 28);
			this.tableNextTextDateControl1.TabIndex = 1;
			// 
			// labelTheEnd
			// 
			this.labelTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTheEnd.Location = new System.Drawing.Point(0, 0);
			this.labelTheEnd.Name = "labelTheEnd";
			this.labelTheEnd.Size = new System.Drawing.Size(583, 20);
			this.labelTheEnd.TabIndex = 0;
			this.labelTheEnd.Values.Text = "labelTheEnd";
			// 
			// textBoxTheEnd
			// 
			this.textBoxTheEnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxTheEnd.Location = new System.Drawing.Point(0, 20);
			this.textBoxTheEnd.Multiline = true;
			this.textBoxTheEnd.Name = "textBoxTheEnd";
			this.textBoxTheEnd.Size = new System.Drawing.Size(583, 75);
			this.textBoxTheEnd.TabIndex = 1;
			// 
			// tableR05Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "tableR05Form";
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

		private tableNextTextDateControl tableNextTextDateControl1;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTheEnd;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTheEnd;
	}
}
