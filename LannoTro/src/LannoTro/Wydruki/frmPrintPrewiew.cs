/*
 * Shows the print document built from the print options in a preview control, one page at a time,
 * with page buttons and a zoom list. The constructor creates the document with the printer and
 * page settings of the options. The Shown handler lays the pages out and counts them. Each later
 * start page change updates the page label and buttons through PokazNumerStrony. Print sends the
 * same document to the printer; Dispose detaches it from the preview control before disposing it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.Wydruki
{
    /// <summary>
    /// Preview of the protocol built from the print options: shows the pages of the document one
    /// at a time with page navigation and zoom. Print sends the document to the chosen printer
    /// and closes with OK; Close closes with Cancel and prints nothing.
    /// </summary>
    class frmPrintPrewiew : KryptonForm
    {
        /// <summary>
        /// Zoom steps of the list after its first item (the whole page), in percent.
        /// </summary>
        private static readonly int[] powiekszenia = { 50, 75, 100, 150, 200 };

        private SP2ParametryDrukuClass parametry;
        private Lang lang;
        private protokolSP2PrintDocument dokument;

        /// <summary>
        /// Number of pages of the last preview pass; 0 until the pages are laid out.
        /// </summary>
        private int liczbaStron = 0;

        /// <summary>
        /// Set while the page count is read from the preview control, whose page changes then
        /// must not update the page label.
        /// </summary>
        private bool liczenieStron = false;

        private System.ComponentModel.IContainer components = null;
        private KryptonPanel panelPrzyciski;
        private FlowLayoutPanel flowLayoutPanel1;
        private KryptonButton buttonPrint;
        private KryptonButton buttonClose;
        private KryptonButton buttonPoprzedniaStrona;
        private KryptonLabel labelStrona;
        private KryptonButton buttonNastepnaStrona;
        private KryptonLabel labelZoom;
        private KryptonComboBox comboBoxZoom;
        private PrintPreviewControl printPreviewControl1;

        internal frmPrintPrewiew(SP2ParametryDrukuClass parametry, Lang lang, KryptonManager kryptonManager)
        {
            this.parametry = parametry;
            this.lang = lang;
            InitializeComponent();
            // The button panel takes the alternate panel colour of the Krypton palette, and the
            // plain FlowLayoutPanel copies it so both look the same.
            this.panelPrzyciski.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            this.flowLayoutPanel1.BackColor = this.panelPrzyciski.BackColor;
            lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            // Item 0 is the whole page; item i > 0 is powiekszenia[i - 1], e.g. item 3 is 100 %.
            comboBoxZoom.Items.Add(lang.ReadString(this.Name, "zoomWholePage", "zoomWholePage"));
            foreach (int procent in powiekszenia)
            {
                comboBoxZoom.Items.Add(procent.ToString() + " %");
            }
            // Moving from no selection to item 0 raises SelectedIndexChanged, which turns AutoZoom
            // on.
            comboBoxZoom.SelectedIndex = 0;

            // The settings are set before the document reaches the preview control, so the preview
            // pass lays out pages with them.
            dokument = new protokolSP2PrintDocument(parametry);
            dokument.PrinterSettings = parametry.ustawieniaDrukarki;
            dokument.DefaultPageSettings = parametry.ustawieniaStrony;
            printPreviewControl1.Document = dokument;
        }

        /// <summary>
        /// Lays the pages out once the window is shown (the preview control prints the document
        /// when it is first painted), then reads how many there are.
        /// </summary>
        private void frmPrintPrewiew_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Refresh forces the paint now, so the layout runs under the wait cursor and ends
            // before the pages are counted below.
            printPreviewControl1.Refresh();
            Cursor = Cursors.Default;
            // The control keeps its start page within the pages it holds, so asking for a page
            // past the end gives the last one.
            liczenieStron = true;
            int strona = printPreviewControl1.StartPage;
            // With 7 pages, StartPage comes back as 6, so liczbaStron is 7.
            printPreviewControl1.StartPage = int.MaxValue;
            liczbaStron = printPreviewControl1.StartPage + 1;
            // Restores the page on view; liczenieStron keeps both changes from updating the label
            // with a half-read count.
            printPreviewControl1.StartPage = strona;
            liczenieStron = false;
            PokazNumerStrony();
        }

        /// <summary>
        /// Shows the number of the page on view and enables the page buttons that lead somewhere.
        /// </summary>
        private void PokazNumerStrony()
        {
            // StartPage counts from 0. With 7 pages, page 1 disables the back button and page 7
            // disables the next button.
            int strona = printPreviewControl1.StartPage + 1;
            labelStrona.Values.Text = string.Format(lang.ReadString(this.Name, "pageOf", "{0} / {1}"), strona, liczbaStron);
            buttonPoprzedniaStrona.Enabled = strona > 1;
            buttonNastepnaStrona.Enabled = strona < liczbaStron;
        }

        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {
            if (!liczenieStron)
            {
                PokazNumerStrony();
            }
        }

        private void buttonPoprzedniaStrona_Click(object sender, EventArgs e)
        {
            // Stops the start page from going below the first page.
            if (printPreviewControl1.StartPage > 0)
            {
                printPreviewControl1.StartPage = printPreviewControl1.StartPage - 1;
            }
        }

        private void buttonNastepnaStrona_Click(object sender, EventArgs e)
        {
            // Past the last page the control keeps the last page, as the count in the Shown
            // handler relies on.
            printPreviewControl1.StartPage = printPreviewControl1.StartPage + 1;
        }

        /// <summary>
        /// The first item fits the whole page into the window; the others are fixed zooms.
        /// </summary>
        private void comboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxZoom.SelectedIndex <= 0)
            {
                printPreviewControl1.AutoZoom = true;
            }
            else
            {
                // Index 2 gives powiekszenia[1] = 75, so Zoom is 0.75; setting Zoom turns AutoZoom
                // off.
                printPreviewControl1.Zoom = powiekszenia[comboBoxZoom.SelectedIndex - 1] / 100.0;
            }
        }

        /// <summary>
        /// Prints the document on the printer and page settings of the options, which it holds
        /// since the preview was made; the page total of the footer is known from the preview pass.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The status dialog controller shows print progress and replaces the controller the
            // preview control used for its pass.
            dokument.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
            dokument.Print();
            Cursor = Cursors.Default;
            // Set only after Print returns, so the caller sees OK once the document is sent.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposing the document also clears what the page printers keep between passes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The control lets go of the document before it is disposed, so it cannot draw
                // from it afterwards.
                printPreviewControl1.Document = null;
                dokument.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelPrzyciski = new KryptonPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.buttonPrint = new KryptonButton();
            this.buttonClose = new KryptonButton();
            this.buttonPoprzedniaStrona = new KryptonButton();
            this.labelStrona = new KryptonLabel();
            this.buttonNastepnaStrona = new KryptonButton();
            this.labelZoom = new KryptonLabel();
            this.comboBoxZoom = new KryptonComboBox();
            this.printPreviewControl1 = new PrintPreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelPrzyciski)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.AutoSize = true;
            this.panelPrzyciski.Controls.Add(this.flowLayoutPanel1);
            this.panelPrzyciski.Dock = DockStyle.Top;
            this.panelPrzyciski.Location = new Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(1000, 50);
            this.panelPrzyciski.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.buttonPrint);
            this.flowLayoutPanel1.Controls.Add(this.buttonClose);
            this.flowLayoutPanel1.Controls.Add(this.buttonPoprzedniaStrona);
            this.flowLayoutPanel1.Controls.Add(this.labelStrona);
            this.flowLayoutPanel1.Controls.Add(this.buttonNastepnaStrona);
            this.flowLayoutPanel1.Controls.Add(this.labelZoom);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxZoom);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(1000, 50);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // buttonPrint
            // 
            this.buttonPrint.AutoSize = true;
            this.buttonPrint.Location = new Point(3, 3);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(110, 44);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonPrint.Values.Text = "buttonPrint";
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point(119, 3);
            this.buttonClose.Margin = new Padding(3, 3, 30, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(110, 44);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonPoprzedniaStrona
            // 
            this.buttonPoprzedniaStrona.Location = new Point(262, 10);
            this.buttonPoprzedniaStrona.Margin = new Padding(3, 10, 3, 3);
            this.buttonPoprzedniaStrona.Name = "buttonPoprzedniaStrona";
            this.buttonPoprzedniaStrona.Size = new Size(40, 30);
            this.buttonPoprzedniaStrona.TabIndex = 2;
            this.buttonPoprzedniaStrona.Values.Text = "<";
            this.buttonPoprzedniaStrona.Click += new EventHandler(this.buttonPoprzedniaStrona_Click);
            // 
            // labelStrona
            // 
            this.labelStrona.AutoSize = false;
            this.labelStrona.Location = new Point(308, 15);
            this.labelStrona.Margin = new Padding(3, 15, 3, 3);
            this.labelStrona.Name = "labelStrona";
            this.labelStrona.Size = new Size(100, 20);
            this.labelStrona.TabIndex = 3;
            this.labelStrona.Values.Text = "";
            // 
            // buttonNastepnaStrona
            // 
            this.buttonNastepnaStrona.Location = new Point(394, 10);
            this.buttonNastepnaStrona.Margin = new Padding(3, 10, 30, 3);
            this.buttonNastepnaStrona.Name = "buttonNastepnaStrona";
            this.buttonNastepnaStrona.Size = new Size(40, 30);
            this.buttonNastepnaStrona.TabIndex = 4;
            this.buttonNastepnaStrona.Values.Text = ">";
            this.buttonNastepnaStrona.Click += new EventHandler(this.buttonNastepnaStrona_Click);
            // 
            // labelZoom
            // 
            this.labelZoom.Location = new Point(467, 15);
            this.labelZoom.Margin = new Padding(3, 15, 3, 3);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new Size(60, 20);
            this.labelZoom.TabIndex = 5;
            this.labelZoom.Values.Text = "labelZoom";
            // 
            // comboBoxZoom
            // 
            this.comboBoxZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxZoom.Location = new Point(533, 13);
            this.comboBoxZoom.Margin = new Padding(3, 13, 3, 3);
            this.comboBoxZoom.Name = "comboBoxZoom";
            this.comboBoxZoom.Size = new Size(130, 21);
            this.comboBoxZoom.TabIndex = 6;
            this.comboBoxZoom.SelectedIndexChanged += new EventHandler(this.comboBoxZoom_SelectedIndexChanged);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Columns = 1;
            this.printPreviewControl1.Dock = DockStyle.Fill;
            this.printPreviewControl1.Location = new Point(0, 50);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Rows = 1;
            this.printPreviewControl1.Size = new Size(1000, 650);
            this.printPreviewControl1.TabIndex = 1;
            this.printPreviewControl1.UseAntiAlias = true;
            this.printPreviewControl1.StartPageChanged += new EventHandler(this.printPreviewControl1_StartPageChanged);
            // 
            // frmPrintPrewiew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.panelPrzyciski);
            this.MinimizeBox = false;
            this.Name = "frmPrintPrewiew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmPrintPrewiew";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.frmPrintPrewiew_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelPrzyciski)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
