using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Circuit labels of a table (R07, R08): lists the data rows with their symbol, point name
    /// and fuse, and prints a label for each row left checked, shown in the print preview.
    /// </summary>
    internal class frmOpisObwodow : KryptonForm
    {
        /// <summary>
        /// Labels across a page.
        /// </summary>
        private const int etykietWPoziomie = 3;
        /// <summary>
        /// Height of a label in hundredths of an inch (about 25 mm).
        /// </summary>
        private const int wysokoscEtykiety = 100;

        private ProtocolTableBase protocolTable;
        private List<ListViewItem> doDruku;
        private int nastepnaEtykieta;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private ListView listViewObwody;
        private ColumnHeader columnSymbol;
        private ColumnHeader columnName;
        private ColumnHeader columnFuse;
        private KryptonButton buttonPrint;
        private KryptonButton buttonClose;
        private PrintDocument printDocument1;

        internal frmOpisObwodow()
        {
            InitializeComponent();
        }

        internal frmOpisObwodow(ProtocolTableBase protocolTable) : this()
        {
            this.protocolTable = protocolTable;
        }

        /// <summary>
        /// Fills the list with the table's data rows, all checked; the fuse column stays empty in
        /// a table without fuse columns.
        /// </summary>
        private void frmOpisObwodow_Load(object sender, EventArgs e)
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            columnSymbol.Text = protocolTable.columnOptions[protocolTable.SpecyficzneKolumny.ColumnSymbol].headerText;
            columnName.Text = protocolTable.columnOptions[protocolTable.SpecyficzneKolumny.ColumnTitleText].headerText;
            columnFuse.Text = Program.interfaceLang.ReadString(this.Name, "columnFuse", "Protection");

            for (int i = 0; i < protocolTable.RowCount; i++)
            {
                if (protocolTable.GetRowType(i) != ProtocolTableBase.rowType.DataRow) continue;
                ListViewItem item = new ListViewItem(Tekst(i, protocolTable.SpecyficzneKolumny.ColumnSymbol));
                item.SubItems.Add(Tekst(i, protocolTable.SpecyficzneKolumny.ColumnTitleText));
                item.SubItems.Add(OpisBezpiecznika(i));
                item.Checked = true;
                listViewObwody.Items.Add(item);
            }
            buttonPrint.Enabled = listViewObwody.Items.Count > 0;
        }

        /// <summary>
        /// The stored value as text; empty when the row or column has none.
        /// </summary>
        private string Tekst(int rowIndex, string columnName)
        {
            object o = protocolTable.ValueNeed(rowIndex, columnName);
            return o == null ? "" : o.ToString().Trim();
        }

        /// <summary>
        /// The fuse of the row as "name characteristic In A", e.g. "MCB B 16 A"; empty without a
        /// fuse name.
        /// </summary>
        private string OpisBezpiecznika(int rowIndex)
        {
            string nazwa = Tekst(rowIndex, "TAB_FuseName");
            if (nazwa.Length == 0) return "";
            string opis = nazwa;
            string charakterystyka = Tekst(rowIndex, "TAB_FuseType");
            if (charakterystyka.Length > 0) opis += " " + charakterystyka;
            string prad = Tekst(rowIndex, "TAB_FuseIn");
            if (prad.Length > 0) opis += " " + prad + " A";
            return opis;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            doDruku = new List<ListViewItem>();
            foreach (ListViewItem item in listViewObwody.CheckedItems)
            {
                doDruku.Add(item);
            }
            if (doDruku.Count == 0) return;

            printDocument1.DocumentName = protocolTable.ProtocolTitle;
            PrintPreviewDialog podglad = new PrintPreviewDialog();
            podglad.Document = printDocument1;
            podglad.ClientSize = new Size(800, 600);
            podglad.ShowDialog(this);
            podglad.Dispose();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            nastepnaEtykieta = 0;
        }

        /// <summary>
        /// Draws the labels row by row inside the margins, each a framed box with the symbol in
        /// bold, the point name and the fuse below it; continues on a new page when full.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle obszar = e.MarginBounds;
            int szerokosc = obszar.Width / etykietWPoziomie;
            int wierszy = Math.Max(1, obszar.Height / wysokoscEtykiety);

            using (Font czcionkaSymbolu = new Font("Arial", 14, FontStyle.Bold))
            using (Font czcionka = new Font("Arial", 9))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;

                for (int i = 0; i < wierszy * etykietWPoziomie && nastepnaEtykieta < doDruku.Count; i++)
                {
                    ListViewItem item = doDruku[nastepnaEtykieta++];
                    Rectangle etykieta = new Rectangle(obszar.Left + (i % etykietWPoziomie) * szerokosc, obszar.Top + (i / etykietWPoziomie) * wysokoscEtykiety, szerokosc, wysokoscEtykiety);
                    e.Graphics.DrawRectangle(Pens.Black, etykieta);

                    int trzecia = etykieta.Height / 3;
                    e.Graphics.DrawString(item.SubItems[0].Text, czcionkaSymbolu, Brushes.Black, new RectangleF(etykieta.Left, etykieta.Top, etykieta.Width, trzecia), format);
                    e.Graphics.DrawString(item.SubItems[1].Text, czcionka, Brushes.Black, new RectangleF(etykieta.Left + 4, etykieta.Top + trzecia, etykieta.Width - 8, trzecia), format);
                    e.Graphics.DrawString(item.SubItems[2].Text, czcionka, Brushes.Black, new RectangleF(etykieta.Left + 4, etykieta.Top + 2 * trzecia, etykieta.Width - 8, trzecia), format);
                }
            }
            e.HasMorePages = nastepnaEtykieta < doDruku.Count;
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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.listViewObwody = new ListView();
            this.columnSymbol = new ColumnHeader();
            this.columnName = new ColumnHeader();
            this.columnFuse = new ColumnHeader();
            this.buttonPrint = new KryptonButton();
            this.buttonClose = new KryptonButton();
            this.printDocument1 = new PrintDocument();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.listViewObwody, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPrint, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(584, 411);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // listViewObwody
            // 
            this.listViewObwody.CheckBoxes = true;
            this.listViewObwody.Columns.AddRange(new ColumnHeader[] { this.columnSymbol, this.columnName, this.columnFuse });
            this.tableLayoutPanel1.SetColumnSpan(this.listViewObwody, 3);
            this.listViewObwody.Dock = DockStyle.Fill;
            this.listViewObwody.FullRowSelect = true;
            this.listViewObwody.Name = "listViewObwody";
            this.listViewObwody.TabIndex = 0;
            this.listViewObwody.View = View.Details;
            // 
            // columnSymbol
            // 
            this.columnSymbol.Width = 100;
            // 
            // columnName
            // 
            this.columnName.Width = 280;
            // 
            // columnFuse
            // 
            this.columnFuse.Width = 170;
            // 
            // buttonPrint
            // 
            this.buttonPrint.AutoSize = true;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(110, 38);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Values.Image = LannoTro.Properties.Resources.ok_32;
            this.buttonPrint.Values.Text = "buttonPrint";
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(110, 38);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Values.Image = LannoTro.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmOpisObwodow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(584, 411);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpisObwodow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmOpisObwodow";
            this.Load += new EventHandler(this.frmOpisObwodow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
