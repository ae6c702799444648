using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	/// <summary>
	/// Adds or edits one person (inspector). The caller fills the fields before ShowDialog; on OK
	/// the window copies the edits back into the fields and closes with DialogResult.OK.
	/// </summary>
	public partial class frmDodajPomiarowca : KryptonForm
	{
		internal string ID;
		internal string imie;
		internal string nazwisko;
		internal string nrUprawnien;
		internal string adres;
		internal string stanowisko;
		/// <summary>
		/// DateTime.MinValue stands for "no date", as in classUniwersalDataBase.
		/// </summary>
		internal DateTime dataWaznosciUprawnien = DateTime.MinValue;
		internal byte[] podpis;
		internal byte[] skanUprawnien;
		internal bool trybEdit;

		private byte[] edytowanyPodpis;
		private byte[] edytowanySkanUprawnien;

		public frmDodajPomiarowca()
		{
			InitializeComponent();
			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
		}

		/// <summary>
		/// Sets the text and image of the OK button and the window caption.
		/// </summary>
		internal void SetButton(string okText, Image okImage, string title)
		{
			ribbonButtonOK.TextLine1 = okText;
			ribbonButtonOK.ImageLarge = okImage;
			this.Text = title;
		}

		/// <summary>
		/// Shows the values the caller put into the fields.
		/// </summary>
		private void frmDodajPomiarowca_Load(object sender, EventArgs e)
		{
			textBoxImie.Text = imie;
			textBoxNazwisko.Text = nazwisko;
			textBoxAdres.Text = adres;
			textBoxNrUprawnien.Text = nrUprawnien;
			textBoxStanowisko.Text = stanowisko;

			if (dataWaznosciUprawnien == DateTime.MinValue)
			{
				dateTimePickerDataUprawnien.Value = DateTime.Today;
				dateTimePickerDataUprawnien.Checked = false;
			}
			else
			{
				dateTimePickerDataUprawnien.Value = dataWaznosciUprawnien.Date;
				dateTimePickerDataUprawnien.Checked = true;
			}

			edytowanyPodpis = podpis;
			edytowanySkanUprawnien = skanUprawnien;
			PokazObraz(pictureBoxPodpis, edytowanyPodpis);
			PokazObraz(pictureBoxSkanUprawnien, edytowanySkanUprawnien);
		}

		private void frmDodajPomiarowca_Shown(object sender, EventArgs e)
		{
			Program.FixDisplay(this);
		}

		/// <summary>
		/// Shows the image data in the picture box. Data of 256 bytes or fewer is stored as NULL by
		/// classUniwersalDataBase, so it is shown as no image.
		/// </summary>
		private void PokazObraz(PictureBox pictureBox, byte[] dane)
		{
			Image stary = pictureBox.Image;
			pictureBox.Image = null;
			if (stary != null)
				stary.Dispose();

			if (dane == null || dane.Length <= 256)
				return;

			try
			{
				using (MemoryStream ms = new MemoryStream(dane))
				using (Image obraz = Image.FromStream(ms))
				{
					pictureBox.Image = new Bitmap(obraz);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("Obraz osoby jest uszkodzony:" + ex.Message, true);
			}
		}

		/// <summary>
		/// Lets the user pick an image file and returns its bytes, or null when cancelled or when
		/// the file is not an image (a message says so).
		/// </summary>
		private byte[] WczytajObraz()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = Program.interfaceLang.ReadString(this.Name, "filterImage", "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff");
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return null;

				try
				{
					byte[] dane = File.ReadAllBytes(dialog.FileName);
					using (MemoryStream ms = new MemoryStream(dane))
					using (Image.FromStream(ms))
					{
						return dane;
					}
				}
				catch (Exception ex)
				{
					Logger.WriteError("Nie można wczytać obrazu " + dialog.FileName + ":" + ex.Message, true);
					KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "bladWczytaniaObrazu", "bladWczytaniaObrazu"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return null;
				}
			}
		}

		private void ribbonButtonWczytajPodpis_Click(object sender, EventArgs e)
		{
			byte[] dane = WczytajObraz();
			if (dane != null)
			{
				edytowanyPodpis = dane;
				PokazObraz(pictureBoxPodpis, edytowanyPodpis);
			}
		}

		private void ribbonButtonUsunPodpis_Click(object sender, EventArgs e)
		{
			edytowanyPodpis = null;
			PokazObraz(pictureBoxPodpis, edytowanyPodpis);
		}

		private void ribbonButtonWczytajSkan_Click(object sender, EventArgs e)
		{
			byte[] dane = WczytajObraz();
			if (dane != null)
			{
				edytowanySkanUprawnien = dane;
				PokazObraz(pictureBoxSkanUprawnien, edytowanySkanUprawnien);
			}
		}

		private void ribbonButtonUsunSkan_Click(object sender, EventArgs e)
		{
			edytowanySkanUprawnien = null;
			PokazObraz(pictureBoxSkanUprawnien, edytowanySkanUprawnien);
		}

		/// <summary>
		/// Copies the edits into the fields and closes with OK. Without a first name or a surname a
		/// message is shown and the window stays open.
		/// </summary>
		private void ribbonButtonOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(textBoxImie.Text) || string.IsNullOrWhiteSpace(textBoxNazwisko.Text))
			{
				KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "BrakWymaganychPol", "BrakWymaganychPol"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (string.IsNullOrWhiteSpace(textBoxImie.Text))
					textBoxImie.Focus();
				else
					textBoxNazwisko.Focus();
				return;
			}

			imie = textBoxImie.Text;
			nazwisko = textBoxNazwisko.Text;
			adres = textBoxAdres.Text;
			nrUprawnien = textBoxNrUprawnien.Text;
			stanowisko = textBoxStanowisko.Text;
			dataWaznosciUprawnien = dateTimePickerDataUprawnien.Checked ? dateTimePickerDataUprawnien.Value.Date : DateTime.MinValue;
			podpis = edytowanyPodpis;
			skanUprawnien = edytowanySkanUprawnien;

			this.DialogResult = DialogResult.OK;
		}

		private void ribbonButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
