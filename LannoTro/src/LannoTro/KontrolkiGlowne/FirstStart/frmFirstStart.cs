/*
 * A fixed dialog whose OK and Cancel buttons close it with their DialogResult. On OK, the check
 * box state is copied into importFromPE4 for the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne.FirstStart
{
    /// <summary>
    /// Shown on the program's first start on this computer. OK goes on to the main window, optionally
    /// importing the data of the previous program (PE4); Cancel ends the program.
    /// </summary>
    class frmFirstStart : KryptonForm
    {
        /// <summary>
        /// Set here only by the OK click, so it keeps its default false otherwise.
        /// </summary>
        public bool importFromPE4;

        private KryptonPanel panel;
        private KryptonLabel labelWelcome;
        private KryptonCheckBox checkImportFromPE4;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        public frmFirstStart()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Enter also runs this, since buttonOK is the AcceptButton.
            this.importFromPE4 = this.checkImportFromPE4.Checked;
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.labelWelcome = new KryptonLabel();
            this.checkImportFromPE4 = new KryptonCheckBox();
            this.buttonOK = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.buttonCancel);
            this.panel.Controls.Add(this.buttonOK);
            this.panel.Controls.Add(this.checkImportFromPE4);
            this.panel.Controls.Add(this.labelWelcome);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // labelWelcome
            // 
            this.labelWelcome.AutoSize = false;
            this.labelWelcome.Location = new System.Drawing.Point(20, 20);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(440, 60);
            this.labelWelcome.Text = "labelWelcome";
            // 
            // checkImportFromPE4
            // 
            this.checkImportFromPE4.Location = new System.Drawing.Point(20, 90);
            this.checkImportFromPE4.Name = "checkImportFromPE4";
            this.checkImportFromPE4.Size = new System.Drawing.Size(440, 24);
            this.checkImportFromPE4.TabIndex = 0;
            this.checkImportFromPE4.Text = "checkImportFromPE4";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(260, 130);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 30);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(365, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 30);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // frmFirstStart
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(480, 180);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirstStart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LannoTro";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
