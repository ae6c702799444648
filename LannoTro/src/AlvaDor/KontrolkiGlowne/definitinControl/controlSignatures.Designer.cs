namespace AlvaDor.KontrolkiGlowne.definitinControl
{
    partial class controlSignatures
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxFunctionData3 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelFunction = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxFunctionData1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxFunctionData2 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.textBoxName1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxName2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTestContructed = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelProtocolCheck = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelCertificatNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelCertificatImage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxCertificatNumber1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxCertificatNumber2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxCertificatNumber3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pictureBoxCertificat1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCertificat2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCertificat3 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat3)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFunctionData3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelFunction, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFunctionData1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFunctionData2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTestContructed, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelProtocolCheck, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton1, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton2, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton3, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelCertificatNumber, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCertificatImage, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCertificatNumber1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCertificatNumber2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCertificatNumber3, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxCertificat1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxCertificat2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxCertificat3, 3, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(703, 246);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // comboBoxFunctionData3
            // 
            this.comboBoxFunctionData3.DropDownWidth = 121;
            this.comboBoxFunctionData3.Location = new System.Drawing.Point(3, 193);
            this.comboBoxFunctionData3.Name = "comboBoxFunctionData3";
            this.comboBoxFunctionData3.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFunctionData3.TabIndex = 63;
            // 
            // labelFunction
            // 
            this.labelFunction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFunction.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelFunction.Location = new System.Drawing.Point(22, 29);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(82, 20);
            this.labelFunction.TabIndex = 55;
            this.labelFunction.Values.Text = "labelFunction";
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelName.Location = new System.Drawing.Point(236, 29);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 20);
            this.labelName.TabIndex = 56;
            this.labelName.Values.Text = "labelName";
            // 
            // comboBoxFunctionData1
            // 
            this.comboBoxFunctionData1.DropDownWidth = 121;
            this.comboBoxFunctionData1.Location = new System.Drawing.Point(3, 55);
            this.comboBoxFunctionData1.Name = "comboBoxFunctionData1";
            this.comboBoxFunctionData1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFunctionData1.TabIndex = 57;
            // 
            // comboBoxFunctionData2
            // 
            this.comboBoxFunctionData2.DropDownWidth = 121;
            this.comboBoxFunctionData2.Location = new System.Drawing.Point(3, 111);
            this.comboBoxFunctionData2.Name = "comboBoxFunctionData2";
            this.comboBoxFunctionData2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFunctionData2.TabIndex = 58;
            // 
            // textBoxName1
            // 
            this.textBoxName1.Location = new System.Drawing.Point(130, 55);
            this.textBoxName1.Name = "textBoxName1";
            this.textBoxName1.Size = new System.Drawing.Size(281, 20);
            this.textBoxName1.TabIndex = 59;
            // 
            // textBoxName2
            // 
            this.textBoxName2.Location = new System.Drawing.Point(130, 111);
            this.textBoxName2.Name = "textBoxName2";
            this.textBoxName2.Size = new System.Drawing.Size(281, 20);
            this.textBoxName2.TabIndex = 60;
            // 
            // labelTestContructed
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelTestContructed, 2);
            this.labelTestContructed.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelTestContructed.Location = new System.Drawing.Point(3, 3);
            this.labelTestContructed.Name = "labelTestContructed";
            this.labelTestContructed.Size = new System.Drawing.Size(128, 20);
            this.labelTestContructed.TabIndex = 61;
            this.labelTestContructed.Values.Text = "labelTestContructed";
            // 
            // labelProtocolCheck
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelProtocolCheck, 2);
            this.labelProtocolCheck.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelProtocolCheck.Location = new System.Drawing.Point(3, 167);
            this.labelProtocolCheck.Name = "labelProtocolCheck";
            this.labelProtocolCheck.Size = new System.Drawing.Size(123, 20);
            this.labelProtocolCheck.TabIndex = 62;
            this.labelProtocolCheck.Values.Text = "labelProtocolCheck";
            // 
            // textBoxName3
            // 
            this.textBoxName3.Location = new System.Drawing.Point(130, 193);
            this.textBoxName3.Name = "textBoxName3";
            this.textBoxName3.Size = new System.Drawing.Size(281, 20);
            this.textBoxName3.TabIndex = 64;
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.Location = new System.Drawing.Point(678, 55);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton1.TabIndex = 65;
            this.kryptonButton1.Values.Image = global::LannoTro.Properties.Resources.add_16;
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.AutoSize = true;
            this.kryptonButton2.Location = new System.Drawing.Point(678, 111);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton2.TabIndex = 66;
            this.kryptonButton2.Values.Image = global::LannoTro.Properties.Resources.add_16;
            this.kryptonButton2.Values.Text = "";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.AutoSize = true;
            this.kryptonButton3.Location = new System.Drawing.Point(678, 193);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton3.TabIndex = 67;
            this.kryptonButton3.Values.Image = global::LannoTro.Properties.Resources.add_16;
            this.kryptonButton3.Values.Text = "";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // labelCertificatNumber
            // 
            this.labelCertificatNumber.Location = new System.Drawing.Point(417, 29);
            this.labelCertificatNumber.Name = "labelCertificatNumber";
            this.labelCertificatNumber.Size = new System.Drawing.Size(130, 20);
            this.labelCertificatNumber.TabIndex = 68;
            this.labelCertificatNumber.Values.Text = "labelCertificatNumber";
            // 
            // labelCertificatImage
            // 
            this.labelCertificatImage.Location = new System.Drawing.Point(553, 29);
            this.labelCertificatImage.Name = "labelCertificatImage";
            this.labelCertificatImage.Size = new System.Drawing.Size(119, 20);
            this.labelCertificatImage.TabIndex = 69;
            this.labelCertificatImage.Values.Text = "labelCertificatImage";
            // 
            // textBoxCertificatNumber1
            // 
            this.textBoxCertificatNumber1.Location = new System.Drawing.Point(417, 55);
            this.textBoxCertificatNumber1.Name = "textBoxCertificatNumber1";
            this.textBoxCertificatNumber1.Size = new System.Drawing.Size(130, 20);
            this.textBoxCertificatNumber1.TabIndex = 70;
            // 
            // textBoxCertificatNumber2
            // 
            this.textBoxCertificatNumber2.Location = new System.Drawing.Point(417, 111);
            this.textBoxCertificatNumber2.Name = "textBoxCertificatNumber2";
            this.textBoxCertificatNumber2.Size = new System.Drawing.Size(130, 20);
            this.textBoxCertificatNumber2.TabIndex = 71;
            // 
            // textBoxCertificatNumber3
            // 
            this.textBoxCertificatNumber3.Location = new System.Drawing.Point(417, 193);
            this.textBoxCertificatNumber3.Name = "textBoxCertificatNumber3";
            this.textBoxCertificatNumber3.Size = new System.Drawing.Size(130, 20);
            this.textBoxCertificatNumber3.TabIndex = 72;
            // 
            // pictureBoxCertificat1
            // 
            this.pictureBoxCertificat1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxCertificat1.Location = new System.Drawing.Point(562, 55);
            this.pictureBoxCertificat1.Name = "pictureBoxCertificat1";
            this.pictureBoxCertificat1.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxCertificat1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCertificat1.TabIndex = 73;
            this.pictureBoxCertificat1.TabStop = false;
            // 
            // pictureBoxCertificat2
            // 
            this.pictureBoxCertificat2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxCertificat2.Location = new System.Drawing.Point(562, 111);
            this.pictureBoxCertificat2.Name = "pictureBoxCertificat2";
            this.pictureBoxCertificat2.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxCertificat2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCertificat2.TabIndex = 74;
            this.pictureBoxCertificat2.TabStop = false;
            // 
            // pictureBoxCertificat3
            // 
            this.pictureBoxCertificat3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxCertificat3.Location = new System.Drawing.Point(562, 193);
            this.pictureBoxCertificat3.Name = "pictureBoxCertificat3";
            this.pictureBoxCertificat3.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxCertificat3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCertificat3.TabIndex = 75;
            this.pictureBoxCertificat3.TabStop = false;
            // 
            // controlSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlSignatures";
            this.Size = new System.Drawing.Size(703, 246);
            this.Load += new System.EventHandler(this.controlSignatures_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFunctionData2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCertificat3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFunction;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFunctionData1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFunctionData2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTestContructed;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProtocolCheck;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFunctionData3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCertificatNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCertificatImage;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCertificatNumber1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCertificatNumber2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCertificatNumber3;
        private System.Windows.Forms.PictureBox pictureBoxCertificat1;
        private System.Windows.Forms.PictureBox pictureBoxCertificat2;
        private System.Windows.Forms.PictureBox pictureBoxCertificat3;
    }
}
