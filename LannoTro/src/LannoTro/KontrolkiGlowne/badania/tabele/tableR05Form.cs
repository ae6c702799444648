/*
 * A table form whose upper panel adds a multi-line free-text box and stores its text through
 * Program.protokol.TableAndProtocolElements, keyed by table type, tree ID and the box's control
 * name. The ID constructor creates a ProtocolTableR05 and then calls initialiseControl and
 * ReloadLang.
 */
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
	internal partial class tableR05Form : parentTableForm
	{
		public tableR05Form()
		{
			InitializeComponent();
			kontrolkaWarunkowOgolnych = null;
			filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
		}


		public tableR05Form(long TREk_1_ID): this()
		{
			protocolTable = new ProtocolTableR05(TREk_1_ID);
			initialiseControl();
			ReloadLang();
		}



		protected override void LoadPanelGorny()
		{
			base.LoadPanelGorny();
			this.textBoxTheEnd.Text = Program.protokol.TableAndProtocolElements.LoadData(this.GetTableTyp, (long)base.GetTreeID, this.textBoxTheEnd.Name);
		}

		protected override void SavePanelGorny()
		{
			base.SavePanelGorny();
			// After the base class saves its own fields, this writes under the same type, tree ID
			// and name key that LoadPanelGorny reads.
			Program.protokol.TableAndProtocolElements.SaveData(this.GetTableTyp, GetTreeID, this.textBoxTheEnd.Name, this.textBoxTheEnd.Text);
		}
	}
}
