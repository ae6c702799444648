using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	/// <summary>
	/// The persons (inspectors) catalogue: a grid of table OSOBY with find, add, edit and delete,
	/// opened to manage the persons or to pick one.
	/// </summary>
	public partial class frmPomiarowcy : KryptonForm
	{
		private bool _trybWyboru = false;
		private readonly Bitmap brakObrazu = new Bitmap(1, 1);

		/// <summary>
		/// Opens the catalogue to manage the persons.
		/// </summary>
		internal static void OtworzOknoPomiarowcy()
		{
			frmPomiarowcy f = new frmPomiarowcy();
			f.trybWyboru = false;
			f.Width = Program.mainForm.Width - 50;
			f.Height = Program.mainForm.Height - 200;
			f.ShowDialog(Program.mainForm);
			f.Dispose();
		}

		/// <summary>
		/// Opens the catalogue to pick one person; true when one was picked. Fills: name = first
		/// name, certificat = surname, power = licence number, powerNumber = licence date as text
		/// ("" without a date), cyclicalChangeFunction = position, slownaMatryca = licence scan,
		/// matrycaPodpisu = signature (null when not stored).
		/// </summary>
		internal static bool WybierzPomiarowca(ref string name, ref string certificat, ref string power, ref string powerNumber, ref string cyclicalChangeFunction, ref byte[] slownaMatryca, ref byte[] matrycaPodpisu)
		{
			frmPomiarowcy f = new frmPomiarowcy();
			f.trybWyboru = true;
			f.Width = Program.mainForm.Width - 200;
			f.Height = Program.mainForm.Height - 400;

			bool wynik = false;

			if (f.ShowDialog(Program.mainForm) == DialogResult.OK)
			{
				DataRow osoba = ((DataRowView)f.dataGridView1.CurrentRow.DataBoundItem).Row;
				name = osoba["OSO_Imie"].ToString();
				certificat = osoba["OSO_Nazwisko"].ToString();
				power = osoba["OSO_NrUprawnien"].ToString();
				powerNumber = osoba["OSO_DataUprawnien"] is DateTime data ? data.ToShortDateString() : "";
				cyclicalChangeFunction = osoba["OSO_Stanowisko"].ToString();
				slownaMatryca = osoba["OSO_Uprawnienia"] as byte[];
				matrycaPodpisu = osoba["OSO_Podpis"] as byte[];
				wynik = true;
			}

			f.Dispose();
			return wynik;
		}

		public bool trybWyboru
		{
			set {
				_trybWyboru = value;
				this.groupSelect.Visible = _trybWyboru;
			}
		}

		public frmPomiarowcy()
		{
			InitializeComponent();

			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
			dataGridView1.AutoGenerateColumns = false;

			DataGridView d = dataGridView1;
			Program.bazaDanych.WczytajKolumny(ref d, "OSOBY", this.Name);

			// The signature and the licence scan are shown scaled into cells of a fixed size, so
			// that a large scan does not make its column and row as large as the picture.
			foreach (DataGridViewColumn kolumna in dataGridView1.Columns)
			{
				if (kolumna is DataGridViewImageColumn kolumnaObrazu)
				{
					kolumnaObrazu.ImageLayout = DataGridViewImageCellLayout.Zoom;
					kolumnaObrazu.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					kolumnaObrazu.Width = 150;
				}
			}
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

			dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajOsoby("");
		}

		/// <summary>
		/// Reloads the persons matching the find text; an empty text gives all persons.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajOsoby(textBox1.Text);

			// The first row is named directly: under Mono FirstDisplayedCell is null after the
			// grid is rebound.
			if (dataGridView1.Rows.Count > 0)
				dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["OSO_Nazwisko"];
			else
				dataGridView1.CurrentCell = null;
		}

		/// <summary>
		/// Clears the find text and reloads all persons.
		/// </summary>
		private void WczytajWszystkieOsoby()
		{
			if (textBox1.Text.Length > 0)
				textBox1.Text = "";
			else
				textBox1_TextChanged(textBox1, EventArgs.Empty);
		}

		/// <summary>
		/// Makes the first row whose person matches the condition the current row.
		/// </summary>
		private void ZaznaczOsobe(Predicate<DataRow> warunek)
		{
			foreach (DataGridViewRow wiersz in dataGridView1.Rows)
			{
				if (warunek(((DataRowView)wiersz.DataBoundItem).Row))
				{
					dataGridView1.CurrentCell = wiersz.Cells["OSO_Nazwisko"];
					break;
				}
			}
		}

		frmDodajPomiarowca frmDodajPomiarowca;
		private void ribbonButtonDodajOsobe_Click(object sender, EventArgs e)
		{
			frmDodajPomiarowca = new frmDodajPomiarowca();
			frmDodajPomiarowca.trybEdit = false;

			frmDodajPomiarowca.SetButton(Program.interfaceLang.ReadString(this.Name, "DodajOsobe", "DodajOsobe"), ribbonButtonDodajOsobe.ImageLarge, Program.interfaceLang.ReadString(this.Name, "DodajOsobeTytul", "DodajOsobeTytul"));
			if (frmDodajPomiarowca.ShowDialog(this) == DialogResult.OK && Program.bazaDanych.Zasoby.DodajOsobe(frmDodajPomiarowca.nazwisko, frmDodajPomiarowca.imie, frmDodajPomiarowca.adres, frmDodajPomiarowca.nrUprawnien, frmDodajPomiarowca.stanowisko, frmDodajPomiarowca.podpis, frmDodajPomiarowca.dataWaznosciUprawnien, frmDodajPomiarowca.skanUprawnien))
			{
				WczytajWszystkieOsoby();
				// The new row is found by first name, surname and licence number. If two persons
				// share all three, the first one found is selected.
				ZaznaczOsobe(osoba => osoba["OSO_Imie"].ToString() == frmDodajPomiarowca.imie && osoba["OSO_Nazwisko"].ToString() == frmDodajPomiarowca.nazwisko && osoba["OSO_NrUprawnien"].ToString() == frmDodajPomiarowca.nrUprawnien);
			}

			frmDodajPomiarowca.Dispose();
		}

		private void ribbonButtonEdytujOsobe_Click(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow != null)
			{
				DataRow osoba = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;

				frmDodajPomiarowca = new frmDodajPomiarowca();
				frmDodajPomiarowca.ID = osoba["OSOk_1_ID"].ToString();
				frmDodajPomiarowca.imie = osoba["OSO_Imie"].ToString();
				frmDodajPomiarowca.nazwisko = osoba["OSO_Nazwisko"].ToString();
				frmDodajPomiarowca.adres = osoba["OSO_Adres"].ToString();
				frmDodajPomiarowca.nrUprawnien = osoba["OSO_NrUprawnien"].ToString();
				frmDodajPomiarowca.stanowisko = osoba["OSO_Stanowisko"].ToString();
				frmDodajPomiarowca.dataWaznosciUprawnien = osoba["OSO_DataUprawnien"] is DateTime data ? data : DateTime.MinValue;
				frmDodajPomiarowca.podpis = osoba["OSO_Podpis"] as byte[];
				frmDodajPomiarowca.skanUprawnien = osoba["OSO_Uprawnienia"] as byte[];
				frmDodajPomiarowca.trybEdit = true;

				frmDodajPomiarowca.SetButton(Program.interfaceLang.ReadString(this.Name, "EdytujOsobe", "EdytujOsobe"), this.ribbonButtonEdytujOsobe.ImageLarge, Program.interfaceLang.ReadString(this.Name, "EdytujOsobeTytul", "EdytujOsobeTytul"));
				if (frmDodajPomiarowca.ShowDialog(this) == DialogResult.OK && Program.bazaDanych.Zasoby.EdytujOsobe(frmDodajPomiarowca.ID, frmDodajPomiarowca.nazwisko, frmDodajPomiarowca.imie, frmDodajPomiarowca.adres, frmDodajPomiarowca.nrUprawnien, frmDodajPomiarowca.stanowisko, frmDodajPomiarowca.podpis, frmDodajPomiarowca.dataWaznosciUprawnien, frmDodajPomiarowca.skanUprawnien))
				{
					WczytajWszystkieOsoby();
					ZaznaczOsobe(wiersz => wiersz["OSOk_1_ID"].ToString() == frmDodajPomiarowca.ID);
				}

				frmDodajPomiarowca.Dispose();
			}
		}

		/// <summary>
		/// Deletes the selected persons after a Yes/No question listing their names, then puts the
		/// cursor on the same position (or the last row).
		/// </summary>
		private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow != null)
			{
				List<string> id = new List<string>();
				string nazwyOsob = "";
				foreach (DataGridViewRow wiersz in dataGridView1.SelectedRows)
				{
					DataRow osoba = ((DataRowView)wiersz.DataBoundItem).Row;
					id.Add(osoba["OSOk_1_ID"].ToString());
					nazwyOsob += "\n" + osoba["OSO_Imie"].ToString() + " " + osoba["OSO_Nazwisko"].ToString();
				}

				int index = dataGridView1.CurrentRow.Index;

				if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "EnterDelete", "EnterDelete").Replace("%%%", nazwyOsob), Program.interfaceLang.ReadString(this.Name, "Usuwanie", "Usuwanie"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (string idOsoby in id)
					{
						Program.bazaDanych.Zasoby.UsunOsobe(idOsoby);
					}

					WczytajWszystkieOsoby();

					if (dataGridView1.Rows.Count <= index)
						index = dataGridView1.Rows.Count - 1;

					if (index >= 0)
						dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells["OSO_Nazwisko"];
				}
			}
		}

		private void ribbonButtonSelect_Click(object sender, EventArgs e)
		{
			if (this.dataGridView1.CurrentRow != null)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// An image cell without stored data (NULL) shows a transparent picture. Without this the
		/// image column tries to convert DBNull to an image while painting and throws, and a null
		/// value is drawn as the grid's "missing image" sign.
		/// </summary>
		private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			if (dataGridView1.Columns[e.ColumnIndex] is DataGridViewImageColumn && (e.Value is byte[]) == false)
			{
				e.Value = brakObrazu;
				e.FormattingApplied = true;
			}
		}

		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// A double click on a row picks the person in pick mode and edits it otherwise.
		/// </summary>
		private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0) return;

			if (_trybWyboru)
			{
				this.ribbonButtonSelect_Click(buttonSelect, new EventArgs());
			}
			else
			{
				ribbonButtonEdytujOsobe_Click(ribbonButtonEdytujOsobe, new EventArgs());
			}
		}

		private void frmPomiarowcy_Shown(object sender, EventArgs e)
		{
			dataGridView1.AutoResizeColumnHeadersHeight();
			Program.FixDisplay(this);
		}

		/// <summary>
		/// Edit needs exactly one selected row, delete one or more.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow == null || dataGridView1.SelectedRows.Count == 0)
			{
				ribbonButtonEdytujOsobe.Enabled = false;
				ribbonButtonUsunOsobe.Enabled = false;
				return;
			}
			ribbonButtonEdytujOsobe.Enabled = dataGridView1.SelectedRows.Count == 1;
			ribbonButtonUsunOsobe.Enabled = true;
		}
	}
}
