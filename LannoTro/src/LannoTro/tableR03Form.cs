using System;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro
{
    internal partial class tableR03Form: parentTableForm
    {
        public tableR03Form()
        {
            InitializeComponent();
            // Both text controls are moved to index 0 so that, with Dock Top, the label ends up
            // above the text box.
            this.PanelGorny.Panel.Controls.SetChildIndex(this.labelTheEnd, 0);
            this.PanelGorny.Panel.Controls.SetChildIndex(this.textBoxTheEnd, 0);
            // This form takes part in the general-conditions logic through the R03 control, and
            // the control is told which form owns it.
            kontrolkaWarunkowOgolnych = this.tableR03WarunkiOgolne;
            this.kontrolkaWarunkowOgolnych.owner = this;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        public tableR03Form(long TREk_1_ID)
            : this()
        {
            protocolTable = new ProtocolTableR03(TREk_1_ID);
            initialiseControl();
            // The closing-text label gets the disabled panel colour, and this happens after
            // initialiseControl.
            this.labelTheEnd.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Disabled);
            ReloadLang();
        }

        protected override void LoadPanelGorny()
        {
            base.LoadPanelGorny();
            this.textBoxTheEnd.Text = Program.protokol.TableAndProtocolElements.LoadData(GetTableTyp, this.GetTreeID, textBoxTheEnd.Name);
            // If the report has no saved closing text, the localized default is used, and '\n' is
            // split into separate lines. The language files give none: the language pass would
            // set a key named as the text box over the stored text when the table opens.
            if (string.IsNullOrEmpty(textBoxTheEnd.Text))
            {
                this.textBoxTheEnd.TextBox.Lines = (Program.Lang.ReadString(this.Name, textBoxTheEnd.Name, "")).Split('\n');
            }
        }

        protected override void SavePanelGorny()
        {
            base.SavePanelGorny();
            Program.protokol.TableAndProtocolElements.SaveData(GetTableTyp, this.GetTreeID, textBoxTheEnd.Name,  textBoxTheEnd.Text);
        }

 

    }
}
