using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro
{
    /// <summary>
    /// Table R01, continuity of protective and equipotential bonding conductors. Its rows measure
    /// Ra and Rs as R03's do, with the conductor length and Kp beside them, and its conditions
    /// panel gives Ra and Kp. The upper panel holds the seven lines that describe the measurement
    /// (label1..label7 with textBox1..textBox7, printed after the introduction) and the closing
    /// text; each value is stored per table under its text box's name, which the R01 printer reads.
    /// </summary>
    internal partial class tableR01Form : parentTableForm
    {
        public tableR01Form()
        {
            InitializeComponent();
            // Moved to index 0 in this order so that, with Dock Top, the seven lines stand above
            // the closing label and the label above its text box.
            this.PanelGorny.Panel.Controls.SetChildIndex(this.tabelaOpisu, 0);
            this.PanelGorny.Panel.Controls.SetChildIndex(this.labelTheEnd, 0);
            this.PanelGorny.Panel.Controls.SetChildIndex(this.textBoxTheEnd, 0);
            kontrolkaWarunkowOgolnych = this.tableR01WarunkiOgolne;
            this.kontrolkaWarunkowOgolnych.owner = this;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        public tableR01Form(long TREk_1_ID)
            : this()
        {
            protocolTable = new ProtocolTableR01(TREk_1_ID);
            initialiseControl();
            this.labelTheEnd.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Disabled);
            ReloadLang();
        }

        /// <summary>
        /// The text boxes of the upper panel whose values are stored with the table.
        /// </summary>
        private KryptonTextBox[] PolaTabeli
        {
            get { return new[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBoxTheEnd }; }
        }

        protected override void LoadPanelGorny()
        {
            base.LoadPanelGorny();
            foreach (KryptonTextBox pole in PolaTabeli)
            {
                pole.Text = Program.protokol.TableAndProtocolElements.LoadData(GetTableTyp, this.GetTreeID, pole.Name);
            }
        }

        protected override void SavePanelGorny()
        {
            base.SavePanelGorny();
            foreach (KryptonTextBox pole in PolaTabeli)
            {
                Program.protokol.TableAndProtocolElements.SaveData(GetTableTyp, this.GetTreeID, pole.Name, pole.Text);
            }
        }
    }
}
