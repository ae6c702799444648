namespace LannoTro
{
    using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
    using LannoTro.KontrolkiGlowne.navigationBar;
    using System;

    public partial class MainFormClass
    {
        /// <summary>
        /// The navigation bar beside the workspace; it exists only while a protocol is open.
        /// </summary>
        private navigationControlClass navigationBar;

        /// <summary>
        /// The command-line arguments the program was started with.
        /// </summary>
        internal string[] startArguments;

        public MainFormClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window opens on the start screen, which also puts the licence holder into the title.
        /// </summary>
        private void MainFormClass_Load(object sender, EventArgs e)
        {
            this.ShowStartControlChild();
        }

        /// <summary>
        /// Opens the catalogue of meters.
        /// </summary>
        private void buttonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
        }

        /// <summary>
        /// Opens the catalogue of persons who carry out and sign the measurements.
        /// </summary>
        private void buttonPomiarowcy_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcy();
        }

        private void DisposeNavigationBar()
        {
            if (this.navigationBar != null)
            {
                base.Controls.Remove(this.navigationBar);
                this.navigationBar.Dispose();
                this.navigationBar = null;
            }
        }
    }
}
