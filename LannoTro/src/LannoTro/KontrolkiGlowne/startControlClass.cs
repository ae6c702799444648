/*
 * Start screen control whose buttons hand work to Program.mainForm: new protocol, open protocol
 * with no path given, and the registration form. The buttons show only their Name as text after
 * InitializeComponent, so ReloadInterface has to be called to put in the texts of the current
 * language. ReloadInterface also rebuilds the links to recently opened files, and clicking a link
 * opens that file through the same OtworzProtokol call as the open button.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne
{
    /// <summary>
    /// The start screen shown while no protocol is open: new protocol, open protocol, the
    /// registration of the program and the recently opened files.
    /// </summary>
    class startControlClass : UserControl
    {
        private KryptonPanel panel;
        private KryptonLabel labelTitle;
        private KryptonButton buttonNew;
        private KryptonButton buttonOpen;
        private KryptonButton buttonRegistration;
        private KryptonLabel labelRecent;
        private FlowLayoutPanel listRecent;

        public startControlClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the texts of the current language and refills the list of recent files.
        /// </summary>
        internal void ReloadInterface()
        {
            // The language section passed is this.Name, which InitializeComponent sets to
            // "startControlClass".
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            this.labelTitle.Text = Application.ProductName + " " + Application.ProductVersion;
            // Clearing first keeps repeated calls from piling up duplicate links.
            this.listRecent.Controls.Clear();
            foreach (string plik in Program.bazaDanych.ListaOstatnioOtwartychPlikow)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.Text = Path.GetFileName(plik);
                // The full path lives in Tag while the text shows only the file name, so two files
                // with the same name in different folders look alike.
                link.Tag = plik;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.recent_LinkClicked);
                this.listRecent.Controls.Add(link);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            Program.mainForm.CreateNew(null);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            Program.mainForm.OtworzProtokol(null);
        }

        /// <summary>
        /// Opens the registration wizard; the licence holder is read again when it closes.
        /// </summary>
        private void buttonRegistration_Click(object sender, EventArgs e)
        {
            Registration.ShowRegistrationForm();
        }

        private void recent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler is attached only to links built in ReloadInterface, so the sender is
            // always such a link and its Tag is a path string.
            Program.mainForm.OtworzProtokol((string)((LinkLabel)sender).Tag);
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.labelTitle = new KryptonLabel();
            this.buttonNew = new KryptonButton();
            this.buttonOpen = new KryptonButton();
            this.buttonRegistration = new KryptonButton();
            this.labelRecent = new KryptonLabel();
            this.listRecent = new FlowLayoutPanel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.listRecent);
            this.panel.Controls.Add(this.labelRecent);
            this.panel.Controls.Add(this.buttonRegistration);
            this.panel.Controls.Add(this.buttonOpen);
            this.panel.Controls.Add(this.buttonNew);
            this.panel.Controls.Add(this.labelTitle);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // labelTitle
            // 
            this.labelTitle.LabelStyle = LabelStyle.TitleControl;
            this.labelTitle.Location = new System.Drawing.Point(40, 30);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(500, 30);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(40, 80);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(200, 40);
            this.buttonNew.Text = "buttonNew";
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(40, 130);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(200, 40);
            this.buttonOpen.Text = "buttonOpen";
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            // 
            // buttonRegistration
            // 
            this.buttonRegistration.Location = new System.Drawing.Point(40, 200);
            this.buttonRegistration.Name = "buttonRegistration";
            this.buttonRegistration.Size = new System.Drawing.Size(200, 40);
            this.buttonRegistration.Text = "buttonRegistration";
            this.buttonRegistration.Click += new EventHandler(this.buttonRegistration_Click);
            // 
            // labelRecent
            // 
            this.labelRecent.LabelStyle = LabelStyle.BoldControl;
            this.labelRecent.Location = new System.Drawing.Point(300, 80);
            this.labelRecent.Name = "labelRecent";
            this.labelRecent.Size = new System.Drawing.Size(400, 20);
            this.labelRecent.Text = "labelRecent";
            // 
            // listRecent
            // 
            this.listRecent.AutoScroll = true;
            this.listRecent.FlowDirection = FlowDirection.TopDown;
            this.listRecent.Location = new System.Drawing.Point(300, 105);
            this.listRecent.Name = "listRecent";
            this.listRecent.Size = new System.Drawing.Size(500, 300);
            this.listRecent.WrapContents = false;
            // 
            // startControlClass
            // 
            this.Controls.Add(this.panel);
            this.Name = "startControlClass";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
