using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaDor.KontrolkiGlowne;
using AlvaDor.KontrolkiGlowne.definitinControl;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne;
using LannoTro.KontrolkiGlowne.zalaczniki;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// The attachment panels on a protocol file, driven as the main window drives them: the panel
    /// is filled, closed (which saves it), the protocol saved and opened again.
    /// </summary>
    public partial class ProtocolTests
    {
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        private static void Kliknij(object obiekt, string metoda)
        {
            obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obiekt, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs akcja on the first open dialog of type T, from a timer of the message loop the
        /// dialog itself runs.
        /// </summary>
        private static void NaOknie<T>(Action<T> akcja) where T : Form
        {
            NaOknie(okno => okno is T, okno => akcja((T)okno));
        }

        /// <summary>
        /// Runs akcja on the first open and visible window that jest picks, from a timer of the
        /// message loop the window itself runs.
        /// </summary>
        private static void NaOknie(Func<Form, bool> jest, Action<Form> akcja)
        {
            Timer zegar = new Timer() { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms)
                {
                    if (jest(okno) && okno.Visible)
                    {
                        zegar.Stop();
                        zegar.Dispose();
                        akcja(okno);
                        return;
                    }
                }
            };
            zegar.Start();
        }

        private classProtokol ZapiszIOtworz(classProtokol protokol)
        {
            string plik = protokol.FileName;
            protokol.Save();
            protokol.Close(false);
            Program.protokol = protokol = new classProtokol(plik);
            Assert.True(protokol.Open(false, false, false));
            return protokol;
        }

        [Fact]
        public void Inspection_FilledOnTwoPages_SurvivesSaveAndReopen()
        {
            classProtokol protokol = NowyProtokol("z1.sp2");
            AdditionInspection panel = new AdditionInspection(-1);
            Pole<KryptonTextBox>(panel, "textBox_1_C5_1").Text = "complete";
            Pole<KryptonTextBox>(panel, "textBox_2_C6_1").Text = "meter sealed";
            panel.Zamknij();
            protokol = ZapiszIOtworz(protokol);

            Assert.True(protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Inspection, -1));
            panel = new AdditionInspection(-1);
            Assert.Equal("complete", Pole<KryptonTextBox>(panel, "textBox_1_C5_1").Text);
            Assert.Equal("meter sealed", Pole<KryptonTextBox>(panel, "textBox_2_C6_1").Text);
        }

        [Fact]
        public void BasicData_AnswersAndTableRows_SurviveSaveAndReopen()
        {
            classProtokol protokol = NowyProtokol("z2.sp2");
            AdditionBasicData panel = new AdditionBasicData(-1);
            Pole<List<KryptonTextBox>>(panel, "pola").Find(p => p.Name == "textBox1").Text = "Periodic inspection";
            DataGridView tabelaA = Pole<Dictionary<string, KryptonDataGridView>>(panel, "tabele")["Table_A"];
            using (Form okno = new Form())
            {
                okno.Controls.Add(panel);
                okno.Show();
                // Typed into the grid's new row, then a cell of that row clicked again.
                Wpisz(tabelaA, tabelaA.NewRowIndex, "A_Name", "Supply");
                Wpisz(tabelaA, 0, "A_Value", "TN-C-S");
                tabelaA.CurrentCell = tabelaA.Rows[0].Cells["A_Name"];
                panel.Zamknij();
            }
            protokol = ZapiszIOtworz(protokol);

            panel = new AdditionBasicData(-1);
            Assert.Equal("Periodic inspection", Pole<List<KryptonTextBox>>(panel, "pola").Find(p => p.Name == "textBox1").Text);
            DataTable wiersze = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.BasicData, -1, "Table_A");
            Assert.Single(wiersze.Rows);
            Assert.Equal("Supply", wiersze.Rows[0]["A_Name"]);
            Assert.Equal("TN-C-S", wiersze.Rows[0]["A_Value"]);
            tabelaA = Pole<Dictionary<string, KryptonDataGridView>>(panel, "tabele")["Table_A"];
            Assert.Equal("TN-C-S", tabelaA.Rows[0].Cells["A_Value"].Value);
        }

        [Fact]
        public void Conclusion_WithAPhraseFromTheDictionaryAndOwnSignatureStartedFromTheGlobalOnes_SurvivesSaveAndReopen()
        {
            classProtokol protokol = NowyProtokol("z3.sp2");
            // The persons of the protocol definition are the global signatures.
            controlDefinicje definicja = new controlDefinicje();
            controlSignatures globalne = Pole<controlSignatures>(definicja, "podpisy");
            Kliknij(globalne, "controlSignatures_Load");
            Pole<KryptonComboBox>(globalne, "comboBoxFunctionData3").Text = "Head of laboratory";
            Pole<KryptonTextBox>(globalne, "textBoxName3").Text = "Ewa Lis";
            definicja.Zamknij();
            string fraza = "Fit for use " + Guid.NewGuid().ToString("N");
            ControlZakonczenie panel = (ControlZakonczenie)ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.Zakonczenie, -1);
            NaOknie<frmSlownik>(okno =>
            {
                Pole<KryptonTextBox>(okno, "textBoxNewPhrase").Text = fraza;
                Kliknij(okno, "buttonAdd_Click");
                Kliknij(okno, "buttonSelect_Click");
            });
            Kliknij(panel, "kryptonButton1_Click");

            string nazwisko = "Signer" + Guid.NewGuid().ToString("N").Substring(0, 8);
            byte[] podpis;
            using (System.Drawing.Bitmap obraz = new System.Drawing.Bitmap(120, 40))
            using (MemoryStream strumien = new MemoryStream())
            {
                Random losowe = new Random(7);
                for (int x = 0; x < obraz.Width; x++)
                    obraz.SetPixel(x, 20 + (int)(15 * Math.Sin(x / 8.0)) + losowe.Next(3), System.Drawing.Color.Navy);
                obraz.Save(strumien, System.Drawing.Imaging.ImageFormat.Png);
                podpis = strumien.ToArray();
            }
            Assert.True(Program.bazaDanych.Zasoby.DodajOsobe(nazwisko, "Jan", "", "E/1/2026", "inspector", podpis, DateTime.MinValue, null));
            string poczatkowa = null;
            NaOknie<frmControlSignatures>(okno =>
            {
                poczatkowa = Pole<KryptonTextBox>(Pole<controlSignatures>(okno, "controlSignatures1"), "textBoxName3").Text;
                NaOknie<frmPomiarowcy>(lista =>
                {
                    DataGridView osoby = Pole<DataGridView>(lista, "dataGridView1");
                    foreach (DataGridViewRow wiersz in osoby.Rows)
                        if (wiersz.Cells["OSO_Nazwisko"].Value.ToString() == nazwisko) osoby.CurrentCell = wiersz.Cells["OSO_Nazwisko"];
                    Kliknij(lista, "ribbonButtonSelect_Click");
                });
                Kliknij(Pole<controlSignatures>(okno, "controlSignatures1"), "kryptonButton1_Click");
                Kliknij(okno, "buttonOK_Click");
            });
            frmControlSignatures.ShowFormDialog(-1, ZalcznikiType.Zakonczenie.ToString());
            panel.Zamknij();
            protokol = ZapiszIOtworz(protokol);

            panel = new ControlZakonczenie(-1);
            Assert.Equal(fraza, Pole<KryptonTextBox>(panel, "textBoxValue").Text);
            List<ProtocolClassMainSettings.Signature> podpisy = protokol.mainInformationData.SignaturesGet_Full(-1, ZalcznikiType.Zakonczenie.ToString());
            Assert.Equal("Jan " + nazwisko, podpisy[0].name);
            Assert.Equal("E/1/2026", podpisy[0].poweNumber);
            Assert.NotNull(podpisy[0].powerCertyficat);
            Assert.Equal("Ewa Lis", poczatkowa);
            Assert.Equal("Ewa Lis", podpisy[2].name);
            globalne = Pole<controlSignatures>(new controlDefinicje(), "podpisy");
            Assert.Equal("Head of laboratory", Pole<KryptonComboBox>(globalne, "comboBoxFunctionData3").Text);
            Assert.Equal("Head of laboratory", protokol.mainInformationData.SignaturesGet_Full(-1, "Global")[2].function);
        }

        [Fact]
        public void TestPlan_TwoRowsAddedOneDeleted_SurvivesSaveAndReopen()
        {
            classProtokol protokol = NowyProtokol("z4.sp2");
            TablePlan panel = (TablePlan)ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.TablePlan, -1);
            Kliknij(panel, "buttonAdd_Click");
            Kliknij(panel, "buttonAdd_Click");
            DataGridView siatka = Pole<DataGridView>(panel, "dataGridView");
            DataGridViewCellValueEventArgs wpis = new DataGridViewCellValueEventArgs(siatka.Columns["TAB_Name"].Index, 1) { Value = "Insulation" };
            panel.GetType().GetMethod("dataGridView_CellValuePushed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { siatka, wpis });
            siatka.CurrentCell = siatka.Rows[0].Cells["TAB_Name"];
            Kliknij(panel, "buttonDelete_Click");
            panel.Zamknij();
            protokol = ZapiszIOtworz(protokol);

            Assert.True(protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.TablePlan, -1));
            ProtocolTablePlan plan = new ProtocolTablePlan(-1);
            Assert.Equal(1, plan.RowCount);
            Assert.Equal("Insulation", plan.ValueNeed(0, "TAB_Name"));
        }

        [Fact]
        public void MetersUsed_TwoFromTheCatalogue_SurviveSaveAndReopen_AndTheAttachmentIsRemoved()
        {
            classProtokol protokol = NowyProtokol("z5.sp2");
            string numer = Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(Program.bazaDanych.Zasoby.DodajMiernik("Insulation tester " + numer, "insulation", "A" + numer, "10 kV", "3%", new DateTime(2026, 3, 1), new DateTime(2027, 3, 1), "C/1", "Lab", null));
            Assert.True(Program.bazaDanych.Zasoby.DodajMiernik("Installation tester " + numer, "multifunction", "B" + numer, "1000 V", "1%", DateTime.MinValue, DateTime.MinValue, "", "", null));
            ControlZalacznik panel = ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.Mierniki, -1);
            NaOknie<frmMierniki>(okno =>
            {
                DataGridView mierniki = Pole<DataGridView>(okno, "dataGridView1");
                List<DataGridViewRow> moje = new List<DataGridViewRow>();
                foreach (DataGridViewRow wiersz in mierniki.Rows)
                    if (wiersz.Cells["MIE_Name"].Value.ToString().EndsWith(numer)) moje.Add(wiersz);
                mierniki.CurrentCell = moje[0].Cells["MIE_Name"];
                mierniki.ClearSelection();
                foreach (DataGridViewRow wiersz in moje) wiersz.Selected = true;
                Kliknij(okno, "ribbonButtonSelect_Click");
            });
            Kliknij(panel, "buttonAdd_Click");
            panel.Zamknij();
            protokol = ZapiszIOtworz(protokol);

            ProtocolTableMierniki lista = new ProtocolTableMierniki(-1);
            Assert.Equal(2, lista.RowCount);
            Assert.Contains("A" + numer, new[] { lista.ValueNeed(0, "TAB_SN"), lista.ValueNeed(1, "TAB_SN") });
            Assert.True(protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Mierniki, -1));

            Assert.True(protokol.ObiectTree.RemoveAttachment(ZalcznikiType.Mierniki));
            protokol = ZapiszIOtworz(protokol);
            Assert.False(protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Mierniki, -1));
            Assert.Contains(ZalcznikiType.Mierniki, protokol.ObiectTree.GetAttachmentsToAdd());
        }
    }
}
