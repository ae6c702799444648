using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.zalaczniki;
using LannoTro.Wydruk;
using LannoTro.Wydruki;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// Printing a small protocol as the Print button does: the options dialog, its OK, the
    /// preview of the chosen sections and the print queue (a CUPS queue that writes PDF files).
    /// </summary>
    public partial class ProtocolTests
    {
        /// <summary>
        /// A protocol with one tested object holding graded R07 and R08 rows, a test plan row and
        /// a conclusion.
        /// </summary>
        private long ProtokolDoDruku(string plik)
        {
            long obiekt = NowyProtokol(plik).ObiectTree.AddObject(0, "Switchboard A");
            Tabela(TableAndElements.TableR07, obiekt).AddDataRowToEnd(new List<Dictionary<string, object>>
            {
                Wiersz("TAB_Symbol", "F1", "TAB_Name", "Sockets", "TAB_Ocena", "1"),
                Wiersz("TAB_Symbol", "F2", "TAB_Name", "Lighting", "TAB_Ocena", "2"),
            }, "r07");
            Tabela(TableAndElements.TableR08, obiekt).AddDataRowToEnd(Wiersz("TAB_Symbol", "F1", "TAB_RL1PE", "550000000"), "r08");
            Tabela(TableAndElements.TablePlan, -1).AddDataRowToEnd(Wiersz("TAB_Name", "Insulation"), "plan");
            ControlZakonczenie zakonczenie = (ControlZakonczenie)ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.Zakonczenie, -1);
            Pole<KryptonTextBox>(zakonczenie, "textBoxValue").Text = "Fit for use.";
            zakonczenie.Zamknij();
            return obiekt;
        }

        /// <summary>
        /// The rows of the statistics window that the main window's menu item (its handler named
        /// obsluga) opens, each "text=count", a table's title without "=".
        /// </summary>
        private static string[] Statystyki(string obsluga)
        {
            List<string> wiersze = new List<string>();
            NaOknie<LannoTro.KontrolkiGlowne.frmStatystyki>(okno =>
            {
                foreach (DataGridViewRow wiersz in Pole<KryptonDataGridView>(okno, "grid").Rows)
                {
                    wiersze.Add(wiersz.Cells[0].Value + (wiersz.Cells[1].Value.ToString().Length > 0 ? "=" + wiersz.Cells[1].Value : ""));
                }
                okno.Close();
            });
            Kliknij(Program.mainForm, obsluga);
            return wiersze.ToArray();
        }

        /// <summary>
        /// The Statistics menu of the Main tab: the protocol's counts of measurements and grades
        /// per table, and the invoice's counts of measurements.
        /// </summary>
        [Fact]
        public void Statistics_CountTheMeasurementsByPhasesAndGrades_AndForTheInvoiceByPhasesOnly()
        {
            long obiekt = NowyProtokol("stat.sp2").ObiectTree.AddObject(0, "Switchboard A");
            Tabela(TableAndElements.TableR07, obiekt).AddDataRowToEnd(new List<Dictionary<string, object>>
            {
                Wiersz("TAB_Name", "Sockets", "TAB_RL1", "0.5", "TAB_RL2", "0.6", "TAB_RL3", "0.7", "TAB_Ocena", "1"),
                Wiersz("TAB_Name", "Lighting", "TAB_RL1", "0.5", "TAB_Ocena", "2"),
                Wiersz("TAB_Name", "Heater", "TAB_RL2", "0.5", "TAB_Ocena", "2"),
                Wiersz("TAB_Name", "", "TAB_RL1", "0.5", "TAB_Ocena", "1"),
            }, "r07");
            Tabela(TableAndElements.TableR08, obiekt).AddDataRowToEnd(new List<Dictionary<string, object>>
            {
                Wiersz("TAB_Name", "Kitchen", "TAB_RL1PE", "550000000", "TAB_Ocena", "1"),
                Wiersz("TAB_Name", "Motor", "TAB_RL1L2", "550000000", "TAB_Ocena", "1"),
            }, "r08");

            // Only named rows count: in R07 one row with all three phases, two with one phase; in R08
            // one phase-to-PE row and one phase-to-phase row.
            string r07 = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TableAndElements.TableR07);
            string r08 = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TableAndElements.TableR08);
            Assert.Equal(new[] { r07, "Single-phase measurements=2", "Three-phase measurements=1", "Positive results=1", "Negative results=2",
                r08, "Single-phase measurements=1", "Three-phase measurements=1", "Positive results=2" }, Statystyki("statystykiProtocol_Click"));
            Assert.Equal(new[] { r07, "Single-phase measurements=2", "Three-phase measurements=1",
                r08, "Single-phase measurements=1", "Three-phase measurements=1" }, Statystyki("statystykiFaktura_Click"));
        }

        /// <summary>
        /// Opens the options, lets ustaw choose the sections, presses OK and hands the preview to
        /// wPodgladzie.
        /// </summary>
        private static void Drukuj(Action<frmPrintOptions> ustaw, Action<frmPrintPrewiew> wPodgladzie)
        {
            NaOknie<frmPrintOptions>(opcje =>
            {
                ustaw(opcje);
                NaOknie<frmPrintPrewiew>(wPodgladzie);
                Kliknij(opcje, "buttonOK_Click");
                if (opcje.Visible) opcje.DialogResult = DialogResult.Abort;
            });
            frmPrintOptions.ShowPrintDialog();
            // Mono leaves its hidden print status dialog among the open forms; a later test's
            // main window must be the first open form again.
            foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
            {
                if (okno.GetType().Name == "PrintingDialog") okno.Dispose();
            }
        }

        /// <summary>
        /// Ticks or clears every section of the options (they keep the last run's choice).
        /// </summary>
        private static void Zaznacz(frmPrintOptions opcje, bool zaznaczone)
        {
            foreach (string pole in new[] { "checkBoxTitlePage", "checkBoxIndexPage", "checkBoxTests", "checkBoxTablePlan", "checkBoxAdditionInspection", "checkBoxTableMierniki", "checkBoxBasicData", "checkBoxEnding", "checkBoxStatistick", "checkBoxAllWornings", "checkBoxPrintLegend" })
            {
                Pole<KryptonCheckBox>(opcje, pole).Checked = zaznaczone;
            }
        }

        private static int LiczbaStron(frmPrintPrewiew podglad)
        {
            PrintDocument dokument = Pole<protokolSP2PrintDocument>(podglad, "dokument");
            PreviewPrintController kontroler = new PreviewPrintController();
            dokument.PrintController = kontroler;
            dokument.Print();
            return kontroler.GetPreviewPageInfo().Length;
        }

        private static string[] PlikiPdf()
        {
            string katalogPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            return Directory.Exists(katalogPdf) ? Directory.GetFiles(katalogPdf, "*.pdf") : new string[0];
        }

        [Fact]
        public void Print_TheChosenSectionsArePreviewedWithContents_AndPrintingWritesThemToThePdfQueue()
        {
            long obiekt = ProtokolDoDruku("print.sp2");
            List<string> elementy = null;
            int strony = 0, stronaPokoju = 0, stronaZakonczenia = 0;
            string tekstPokoju = null;
            string[] przed = PlikiPdf();
            Drukuj(opcje => Zaznacz(opcje, true), podglad =>
            {
                elementy = Pole<SP2ParametryDrukuClass>(podglad, "parametry").elementydoDruku.ToList();
                strony = LiczbaStron(podglad);
                PrintSpisTresci.classSpisTresciElement pokoj = PrintSpisTresci.DrzewoSpisuTresci.Find("tabelePomiarowe." + obiekt);
                tekstPokoju = pokoj.text;
                stronaPokoju = pokoj.strona;
                stronaZakonczenia = PrintSpisTresci.DrzewoSpisuTresci.Find("ending").strona;
                Kliknij(podglad, "buttonPrint_Click");
            });

            // The running header (and the title page) print the number the definition panel shows.
            string numer = Program.protokol.mainInformationData.NumerProtokoluValue;
            Assert.StartsWith("RAP - ", numer);
            Assert.Equal("Protocol No. " + numer, typeof(SP2ParametryDrukuClass).GetField("naglowekLewy", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            Assert.Equal(new[] { "stronaTytulowa", "additionInspection", "tableMierniki", "tablePlan", "basicData", "tabelePomiarowe", "teoriaPomiarowa", "ending", "spisTresci" },
                elementy.Where(e => e != "legendaPomiarowa" && e != "statystyki" && e != "wszystkieUwagi").ToArray());
            Assert.InRange(strony, 5, 16);
            // The contents name the tested object and the conclusion with the pages they start on.
            Assert.Contains("Switchboard A", tekstPokoju);
            Assert.InRange(stronaPokoju, 2, strony);
            Assert.InRange(stronaZakonczenia, stronaPokoju + 1, strony - 1);

            string pdf = null;
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                pdf = PlikiPdf().Except(przed).FirstOrDefault();
                Thread.Sleep(500);
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { RedirectStandardOutput = true, UseShellExecute = false });
            string opis = info.StandardOutput.ReadToEnd();
            info.WaitForExit();
            Assert.Matches(@"Pages:\s+" + strony + @"\s", opis);

            // The meters' and the plan's column headers are printed from the language file; the
            // legend prints "header : explanation" for the flagged columns of every table.
            foreach (TableAndElements tabela in new[] { TableAndElements.TableMierniki, TableAndElements.TablePlan })
            {
                Assert.DoesNotContain(Program.protokol.TableAndProtocolElements.LoadColumnsOptions(tabela), k => k.print && k.headerText.StartsWith("TAB_"));
            }
            foreach (TableAndElements tabela in new[] { TableAndElements.TableR01, TableAndElements.TableR03, TableAndElements.TableR05, TableAndElements.TableR07, TableAndElements.TableR08, TableAndElements.TableR12 })
            {
                List<string> legenda = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(tabela)
                    .Where(k => k.print && k.printLegend).Select(k => k.headerText + " : " + k.hint).ToList();
                Assert.NotEmpty(legenda);
                Assert.DoesNotContain(legenda, linia => linia.Contains(": TAB_"));
                if (tabela == TableAndElements.TableR07) Assert.Contains("Zs L1 [Ω] : fault loop impedance measured between L1 and PE", legenda);
            }
        }

        /// <summary>
        /// The title page alone, once with a long legal address beside an empty postal one and
        /// once the other way round: what follows starts below the longer one both times.
        /// </summary>
        [Fact]
        public void Print_TitlePage_ContinuesBelowTheLongerOfTheTwoAddresses()
        {
            NowyProtokol("title.sp2");
            string dlugi = "Head office of the Northern Electrical Installation Company, building C, 14 Long Harbour Street, 00-950 Warsaw";
            float[] koniec = new float[2];
            for (int i = 0; i < 2; i++)
            {
                Program.protokol.mainInformationData.Set(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxLegalAdres, i == 0 ? dlugi : "");
                Program.protokol.mainInformationData.Set(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxPostalAdress, i == 0 ? "" : dlugi);
                Drukuj(opcje =>
                {
                    Zaznacz(opcje, false);
                    Pole<KryptonCheckBox>(opcje, "checkBoxTitlePage").Checked = true;
                }, podglad =>
                {
                    LiczbaStron(podglad);
                    koniec[i] = KRookoo.Wydruki.PrintInstruction.CursorY;
                    Kliknij(podglad, "buttonClose_Click");
                });
            }

            Assert.Equal(koniec[1], koniec[0]);
        }

        [Fact]
        public void Print_WithOnlyTheConclusionChosen_PrintsOnePage_AndCancelPrintsNothing()
        {
            ProtokolDoDruku("print1.sp2");
            List<string> elementy = null;
            int strony = 0;
            string[] przed = PlikiPdf();
            Drukuj(opcje =>
            {
                Zaznacz(opcje, false);
                Pole<KryptonCheckBox>(opcje, "checkBoxEnding").Checked = true;
            }, podglad =>
            {
                elementy = Pole<SP2ParametryDrukuClass>(podglad, "parametry").elementydoDruku.ToList();
                strony = LiczbaStron(podglad);
                Kliknij(podglad, "buttonClose_Click");
            });

            Assert.Equal(new[] { "ending" }, elementy.ToArray());
            Assert.Equal(1, strony);
            Thread.Sleep(2000);
            Assert.Empty(PlikiPdf().Except(przed));
        }
    }
}
