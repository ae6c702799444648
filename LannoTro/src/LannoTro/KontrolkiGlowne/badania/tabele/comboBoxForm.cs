using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Small borderless list shown under a list cell of a table: Enter or a double click picks
    /// the highlighted item, Escape or a click outside the list cancels.
    /// </summary>
    internal class comboBoxForm : KryptonForm
    {
        /// <summary>
        /// Most items shown at once; a longer list scrolls.
        /// </summary>
        private const int maxWidocznych = 12;

        /// <summary>
        /// The value (first column of the table) of each list item, in the order of the list.
        /// </summary>
        private List<string> wartosci = new List<string>();
        /// <summary>
        /// The cell on the screen the list is shown under.
        /// </summary>
        private Rectangle komorka;

        private System.ComponentModel.IContainer components = null;
        private ListBox listBoxItems;

        internal comboBoxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rows of items under screenRectangle (the cell on the screen) with the row
        /// whose value is currentValue highlighted, and returns the value of the row picked, or
        /// null when the user cancels. The first column of items holds the values, the second
        /// (when there is one) the texts shown; deleted rows are left out.
        /// </summary>
        internal static string ShowComboBoxForm(IWin32Window owner, Rectangle screenRectangle, DataTable items, string currentValue)
        {
            comboBoxForm f = new comboBoxForm();
            foreach (DataRow wiersz in items.Rows)
            {
                if (wiersz.RowState == DataRowState.Deleted) continue;
                string wartosc = wiersz[0].ToString();
                f.wartosci.Add(wartosc);
                f.listBoxItems.Items.Add(items.Columns.Count > 1 ? wiersz[1].ToString() : wartosc);
            }
            f.listBoxItems.SelectedIndex = f.wartosci.IndexOf(currentValue);
            if (f.listBoxItems.SelectedIndex < 0 && f.wartosci.Count > 0) f.listBoxItems.SelectedIndex = 0;
            f.komorka = screenRectangle;

            string wynik = null;
            if (f.ShowDialog(owner) == DialogResult.OK && f.listBoxItems.SelectedIndex > -1)
            {
                wynik = f.wartosci[f.listBoxItems.SelectedIndex];
            }
            f.Dispose();
            return wynik;
        }

        /// <summary>
        /// Places the list just under the cell, at least as wide as the cell and its widest text
        /// and as high as its items (up to maxWidocznych); where the screen has no room below the
        /// cell, above it. Runs on Load, when the list has its final border.
        /// </summary>
        private void comboBoxForm_Load(object sender, EventArgs e)
        {
            int szerokosc = komorka.Width;
            foreach (object element in listBoxItems.Items)
            {
                szerokosc = Math.Max(szerokosc, TextRenderer.MeasureText(element.ToString(), listBoxItems.Font).Width + SystemInformation.VerticalScrollBarWidth + 8);
            }
            int ramka = listBoxItems.Height - listBoxItems.ClientSize.Height;
            int wysokosc = listBoxItems.ItemHeight * Math.Max(1, Math.Min(maxWidocznych, listBoxItems.Items.Count)) + ramka;
            ClientSize = new Size(szerokosc, wysokosc);

            Rectangle ekran = Screen.FromRectangle(komorka).WorkingArea;
            int x = Math.Max(ekran.Left, Math.Min(komorka.Left, ekran.Right - szerokosc));
            int y = komorka.Bottom;
            if (y + wysokosc > ekran.Bottom) y = Math.Max(ekran.Top, komorka.Top - wysokosc);
            Location = new Point(x, y);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void listBoxItems_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxItems.SelectedIndex > -1)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void comboBoxForm_Deactivate(object sender, EventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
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
            this.listBoxItems = new ListBox();
            this.SuspendLayout();
            // 
            // listBoxItems
            // 
            this.listBoxItems.Dock = DockStyle.Fill;
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Location = new System.Drawing.Point(0, 0);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(150, 100);
            this.listBoxItems.TabIndex = 0;
            this.listBoxItems.DoubleClick += new EventHandler(this.listBoxItems_DoubleClick);
            // 
            // comboBoxForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(150, 100);
            this.Controls.Add(this.listBoxItems);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "comboBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "comboBoxForm";
            this.Deactivate += new EventHandler(this.comboBoxForm_Deactivate);
            this.Load += new EventHandler(this.comboBoxForm_Load);
            this.ResumeLayout(false);
        }
    }
}
