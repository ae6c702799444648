/*
 * Builds the registration wizard window for one program. The constructor loads the texts for the
 * given language, translates the window's own controls, creates the registration data shared by
 * the steps, and registers the window as the current registration window before it shows the first
 * step. After that, each step swaps in the next one through ShowControl and sets the header hint
 * through ZmienInfo. On close, the shared reference is cleared.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace reg
{
    /// <summary>
    /// The registration wizard window: a header with the hint of the current step and a body that
    /// shows one step (UserControl) at a time. It opens on CH4; the steps switch themselves through
    /// ShowControl and share the data in KlasaRejestracji. While the window is open it is
    /// FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji.
    /// </summary>
    class frmRejestruj : KryptonForm
    {
        private const string domyslnyJezyk = "English";

        /// <summary>Programs for which CH5 shows the "...Dranelor" variants of its texts; none in this program.</summary>
        public static List<reg_wspulne.Programy.ListaProgramow> DranelorProduct = new List<reg_wspulne.Programy.ListaProgramow>();

        public ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        public Lang lang;
        public int NrPublicznyDostepu = 0;
        public KlasaRejestracji KlasaRejestracji;

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelNaglowek;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelKontrolki;

        /// <summary>
        /// idProgramu: the program's id given to Reg.a5; jezyk: the program's language name, whose
        /// file Lang/&lt;jezyk&gt;.xml beside the program gives the texts (English.xml when it is
        /// missing).
        /// </summary>
        public frmRejestruj(UInt32 idProgramu, string jezyk)
        {
            InitializeComponent();
            lang = WczytajLang(jezyk);
            // This must run after InitializeComponent, because it needs the controls to exist and
            // needs this.Name set to "frmRejestruj", which names the window's section in the
            // language file.
            lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            KlasaRejestracji = new KlasaRejestracji(idProgramu);
            FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji = this;
            ShowControl(new CH4(this));
        }

        private static Lang WczytajLang(string jezyk)
        {
            string katalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
            string plik = Path.Combine(katalog, jezyk + ".xml");
            // A null or empty name gives a path ending in ".xml" and also falls back, so for
            // example "Polski" with no Polski.xml loads Lang/English.xml. The English file's
            // existence is not checked.
            if (string.IsNullOrEmpty(jezyk) || !File.Exists(plik))
            {
                plik = Path.Combine(katalog, domyslnyJezyk + ".xml");
            }
            return new Lang(plik, "Settings");
        }

        /// <summary>
        /// Shows in the header the text of the key from this window's section.
        /// </summary>
        public void ZmienInfo(string key)
        {
            // The key doubles as the default text, so a key missing from the file shows the key
            // itself in the header.
            labelInfo.Text = lang.ReadString(this.Name, key, key);
        }

        /// <summary>
        /// Puts the step into the window's body in place of the current one (the step that leaves
        /// disposes itself).
        /// </summary>
        public void ShowControl(UserControl control)
        {
            panelKontrolki.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelKontrolki.Controls.Add(control);
        }

        private void frmRejestruj_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Another window may have taken over the shared reference since this one opened.
            // Clearing it only when it still points here keeps that newer window registered.
            if (FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji == this)
            {
                FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji = null;
            }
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
            this.components = new System.ComponentModel.Container();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager();
            this.panelNaglowek = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panelKontrolki = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.components.Add(this.kryptonManager1);
            ((System.ComponentModel.ISupportInitialize)(this.panelNaglowek)).BeginInit();
            this.panelNaglowek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelKontrolki)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNaglowek
            // 
            this.panelNaglowek.Controls.Add(this.labelInfo);
            this.panelNaglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNaglowek.Location = new System.Drawing.Point(0, 0);
            this.panelNaglowek.Name = "panelNaglowek";
            this.panelNaglowek.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.panelNaglowek.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.panelNaglowek.Size = new System.Drawing.Size(680, 60);
            this.panelNaglowek.TabIndex = 0;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = false;
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.labelInfo.Location = new System.Drawing.Point(12, 6);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(656, 48);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInfo.Values.Text = "";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 60);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(680, 1);
            // 
            // panelKontrolki
            // 
            this.panelKontrolki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKontrolki.Location = new System.Drawing.Point(0, 61);
            this.panelKontrolki.Name = "panelKontrolki";
            this.panelKontrolki.Size = new System.Drawing.Size(680, 459);
            this.panelKontrolki.TabIndex = 1;
            // 
            // frmRejestruj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 520);
            this.Controls.Add(this.panelKontrolki);
            this.Controls.Add(this.kryptonBorderEdge1);
            this.Controls.Add(this.panelNaglowek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRejestruj";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRejestruj";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRejestruj_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelNaglowek)).EndInit();
            this.panelNaglowek.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelKontrolki)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
