/*
 * Form for table R12, which has no general-conditions control. Its upper panel shows a count (1 to
 * 10000) and a closing text. Both are loaded from and saved to the protocol under fixed keys.
 */
using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;

namespace LannoTro
{
    internal partial class tableR12Form : parentTableForm
    {
        public tableR12Form()
        {
            InitializeComponent();
            // This table has no general-conditions control.
            kontrolkaWarunkowOgolnych = null;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
        }

        public tableR12Form(long TREk_1_ID)
            : this()
        {
            protocolTable = new ProtocolTableR12(TREk_1_ID);
            initialiseControl();
            ReloadLang();
            tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
        }

        protected override void LoadPanelGorny()
        {
            base.LoadPanelGorny();
            // The labels take their text from the language keys line1 and labelZakonczenie, with
            // the key name as the fallback.
            labelIloscKorkow.Text = Program.Lang.ReadString(this.Name, "line1", "line1");
            labelZakonczenie.Text = Program.Lang.ReadString(this.Name, "labelZakonczenie", "labelZakonczenie");
            kryptonTextBox1.Text = Program.protokol.TableAndProtocolElements.LoadData(GetTableTyp, this.GetTreeID, "textBoxZakonczenie", Program.Lang.ReadString(this.Name, "line8", "line8"));
            decimal iloscKorkow = 1;
            // If the stored count is missing or is not a number, the control keeps its designer
            // value of 1.
            if (decimal.TryParse(Program.protokol.TableAndProtocolElements.LoadData(GetTableTyp, this.GetTreeID, "numericUpDownIloscKorkow"), out iloscKorkow))
            {
                numericUpDownIloscKorkow.Value = iloscKorkow;
            }
        }

        protected override void SavePanelGorny()
        {
            base.SavePanelGorny();
            // These keys must match the ones read in LoadPanelGorny, or the saved values will not
            // load back.
            Program.protokol.TableAndProtocolElements.SaveData(GetTableTyp, this.GetTreeID, "numericUpDownIloscKorkow", numericUpDownIloscKorkow.Value.ToString());
            Program.protokol.TableAndProtocolElements.SaveData(GetTableTyp, this.GetTreeID, "textBoxZakonczenie", kryptonTextBox1.Text);
        }

    }
}
