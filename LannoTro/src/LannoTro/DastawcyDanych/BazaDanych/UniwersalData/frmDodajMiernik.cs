using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
	/// <summary>
	/// Window that adds or edits one meter of the catalogue. The caller fills the fields before
	/// ShowDialog and reads them back after DialogResult.OK.
	/// </summary>
	public partial class frmDodajMiernik : KryptonForm
	{
		internal string ID;
		internal string MeterName;
		internal string Typ;
		internal string SN;
		internal string MaxValue;
		internal string Precision;
		/// <summary>DateTime.MinValue means no date.</summary>
		internal DateTime CalibrationDate = DateTime.MinValue;
		/// <summary>DateTime.MinValue means no date.</summary>
		internal DateTime NextCalibrationDate = DateTime.MinValue;
		internal string CalibrationNumber;
		internal string CalibrationLabolatory;
		/// <summary>The calibration certificate as the bytes of an image file; null when there is none.</summary>
		internal byte[] swiadectwo;
		/// <summary>True when the window edits the existing meter ID, false when it adds a new one.</summary>
		internal bool trybEdit;

		public frmDodajMiernik()
		{
			InitializeComponent();
			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
		}

		/// <summary>
		/// Sets the text and image of the OK button and the caption of the window.
		/// </summary>
		internal void SetButton(string okText, Image okImage, string title)
		{
			ribbonButtonOK.TextLine1 = okText;
			ribbonButtonOK.ImageLarge = okImage;
			this.Text = title;
		}

		/// <summary>
		/// Shows the values the caller has set.
		/// </summary>
		private void frmDodajMiernik_Load(object sender, EventArgs e)
		{
			textBoxName.Text = MeterName;
			textBoxTyp.Text = Typ;
			textBoxSN.Text = SN;
			textBoxMaxValue.Text = MaxValue;
			textBoxPrecision.Text = Precision;
			UstawDate(dateTimePickerCalibrationDate, CalibrationDate);
			UstawDate(dateTimePickerNextCalibrationDate, NextCalibrationDate);
			textBoxCalibrationNumber.Text = CalibrationNumber;
			textBoxCalibrationLabolatory.Text = CalibrationLabolatory;
			PokazSwiadectwo();
		}

		/// <summary>
		/// An empty date (DateTime.MinValue) leaves the picker unchecked on today's date.
		/// </summary>
		private static void UstawDate(DateTimePicker picker, DateTime data)
		{
			picker.Checked = data != DateTime.MinValue;
			picker.Value = data != DateTime.MinValue ? data : DateTime.Today;
		}

		/// <summary>
		/// The date of a checked picker, DateTime.MinValue for an unchecked one.
		/// </summary>
		private static DateTime DajDate(DateTimePicker picker)
		{
			return picker.Checked ? picker.Value.Date : DateTime.MinValue;
		}

		/// <summary>
		/// Shows the certificate image, or nothing when there is no certificate.
		/// </summary>
		private void PokazSwiadectwo()
		{
			Image stary = pictureBoxSwiadectwo.Image;
			pictureBoxSwiadectwo.Image = null;
			if (stary != null)
				stary.Dispose();

			if (swiadectwo == null) return;
			try
			{
				pictureBoxSwiadectwo.Image = Image.FromStream(new MemoryStream(swiadectwo));
			}
			catch (Exception ex)
			{
				Logger.WriteError("Świadectwo miernika jest uszkodzone:" + ex.Message, true);
			}
		}

		private void ribbonButtonWczytajSwiadectwo_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = Program.interfaceLang.ReadString(this.Name, "filterImage", "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff");
				if (dialog.ShowDialog(this) != DialogResult.OK) return;

				swiadectwo = File.ReadAllBytes(dialog.FileName);
				PokazSwiadectwo();
			}
		}

		private void ribbonButtonUsunSwiadectwo_Click(object sender, EventArgs e)
		{
			swiadectwo = null;
			PokazSwiadectwo();
		}

		/// <summary>
		/// Copies the edits back and closes with OK. The meter name and the serial number are
		/// required: while one is empty a message is shown and the window stays open.
		/// </summary>
		private void ribbonButtonOK_Click(object sender, EventArgs e)
		{
			if (textBoxName.Text.Trim().Length == 0 || textBoxSN.Text.Trim().Length == 0)
			{
				KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "BrakWymaganychPol", "BrakWymaganychPol"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (textBoxName.Text.Trim().Length == 0)
					textBoxName.Focus();
				else
					textBoxSN.Focus();
				return;
			}

			MeterName = textBoxName.Text;
			Typ = textBoxTyp.Text;
			SN = textBoxSN.Text;
			MaxValue = textBoxMaxValue.Text;
			Precision = textBoxPrecision.Text;
			CalibrationDate = DajDate(dateTimePickerCalibrationDate);
			NextCalibrationDate = DajDate(dateTimePickerNextCalibrationDate);
			CalibrationNumber = textBoxCalibrationNumber.Text;
			CalibrationLabolatory = textBoxCalibrationLabolatory.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void ribbonButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
