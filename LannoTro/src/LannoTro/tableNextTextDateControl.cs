using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.KontrolkiGlowne;

namespace LannoTro
{
    /// <summary>
    /// The next test date of one table of a tested object. The table forms put it into their
    /// upper panel undocked, where the climatic conditions would cover it, so it docks itself at
    /// the top of that panel. The table kind and the tree element are those of the table form
    /// holding the control, so the date is read when the control loads, after the form has its
    /// table. A change is stored at once; an unticked box removes the date.
    /// </summary>
    class tableNextTextDateControl : UserControl
    {
        /// <summary>
        /// The table form holding the control.
        /// </summary>
        private childUserControl tabela;

        /// <summary>
        /// True while the stored date is put into the controls, which is no change to store.
        /// </summary>
        private bool wczytywanie;

        private FlowLayoutPanel flowLayoutPanel1;
        private KryptonCheckBox checkBoxNextTestDate;
        private DateTimePicker dateTimePickerNextTestDate;

        public tableNextTextDateControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, "tableNextTextDateControl");
                LoadData();
            }
        }

        /// <summary>
        /// Finds the table form among the parents and shows its stored date; a stored text that is
        /// not a date shows as no date and stays stored until the date is changed.
        /// </summary>
        private void LoadData()
        {
            Control rodzic = Parent;
            while (!(rodzic is childUserControl))
            {
                rodzic = rodzic.Parent;
            }
            tabela = (childUserControl)rodzic;
            DateTime data;
            wczytywanie = true;
            checkBoxNextTestDate.Checked = DateTime.TryParse(Program.protokol.ustawienia.GetNextDataTestForTable(tabela.GetTreeID, tabela.GetTableTyp), out data);
            if (checkBoxNextTestDate.Checked)
            {
                dateTimePickerNextTestDate.Value = data;
            }
            dateTimePickerNextTestDate.Enabled = checkBoxNextTestDate.Checked;
            wczytywanie = false;
        }

        /// <summary>
        /// Stores the date shown, as a short date, or removes it when the box is unticked.
        /// </summary>
        private void SaveData()
        {
            if (wczytywanie) return;
            string data = checkBoxNextTestDate.Checked ? dateTimePickerNextTestDate.Value.ToShortDateString() : "";
            Program.protokol.ustawienia.SetNextDataTestForTable(tabela.GetTreeID, tabela.GetTableTyp, data);
        }

        private void checkBoxNextTestDate_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerNextTestDate.Enabled = checkBoxNextTestDate.Checked;
            SaveData();
        }

        private void dateTimePickerNextTestDate_ValueChanged(object sender, EventArgs e)
        {
            SaveData();
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.checkBoxNextTestDate = new KryptonCheckBox();
            this.dateTimePickerNextTestDate = new DateTimePicker();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.checkBoxNextTestDate);
            this.flowLayoutPanel1.Controls.Add(this.dateTimePickerNextTestDate);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // checkBoxNextTestDate
            // 
            this.checkBoxNextTestDate.Anchor = AnchorStyles.Left;
            this.checkBoxNextTestDate.Name = "checkBoxNextTestDate";
            this.checkBoxNextTestDate.TabIndex = 0;
            this.checkBoxNextTestDate.Text = "checkBoxNextTestDate";
            this.checkBoxNextTestDate.CheckedChanged += new EventHandler(this.checkBoxNextTestDate_CheckedChanged);
            // 
            // dateTimePickerNextTestDate
            // 
            this.dateTimePickerNextTestDate.Enabled = false;
            this.dateTimePickerNextTestDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerNextTestDate.Name = "dateTimePickerNextTestDate";
            this.dateTimePickerNextTestDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerNextTestDate.TabIndex = 1;
            this.dateTimePickerNextTestDate.ValueChanged += new EventHandler(this.dateTimePickerNextTestDate_ValueChanged);
            // 
            // tableNextTextDateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Dock = DockStyle.Top;
            this.Name = "tableNextTextDateControl";
            this.Size = new System.Drawing.Size(396, 29);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
