/*
 * Shows the meters from the database in a read-only, full-row-select grid and lets the user find,
 * add, edit, delete or pick them. OtworzOknoMierniki opens it for browsing. WybierzMiernik opens
 * it in pick mode, where the trybWyboru setter shows the select group and the rows selected when
 * the dialog closes with OK are returned. Typing in the search box rebinds the grid to DajMierniki
 * with that text. Add, edit and delete go through frmDodajMiernik or UsunMiernik, then clear the
 * search, reload the grid and move the current cell back to the affected row. Cell painting marks
 * overdue next calibration dates with an icon and tooltip, and draws stored images as thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using lannoTro.resource;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	public partial class frmMierniki : KryptonForm
	{
		/// <summary>
		/// Icon drawn over overdue calibration dates; painting skips the icon while this is null.
		/// </summary>
		private Image warning16;
		/// <summary>
		/// Backing field of trybWyboru; it decides whether a double-click selects the row or opens
		/// the editor.
		/// </summary>
		private bool _trybWyboru = false;

		/// <summary>
		/// Opens the list in browse mode as a modal child of the main form, sized relative to it,
		/// and disposes it once closed.
		/// </summary>
		public static void OtworzOknoMierniki()
		{
			frmMierniki f = new frmMierniki();
			f.trybWyboru = false;
			f.Width = Program.mainForm.Width - 50;
			f.Height = Program.mainForm.Height - 200;
			f.ShowDialog(Program.mainForm);
			f.Dispose();
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK, which ribbonButtonSelect_Click sets.
		/// The list is always created, so callers get an empty list rather than null when nothing
		/// is chosen.
		/// </summary>
		internal static bool WybierzMiernik(out List<DataRow> mierniki)
		{
			frmMierniki f = new frmMierniki();
			f.trybWyboru = true;
			f.Width = Program.mainForm.Width - 200;
			f.Height = Program.mainForm.Height - 400;

			bool wynik = false;
			mierniki = new List<DataRow>();

			if (f.ShowDialog(Program.mainForm) == DialogResult.OK)
			{
				for (int i = 0; i < f.dataGridView1.SelectedRows.Count; i++)
				{
					// Each selected grid row gives the table row bound to it, so the pick stays
					// right after the user sorts the grid by a column header.
					mierniki.Add(((DataRowView)f.dataGridView1.SelectedRows[i].DataBoundItem).Row);
				}
				wynik = true;
			}

			f.Dispose();
			return wynik;
		}

		/// <summary>
		/// Write-only flag: the setter also shows or hides the select ribbon group, so it must be
		/// set before the form is shown.
		/// </summary>
		public bool trybWyboru
		{
			set {
				_trybWyboru = value;
				this.groupSelect.Visible = _trybWyboru;
			}
		}

		public frmMierniki()
		{
			InitializeComponent();
			warning16 = Zasoby.LoadImage("Other.remark1_16.png");

			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
			// With auto-generation off, the grid has only the columns the next call adds, and the
			// handlers below find cells by those column names (such as "MIE_Name"). The empty
			// filter is the same query the search box sends when it is cleared.
			dataGridView1.AutoGenerateColumns = false;
			dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajMierniki("");

			// The grid goes through a local variable because a field cannot be passed by ref from
			// here.
			DataGridView d = dataGridView1;
			Program.bazaDanych.WczytajKolumny(ref d, "MIERNIKI", this.Name);

		}

		/// <summary>
		/// Rebuilds the columns from the bound DataTable, so DataSource must be a DataTable. Each
		/// column becomes a text column whose visibility comes from the "MIERNIKI" settings,
		/// defaulting to hidden when no entry exists, and whose header text is a language string
		/// that falls back to the column name.
		/// </summary>
		private void WczytajKolumny()
		{
			dataGridView1.Columns.Clear();

			DataTable dataSource;

			dataSource = (DataTable)dataGridView1.DataSource;

			for (int i = 0; i < dataSource.Columns.Count; i++)
			{
				bool visible = Program.bazaDanych.defaultSetting.ReadSubSectionStringExactValue("MIERNIKI", "kolumny", dataSource.Columns[i].ColumnName, "visible", "False") == "True";

				DataGridViewColumn dataGridViewColumn = null;

				dataGridViewColumn = new DataGridViewTextBoxColumn();
				dataGridViewColumn.Name = dataSource.Columns[i].ColumnName;
				dataGridViewColumn.DataPropertyName = dataSource.Columns[i].ColumnName;
				dataGridViewColumn.Visible = visible;
				dataGridViewColumn.HeaderText = Program.interfaceLang.ReadString(this.Name, dataGridViewColumn.Name, dataGridViewColumn.Name);

				dataGridView1.Columns.Add(dataGridViewColumn);
			}

			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
		}

		/// <summary>
		/// An image cell without an image is formatted as null, since Mono's grid would otherwise
		/// throw while converting DBNull to an image, before CellPainting can replace the value.
		/// </summary>
		private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.Value == DBNull.Value && dataGridView1.Columns[e.ColumnIndex] is DataGridViewImageColumn)
			{
				e.Value = null;
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// Header cells (index -1) are left to the grid.
		/// </summary>
		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == -1) return;
			if (e.RowIndex == -1) return;

			if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_NextCalibrationDate")
			{

				if (e.Value is DateTime)
				{
					e.Paint(e.CellBounds, DataGridViewPaintParts.All);
					// Only the date part is compared, so a date equal to today is not overdue.
					// Example: cell at X=100, width 120, with a 16-pixel icon, gives X =
					// 100+120-16-2 = 202; Y=40 and height 22 give Y = 40+(22-16)/2 = 43.
					if (DateTime.Now.Date > ((DateTime)e.Value).Date && warning16 != null)
					{
						Rectangle rectangle = new Rectangle();
						rectangle.Width = warning16.Width;
						rectangle.Height = warning16.Height;
						rectangle.X = e.CellBounds.X + e.CellBounds.Width - warning16.Width - 2;
						rectangle.Y = e.CellBounds.Y + (e.CellBounds.Height - warning16.Height) / 2;
						e.Graphics.DrawImage(warning16, rectangle);
					}
					// The date is painted first, so the overdue icon is drawn over it at the
					// right edge.
					e.Handled = true;
				}
			}
			if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_CalibrationDocument")
			{

				// A document longer than 256 bytes makes its row at least 100 pixels tall. The
				// cell is not marked handled, so it still reaches the image handling below when
				// its column is an image column.
				if ((e.Value is byte[]) && ((byte[])e.Value).Length > 256)
				{
					if (e.CellBounds.Height < 100)
					{
						dataGridView1.Rows[e.RowIndex].Height = 100;
					}
				}
			}

			if (e.Handled) return;

			// The check is an exact type match, so subclasses of DataGridViewImageColumn are not
			// drawn here, unlike the "is" test in CellFormatting.
			if (dataGridView1.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewImageColumn))
			{
				// A missing or empty image is replaced by the bytes of a 1×1 PNG stored as the
				// cell value, and nothing is drawn for this paint. Later paints then take the else
				// branch with a real byte array.
				if ((e.Value is byte[]) == false || ((byte[])e.Value).Length == 0)
				{
					if (e.CellBounds.Height < 100)
					{
						dataGridView1.Rows[e.RowIndex].Height = 100;
					}

					Bitmap b = new Bitmap(1, 1);
					MemoryStream ms = new MemoryStream();
					b.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					b.Dispose();
					dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ms.ToArray();
					e.Handled = true;
#pragma warning disable S1143 // Jump statements should not be used unconditionally
					return;
#pragma warning restore S1143 // Jump statements should not be used unconditionally
				}
				else
				{
					// The background and border are painted, then the image as a thumbnail
					// zoomed into the cell at its left edge (the column may be as wide as the image).
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
					if (e.FormattedValue is Image obraz)
					{
						// The image is scaled to fit the cell less a 2-pixel margin on each side.
						// Example: a 200×100 cell and a 400×300 image give min(196/400, 96/300) =
						// 0.32, so the image is drawn 128×96 at X+2, Y+2.
						float skala = Math.Min((e.CellBounds.Width - 4f) / obraz.Width, (e.CellBounds.Height - 4f) / obraz.Height);
						e.Graphics.DrawImage(obraz, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - obraz.Height * skala) / 2, obraz.Width * skala, obraz.Height * skala);
					}
					e.Handled = true;
				return;
			}
		}


		}

		/// <summary>
		/// Every change of the search text requeries the database. The current cell moves to the
		/// first displayed cell, or to null when nothing matches, so the edit and delete handlers
		/// never see a stale row.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajMierniki(textBox1.Text);

			if (dataGridView1.Rows.Count > 0)
				dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
			else
				dataGridView1.CurrentCell = null;
		}

		/// <summary>
		/// Holds the editor dialog only while one of the click handlers runs; each click creates a
		/// new one and disposes it.
		/// </summary>
		frmDodajMiernik frmDodajMiernik;
		private void ribbonButtonDodajMiernik_Click(object sender, EventArgs e)
		{
			frmDodajMiernik = new frmDodajMiernik();
			frmDodajMiernik.trybEdit = false;

			frmDodajMiernik.SetButton(Program.interfaceLang.ReadString(this.Name, "DodajMiernik", "DodajMienrik"), ribbonButtonDodajMiernik.ImageLarge, Program.interfaceLang.ReadString(this.Name, "DodajMiernikTytul", "DodajMiernikTytul"));
			// The && skips DodajMiernik when the dialog is cancelled; if the insert returns false,
			// the list is not refreshed.
			if (frmDodajMiernik.ShowDialog(this) == DialogResult.OK && Program.bazaDanych.Zasoby.DodajMiernik(frmDodajMiernik.MeterName, frmDodajMiernik.Typ, frmDodajMiernik.SN, frmDodajMiernik.MaxValue, frmDodajMiernik.Precision, frmDodajMiernik.CalibrationDate, frmDodajMiernik.NextCalibrationDate, frmDodajMiernik.CalibrationNumber, frmDodajMiernik.CalibrationLabolatory, frmDodajMiernik.swiadectwo))
			{
				this.textBox1.Text = "";
				// Called directly as well, because setting the text raises TextChanged only if the
				// text actually changes.
				textBox1_TextChanged(sender, e);
				// The new row is found by name, SN and type; with duplicates, the first match in
				// grid order gets the cursor.
				for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
				{
					if (dataGridView1.Rows[i].Cells["MIE_Name"].Value.ToString() == frmDodajMiernik.MeterName && dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN && dataGridView1.Rows[i].Cells["MIE_Typ"].Value.ToString() == frmDodajMiernik.Typ)
					{
						dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Name"];
						break;
					}
				}
			}

			frmDodajMiernik.Dispose();

		}

		private void ribbonButtonEdytujMiernik_Click(object sender, EventArgs e)
		{
			// Edits only the current row, even when several rows are selected; SelectionChanged
			// disables this button in that case.
			if (dataGridView1.CurrentRow != null)
			{

				frmDodajMiernik = new frmDodajMiernik();
				// The ID travels with the dialog so that UpdateMiernik changes the same record
				// even if name, type or SN are edited.
				frmDodajMiernik.ID = dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value.ToString();
				frmDodajMiernik.MeterName = dataGridView1.CurrentRow.Cells["MIE_Name"].Value.ToString();
				frmDodajMiernik.Typ = dataGridView1.CurrentRow.Cells["MIE_Typ"].Value.ToString();
				frmDodajMiernik.SN = dataGridView1.CurrentRow.Cells["MIE_SN"].Value.ToString();
				frmDodajMiernik.MaxValue = dataGridView1.CurrentRow.Cells["MIE_MaxValue"].Value.ToString();
				frmDodajMiernik.Precision = dataGridView1.CurrentRow.Cells["MIE_Precision"].Value.ToString();
				// An empty (DBNull) date goes to the dialog as DateTime.MinValue.
				frmDodajMiernik.CalibrationDate = dataGridView1.CurrentRow.Cells["MIE_CalibrationDate"].Value as DateTime? ?? DateTime.MinValue;
				frmDodajMiernik.NextCalibrationDate = dataGridView1.CurrentRow.Cells["MIE_NextCalibrationDate"].Value as DateTime? ?? DateTime.MinValue;
				frmDodajMiernik.CalibrationLabolatory = dataGridView1.CurrentRow.Cells["MIE_CalibrationLabolatory"].Value.ToString();
				frmDodajMiernik.CalibrationNumber = dataGridView1.CurrentRow.Cells["MIE_CalibrationNumber"].Value.ToString();

				// A failure while reading the certificate is logged and the dialog opens without
				// it.
				try
				{
					if (dataGridView1.CurrentRow.Cells["MIE_CalibrationDocument"].Value is byte[])
						frmDodajMiernik.swiadectwo = (byte[])dataGridView1.CurrentRow.Cells["MIE_CalibrationDocument"].Value;
				}
				catch (Exception ex)
				{
					Logger.WriteError("Świadectwo miernika jest uszkodzone:" + ex.Message,true);
				}

				frmDodajMiernik.trybEdit = true;

				frmDodajMiernik.SetButton(Program.interfaceLang.ReadString(this.Name, "EdytujMiernik", "EdytujMiernik"), this.ribbonButtonEdytujMiernik.ImageLarge, Program.interfaceLang.ReadString(this.Name, "EdytujMiernikTytul", "EdytujMiernikTytul"));
				if (frmDodajMiernik.ShowDialog(this) == DialogResult.OK && Program.bazaDanych.Zasoby.UpdateMiernik(frmDodajMiernik.ID, frmDodajMiernik.MeterName, frmDodajMiernik.Typ, frmDodajMiernik.SN, frmDodajMiernik.MaxValue, frmDodajMiernik.Precision, frmDodajMiernik.CalibrationDate, frmDodajMiernik.NextCalibrationDate, frmDodajMiernik.CalibrationNumber, frmDodajMiernik.CalibrationLabolatory, frmDodajMiernik.swiadectwo))
				{
					textBox1.Text = "";
					textBox1_TextChanged(sender, e);
					// The edited row is found again by its possibly changed name, type and SN.
					for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
					{
						if (dataGridView1.Rows[i].Cells["MIE_Name"].Value.ToString() == frmDodajMiernik.MeterName && dataGridView1.Rows[i].Cells["MIE_Typ"].Value.ToString() == frmDodajMiernik.Typ && dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN)
						{
							dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Name"];
							break;
						}
					}

				}

				frmDodajMiernik.Dispose();
			}
		}

		/// <summary>
		/// Deletes every selected row after one Yes/No confirmation, whose language text has "%%%"
		/// replaced by one "name (SN: …)" line per row.
		/// </summary>
		private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow != null)
			{
				string NazwyMiernikow = "";
				for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
				{
					NazwyMiernikow += "\n" + dataGridView1.SelectedRows[i].Cells["MIE_Name"].Value.ToString() + " (SN: " + dataGridView1.SelectedRows[i].Cells["MIE_SN"].Value.ToString() + " )";
				}

				// The current position is saved before reloading so the cursor stays near it.
				// Example: with 5 rows and index 4 deleted, the reload leaves 4 rows and index
				// becomes 3; if no rows remain, index is -1 and no cell is set.
				int index = dataGridView1.CurrentRow.Index;

				if (MessageBox.Show(Program.interfaceLang.ReadString(this.Name, "EnterDelete", "???").Replace("%%%", NazwyMiernikow), Program.interfaceLang.ReadString(this.Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
					{
						Program.bazaDanych.Zasoby.UsunMiernik(dataGridView1.SelectedRows[i].Cells["MIEk_1_ID"].Value.ToString());
					}

					textBox1.Text = "";
					textBox1_TextChanged(sender, e);

					if (dataGridView1.Rows.Count <= index)
						index = dataGridView1.Rows.Count - 1;

					if (index >= 0)
					   dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells["MIE_Name"];

				}

			}

		}

		/// <summary>
		/// Closes the modal dialog with OK. When the next calibration date is a past date, the user
		/// must confirm first, with No as the default button; answering No keeps the form open.
		/// Rows with no date are accepted without asking.
		/// </summary>
		private void ribbonButtonSelect_Click(object sender, EventArgs e)
		{
			if (this.dataGridView1.CurrentCell != null)
			{
				if (dataGridView1.CurrentRow.Cells["MIE_NextCalibrationDate"].Value is DateTime czas)
				{
					//sprawdzenie, czy jest wygasły. Jeśli wygasła pytamy się o potwierdzenie
					if (DateTime.Now.Date > (czas).Date)
					{
						if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmSelectNonTestedMeter", "confirmSelectNonTestedMeter"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
							return;
					}
				}
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Cancels every data error the grid reports and does nothing else, so nothing is shown or
		/// logged.
		/// </summary>
		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.Cancel = true;

		}

		/// <summary>
		/// Works on the current row rather than the clicked one: in pick mode it runs the select
		/// logic, including the overdue prompt, otherwise it opens the editor.
		/// </summary>
		private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (_trybWyboru)
			{
				this.ribbonButtonSelect_Click(buttonSelect, new EventArgs());
			}
			else
			{
				ribbonButtonEdytujMiernik_Click(ribbonButtonEdytujMiernik, new EventArgs());
			}
		}

		private void frmMierniki_Shown(object sender, EventArgs e)
		{
			// Header heights are sized once the form is shown, when the multi-line header texts
			// and column widths are known.
			dataGridView1.AutoResizeColumnHeadersHeight();
			Program.FixDisplay(this);
		}

		private void dataGridView1_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			// Header cells get no tooltip.
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			// The tooltip goes on the next calibration date column, as the icon does. Both compare
			// only the date part with today, so a date equal to today is not overdue.
			if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_NextCalibrationDate")
			{
				if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DateTime czas)
				{
					if (DateTime.Now.Date > (czas).Date)
					{
						e.ToolTipText = Program.interfaceLang.ReadString(this.Name, "DateCalibrationEnd", "DateCalibrationEnd");
					}

				}


			}

		}

		/// <summary>
		/// With no selection, edit and delete are off. With one row, both are on. With several
		/// rows, only delete stays on, because edit reads only the current row while delete loops
		/// over the whole selection.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow == null || dataGridView1.SelectedRows.Count == 0) 
			{
				ribbonButtonEdytujMiernik.Enabled = false;
				ribbonButtonUsunMiernik.Enabled = false;
				return;
			}
			if (dataGridView1.SelectedRows.Count == 1)
			{
				ribbonButtonEdytujMiernik.Enabled = true;
				ribbonButtonUsunMiernik.Enabled = true;
				return;
			}
			if (dataGridView1.SelectedRows.Count > 1)
			{
				ribbonButtonEdytujMiernik.Enabled = false;
				ribbonButtonUsunMiernik.Enabled = true;
				return;
			}


		}
	}
}
