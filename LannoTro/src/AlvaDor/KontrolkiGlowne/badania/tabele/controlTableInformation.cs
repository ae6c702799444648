/*
 * Shows and edits one measurement table's temperature, humidity and air pressure, together with a
 * button to the table's meters and a signatures panel. OnLoad translates the controls, then
 * LoadData fills the three boxes from Program.protokol, gives the table key to the signatures
 * control and writes the meter count onto the button. Edits in any box raise isModified through
 * one shared handler, and SaveData writes all three values back only while that flag is set. The
 * meters button opens a modal dialog for the same key and refreshes the count once it closes.
 */
using ComponentFactory.Krypton.Toolkit;
using AlvaDor.KontrolkiGlowne.definitinControl;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.KontrolkiGlowne;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaDor.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Panel for one measurement table: climatic conditions, an attached-meters button and the
    /// signature state. SetData must be called before the control loads, because OnLoad reads the
    /// stored values at once.
    /// </summary>
    public class controlTableInformation : UserControl
    {
        /// <summary>
        /// These two fields together form the key for every load, save, meter count, meters dialog
        /// and signature lookup in this control.
        /// </summary>
        private TableAndElements _protocolTyp;
        private long _TREk_1_ID;

        /// <summary>
        /// Set by edits in any of the three text boxes and cleared after LoadData and after
        /// SaveData, so SaveData writes only what changed since the last load or save.
        /// </summary>
        internal bool isModified;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelClimaticCondition;
        private KryptonLabel labelTemperature;
        private KryptonLabel labelHumidity;
        private KryptonLabel labelAirPressure;
        private KryptonTextBox textBoxTemperature;
        private KryptonTextBox textBoxHumidity;
        private KryptonTextBox textBoxAirPressure;
        private KryptonLabel labelTempertureUnit;
        private KryptonLabel labelHumiditlyUnit;
        private KryptonLabel labelAirPressureUnit;
        private KryptonButton buttonMeters;
        private controlSignaturesButtonEdit controlSignaturesButtonEdit1;

        public controlTableInformation()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped at design time so the designer never calls into Program.
            if (!DesignMode)
            {
                // Translation runs first; LoadData then sets the meters button's text with the
                // meter count.
                Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, "controlTableInformation"); 
                LoadData();
            }
        }

        /// <summary>
        /// Only stores the key and reads nothing, because the stored values are read in OnLoad; the
        /// values shown and later saved belong to whatever key was set by then.
        /// </summary>
        internal void SetData(TableAndElements protocolTyp, long TREk_1_ID)
        {
            _protocolTyp = protocolTyp;
            _TREk_1_ID = TREk_1_ID;
        }

       void LoadData()
        {
            // Each value is stored under its text box Name, so renaming a text box loses the data
            // saved under the old name.
            textBoxTemperature.Text = Program.protokol.TableAndProtocolElements.LoadData(_protocolTyp, _TREk_1_ID, textBoxTemperature.Name);
            textBoxHumidity.Text = Program.protokol.TableAndProtocolElements.LoadData(_protocolTyp, _TREk_1_ID, textBoxHumidity.Name);
            textBoxAirPressure.Text = Program.protokol.TableAndProtocolElements.LoadData(_protocolTyp, _TREk_1_ID, textBoxAirPressure.Name);
            // Signatures are keyed by the table's ID and the text form of its type.
            controlSignaturesButtonEdit1.SetSignatures(_TREk_1_ID,_protocolTyp.ToString());
            PokazIloscMiernikow();
            // Filling the boxes from storage counts as no change.
            isModified = false;
        }

        /// <summary>
        /// Shows the number of the table's meters after the translated button text; the count is
        /// shown only when meters exist, e.g. 3 meters gives "<button text> (3)".
        /// </summary>
        private void PokazIloscMiernikow()
        {
            // The translated text is read again on every call, so repeated refreshes replace the
            // suffix instead of adding to it, e.g. "(3)" later becomes "(4)" and not "(3) (4)".
            buttonMeters.Text = Program.interfaceLang.ReadString("controlTableInformation", buttonMeters.Name, buttonMeters.Name);
            // A count of zero or less leaves the translated text with no suffix.
            long iloscMetery = Program.protokol.metersOfProtocolTable.GetMetersCount(_TREk_1_ID, _protocolTyp);
            if (iloscMetery > 0)
            {
                buttonMeters.Text += " (" + iloscMetery.ToString() + ")";
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Also fires when LoadData sets Text in code, which is why LoadData clears the flag
            // afterwards.
            isModified = true;
        }

        /// <summary>
        /// Writes the three values under the same Name keys LoadData reads, when one was changed.
        /// A panel that was never shown has not read the stored values, so it writes nothing.
        /// </summary>
        internal void SaveData()
        {
            if (!isModified) return;
            Program.protokol.TableAndProtocolElements.SaveData(_protocolTyp, _TREk_1_ID, textBoxTemperature.Name, textBoxTemperature.Text);
            Program.protokol.TableAndProtocolElements.SaveData(_protocolTyp, _TREk_1_ID, textBoxHumidity.Name, textBoxHumidity.Text);
            Program.protokol.TableAndProtocolElements.SaveData(_protocolTyp, _TREk_1_ID, textBoxAirPressure.Name, textBoxAirPressure.Text);
            // Cleared so a second SaveData with no edits in between writes nothing.
            isModified = false;
        }

        private void buttonMeters_Click(object sender, EventArgs e)
        {
            frmTableProtocolMeters form = new frmTableProtocolMeters(_TREk_1_ID, _protocolTyp);
            form.ShowDialog(this.FindForm());
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            form.Dispose();
            // Counted again after the dialog closes so the button shows the number now stored for
            // this key.
            PokazIloscMiernikow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Six columns and four rows: each value box sits directly before its unit label, the
        /// meters button spans the first four columns of the last row and the signatures control
        /// the last two; all three boxes share one TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            labelClimaticCondition = new KryptonLabel();
            labelTemperature = new KryptonLabel();
            labelHumidity = new KryptonLabel();
            labelAirPressure = new KryptonLabel();
            textBoxTemperature = new KryptonTextBox();
            textBoxHumidity = new KryptonTextBox();
            textBoxAirPressure = new KryptonTextBox();
            labelTempertureUnit = new KryptonLabel();
            labelHumiditlyUnit = new KryptonLabel();
            labelAirPressureUnit = new KryptonLabel();
            buttonMeters = new KryptonButton();
            controlSignaturesButtonEdit1 = new controlSignaturesButtonEdit();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelClimaticCondition, 0, 0);
            tableLayoutPanel1.Controls.Add(labelTemperature, 0, 1);
            tableLayoutPanel1.Controls.Add(labelHumidity, 2, 1);
            tableLayoutPanel1.Controls.Add(labelAirPressure, 4, 1);
            tableLayoutPanel1.Controls.Add(textBoxTemperature, 0, 2);
            tableLayoutPanel1.Controls.Add(textBoxHumidity, 2, 2);
            tableLayoutPanel1.Controls.Add(textBoxAirPressure, 4, 2);
            tableLayoutPanel1.Controls.Add(labelTempertureUnit, 1, 2);
            tableLayoutPanel1.Controls.Add(labelHumiditlyUnit, 3, 2);
            tableLayoutPanel1.Controls.Add(labelAirPressureUnit, 5, 2);
            tableLayoutPanel1.Controls.Add(buttonMeters, 0, 3);
            tableLayoutPanel1.Controls.Add(controlSignaturesButtonEdit1, 4, 3);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(669, 125);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // labelClimaticCondition
            // 
            labelClimaticCondition.Anchor = AnchorStyles.Top;
            tableLayoutPanel1.SetColumnSpan(labelClimaticCondition, 6);
            labelClimaticCondition.LabelStyle = LabelStyle.BoldControl;
            labelClimaticCondition.Location = new Point(263, 3);
            labelClimaticCondition.Name = "labelClimaticCondition";
            labelClimaticCondition.Size = new Size(143, 20);
            labelClimaticCondition.TabIndex = 0;
            labelClimaticCondition.Values.Text = "labelClimaticCondition";
            // 
            // labelTemperature
            // 
            tableLayoutPanel1.SetColumnSpan(labelTemperature, 2);
            labelTemperature.Location = new Point(3, 29);
            labelTemperature.Name = "labelTemperature";
            labelTemperature.Size = new Size(106, 20);
            labelTemperature.TabIndex = 1;
            labelTemperature.Values.Text = "labelTemperature";
            // 
            // labelHumidity
            // 
            tableLayoutPanel1.SetColumnSpan(labelHumidity, 2);
            labelHumidity.Location = new Point(205, 29);
            labelHumidity.Name = "labelHumidity";
            labelHumidity.Size = new Size(86, 20);
            labelHumidity.TabIndex = 2;
            labelHumidity.Values.Text = "labelHumidity";
            // 
            // labelAirPressure
            // 
            tableLayoutPanel1.SetColumnSpan(labelAirPressure, 2);
            labelAirPressure.Location = new Point(399, 29);
            labelAirPressure.Name = "labelAirPressure";
            labelAirPressure.Size = new Size(98, 20);
            labelAirPressure.TabIndex = 3;
            labelAirPressure.Values.Text = "labelAirPressure";
            // 
            // textBoxTemperature
            // 
            textBoxTemperature.Location = new Point(3, 55);
            textBoxTemperature.Name = "textBoxTemperature";
            textBoxTemperature.Size = new Size(67, 23);
            textBoxTemperature.TabIndex = 4;
            textBoxTemperature.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // textBoxHumidity
            // 
            textBoxHumidity.Location = new Point(205, 55);
            textBoxHumidity.Name = "textBoxHumidity";
            textBoxHumidity.Size = new Size(70, 23);
            textBoxHumidity.TabIndex = 5;
            textBoxHumidity.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // textBoxAirPressure
            // 
            textBoxAirPressure.Location = new Point(399, 55);
            textBoxAirPressure.Name = "textBoxAirPressure";
            textBoxAirPressure.Size = new Size(62, 23);
            textBoxAirPressure.TabIndex = 6;
            textBoxAirPressure.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // labelTempertureUnit
            // 
            labelTempertureUnit.Location = new Point(76, 55);
            labelTempertureUnit.Name = "labelTempertureUnit";
            labelTempertureUnit.Size = new Size(123, 20);
            labelTempertureUnit.TabIndex = 7;
            labelTempertureUnit.Values.Text = "labelTempertureUnit";
            // 
            // labelHumiditlyUnit
            // 
            labelHumiditlyUnit.Anchor = AnchorStyles.Left;
            labelHumiditlyUnit.Location = new Point(281, 56);
            labelHumiditlyUnit.Name = "labelHumiditlyUnit";
            labelHumiditlyUnit.Size = new Size(112, 20);
            labelHumiditlyUnit.TabIndex = 8;
            labelHumiditlyUnit.Values.Text = "labelHumiditlyUnit";
            // 
            // labelAirPressureUnit
            // 
            labelAirPressureUnit.Location = new Point(467, 55);
            labelAirPressureUnit.Name = "labelAirPressureUnit";
            labelAirPressureUnit.Size = new Size(120, 20);
            labelAirPressureUnit.TabIndex = 9;
            labelAirPressureUnit.Values.Text = "labelAirPressureUnit";
            // 
            // buttonMeters
            // 
            buttonMeters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonMeters.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(buttonMeters, 4);
            buttonMeters.Location = new Point(3, 84);
            buttonMeters.Name = "buttonMeters";
            buttonMeters.Size = new Size(390, 38);
            buttonMeters.TabIndex = 10;
            buttonMeters.Values.Image = LannoTro.Properties.Resources.mierniki_32;
            buttonMeters.Values.Text = "buttonMeters";
            buttonMeters.Click += new EventHandler(buttonMeters_Click);
            // 
            // controlSignaturesButtonEdit1
            // 
            controlSignaturesButtonEdit1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(controlSignaturesButtonEdit1, 2);
            controlSignaturesButtonEdit1.Location = new Point(396, 81);
            controlSignaturesButtonEdit1.Margin = new Padding(0);
            controlSignaturesButtonEdit1.Name = "controlSignaturesButtonEdit1";
            controlSignaturesButtonEdit1.Size = new Size(245, 44);
            controlSignaturesButtonEdit1.TabIndex = 11;
            // 
            // controlTableInformation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(tableLayoutPanel1);
            this.Name = "controlTableInformation";
            this.Size = new Size(672, 128);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
