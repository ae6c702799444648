/*
 * Gathers the statistics rows of the open protocol into one DataTable and shows them in a modal,
 * read-only two-column grid. PokazStatystyki calls DajStatystyki with its flag, passes the table
 * to the constructor, sets the title and disposes the window once it closes. For each R07 or R08
 * table the flag picks the invoice fill method or the protocol one. All tables write into the same
 * DataTable, in the order TableList returns them.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace LannoTro.KontrolkiGlowne
{
    /// <summary>
    /// The statistics of the open protocol: for each table kind that counts them (R07 and R08)
    /// its title, then one line per count. The protocol statistics count measurements, grades,
    /// rows with remarks and tested objects; the invoice statistics count single- and
    /// three-phase measurements.
    /// </summary>
    class frmStatystyki : KryptonForm
    {
        private KryptonDataGridView grid;
        private KryptonButton buttonClose;

        /// <summary>
        /// Rows of FillStatisticProtocol (or FillStatisticForFactura) of every table of the
        /// protocol that has them: title rows (TAB_RowTyp statystyki) and count rows (TAB_Name,
        /// TAB_1).
        /// </summary>
        internal static DataTable DajStatystyki(bool faktura)
        {
            DataTable dane = new DataTable();
            // Table kinds other than R07 and R08 add nothing, so a protocol with none of them
            // gives an empty table and an empty grid.
            foreach (TableAndElements tabela in Program.protokol.TableAndProtocolElements.TableList())
            {
                switch (tabela)
                {
                    case TableAndElements.TableR07:
                        if (faktura) ProtocolTableR07.FillStatisticForFactura(tabela, dane);
                        else ProtocolTableR07.FillStatisticProtocol(tabela, dane);
                        break;
                    case TableAndElements.TableR08:
                        if (faktura) ProtocolTableR08.FillStatisticForFactura(tabela, dane);
                        else ProtocolTableR08.FillStatisticProtocol(tabela, dane);
                        break;
                }
            }
            return dane;
        }

        internal static void PokazStatystyki(IWin32Window wlasciciel, bool faktura)
        {
            using (frmStatystyki okno = new frmStatystyki(DajStatystyki(faktura)))
            {
                // The language key depends on the flag, and the form's current text is passed as
                // the last argument.
                okno.Text = Program.interfaceLang.ReadString("MainFormClass", faktura ? "statystykiFaktura" : "statystykiProtocol", okno.Text);
                okno.ShowDialog(wlasciciel);
            }
        }

        /// <summary>
        /// Lists the rows, the table titles bold on a shaded line.
        /// </summary>
        private frmStatystyki(DataTable dane)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            Font pogrubiona = new Font(this.grid.Font, FontStyle.Bold);
            foreach (DataRow wiersz in dane.Rows)
            {
                int i = this.grid.Rows.Add(wiersz["TAB_Name"], wiersz["TAB_1"]);
                // The comparison is done on strings, so TAB_RowTyp matches whether it holds the
                // number of DataRowType.statystyki or that number as text. Other rows keep the
                // default style.
                if (wiersz["TAB_RowTyp"].ToString() == ((int)DataRowType.statystyki).ToString())
                {
                    this.grid.Rows[i].DefaultCellStyle.Font = pogrubiona;
                    this.grid.Rows[i].DefaultCellStyle.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// The grid's column names match the DataTable columns read in the constructor. The Close
        /// button has DialogResult OK and is also the AcceptButton, so a click or Enter ends
        /// ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new KryptonDataGridView();
            this.buttonClose = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Columns.Add("TAB_Name", "TAB_Name");
            this.grid.Columns.Add("TAB_1", "TAB_1");
            this.grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Dock = DockStyle.Bottom;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "Close";
            // 
            // frmStatystyki
            // 
            this.AcceptButton = this.buttonClose;
            this.ClientSize = new Size(520, 360);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.buttonClose);
            this.Name = "frmStatystyki";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmStatystyki";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
