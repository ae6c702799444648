/*
 * Holds the single general condition TAB_Ra for table R03. PrepareLabelParameter must run first,
 * because it puts the column's ColumnSetup into labelRa.Tag. GetValue, GetValueAsString and
 * SetValue then read the unit, prefix and rounding from that Tag. The OK button starts disabled
 * and is enabled by a key press or a loaded row. A click validates the text and then calls
 * UpdateValueInProtocol.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.badania.tabele {
    public partial class tableR03WarunkiOgolne : warunkiOgolne {
        public tableR03WarunkiOgolne() {
            InitializeComponent();
            // Language loading and button setup are skipped in the designer, and OK stays disabled
            // until there is something to save.
            if (designTime == false) {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                acceptButton = buttonOk;
                if (acceptButton != null) {
                    acceptButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Changes nothing when the column set has no TAB_Ra entry.
        /// </summary>
        internal override void PrepareLabelParameter(System.Collections.Generic.Dictionary<string, DastawcyDanych.Protocol.ColumnSetup> kolekcjaKolumns) {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra")) {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = (Program.interfaceLang.ReadString(this.GetType().Name, labelRa.Name, labelRa.Name)).Replace("%1%",
                        kolekcjaKolumns["TAB_Ra"].getUnit);
                // The stored Ra constant, or 0.5 if none is saved, has no prefix and is converted
                // to the column's prefix for display.
                decimal ra = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR03,
                    DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Ra, 0.5m);
                textBoxRa.Text =
                    KrookooUnit.ConvertFromTo(ra, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).prefix).ToString();
            }
        }

        internal override Dictionary<string, object> GetValue() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            decimal dekoratorPELow;
            // Appending the column unit makes the typed number count in the displayed prefix, and
            // it is then converted back to the default unit.
            KrookooUnit.ParseToDefaultUnit((textBoxRa.Text + ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).getUnit), out dekoratorPELow);
            result.Add("TAB_Ra", dekoratorPELow);
            return result;
        }

        internal override string GetValueAsString() {

            string result = "";
            // Gives text such as "<column text> = 0.5 <unit>, ", ending in a comma and a space.
            result = result + ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).getUnit + ", ";
            return result;
        }

        internal override void SetValue(DataGridViewRow wiersz) {
            try {
                // The cell must hold a boxed decimal. Otherwise the cast throws, and the catch
                // leaves the text and the button unchanged.
                textBoxRa.Text =
                    KrookooUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).prefix, ((DastawcyDanych.Protocol.ColumnSetup)labelRa.Tag).round);
                if (acceptButton != null) {
                    acceptButton.Enabled = true;
                }
            }
            catch (Exception) {

            }
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz) {
            return new Dictionary<string, object> {{
                    "TAB_Ra",
                    wiersz.Cells["TAB_Ra"].Value
                }};
        }

        /// <summary>
        /// Any key press enables OK, even one that leaves the text as it was.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e) {
            if (acceptButton != null) {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            // If CzyLiczba rejects the text, nothing is written.
            if (!CzyLiczba(textBoxRa, labelRa)) return;
            UpdateValueInProtocol();
        }

        /// <summary>
        /// The names here must match the key that GetValue returns.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy() {
            return new List<string> {
                "TAB_Ra"
            };
        }

    }
}
