using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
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
