/*
 * Drives printing of a whole protocol as a sequence of named elements held in
 * SP2ParametryDrukuClass.elementydoDruku and walked by parametry.currentElementIndex. OnBeginPrint
 * resets the static state kept by the section printers, so a new run or preview starts every
 * section from its beginning. For each page, PrintCurrentElement draws the footer and dispatches
 * the current element name to its printer. It advances the index only when that printer reports
 * the element finished, so a long element spans several pages. PrintCurrentElementPageSize picks
 * the orientation for the element about to print, and Dispose clears the shared collections when
 * the document is released.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using KRookoo.Wydruki;
using LannoTro.Wydruk;

using static LannoTro.Wydruk.PrintSpisTresci;
using AlvaDor.Wydruk.ZalacznikiGlowne;

using SP2ParametryDrukuClass = LannoTro.Wydruki.SP2ParametryDrukuClass;
using WzorceTabel = LannoTro.Wydruk.WzorceTabel;

namespace LannoTro.Wydruki
{
    /// <summary>
    /// Drukowanie ogólne protokołu
    /// </summary>
    class protokolSP2PrintDocument : KRookooPrintDocument
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Ogólny obiekt drukujący protokół
        /// </summary>
        /// <param name="_parametry">Czcionki, ustawienia strony, rodzaj strony (zawiera wszystko co potrzebne do druku)</param>
        internal protokolSP2PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }
        #endregion

        #region OVERRIDES

        /// <summary>
        /// Runs before the first page. The section printers keep their state in static members, so
        /// each one is reset here to avoid carrying positions or counters over from an earlier run
        /// or preview.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            // przygotowanie do drukowania (wyliczenie dla tabel)
            PrintProtocolTable.Reset();

            // przygotowanie z normami
            printZalacznikiZNormy.Reset();

            printTeoriaPomiarowa.PrepareTeoriaPomiarowa();

            // Reset klasy informacjami
            PrintInformationExtend.ResetPrintInformationExtend();

            // resetowanie statystyk
            WzorceTabel.wszystkieUwagi.Reset();
            WzorceTabel.PrintStatistic.Reset();
            WzorceTabel.PrintNextTestData.Reset();

            // przygotowanie głównych załączników
            PrintSpisTresci.Reset();
            // The table of contents is reset along with the main attachments; during this run its
            // tree gets page numbers filled in again by FindAndSetPageNumber as each element
            // starts.
            SP2ParametryDrukuClass.Reset();
            printAdditionInspection.Reset();
            printAdditionalTableMeter.Reset();
            printUserSignaturesImage.Reset();
            printAdditionalTablePlan.Reset();
            printAdditionBasicData.Reset();
        }

        /// <summary>
        /// Prints one page: the footer first, then as much of the current element as fits. The loop
        /// exists so that a skipped element can fall through to the next one within the same page.
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            // |x/y oraz info o kopi
            string CenterText = PageCount.ToString();

            // A preview shows only the page number, while a real print adds the total; for
            // example, page 3 of 10 gives "3/10".
            if (!isPreview)
            {
                CenterText += "/" + lastPage.ToString();
            }

            if (!string.IsNullOrEmpty((parametry as SP2ParametryDrukuClass).CopyOryginalText))
            {
                // With CopyOryginalText set to "A", page 3 of 10 becomes "(A)        3/10". A null
                // or empty text leaves the number unchanged.
                CenterText = "(" + (parametry as SP2ParametryDrukuClass).CopyOryginalText + ")        " + CenterText;
            }

            PrintInstruction.PrintFoot(isPreview, CenterText);

            // drukowanie elementu 
            bool end = false;

            // Every branch leaves by break except the theory skip. After the loop, end decides the
            // index: true moves to the next element, while false keeps the same element so it
            // continues on the next page.
            while (true)
            {
                end = false;

                // wszystkie możliwe wzory strony, poprzez pobieranie kolejnych pozycji reszta zależna od konstrukcji w Word a teraz wydruku tabelaryczym
                string currrent_element = (parametry as SP2ParametryDrukuClass).elementydoDruku[parametry.currentElementIndex];

                // Element names are compared as strings with the staleElementy member names, so an
                // entry in elementydoDruku must match a member name exactly to reach its printer.
                if (currrent_element == SP2ParametryDrukuClass.staleElementy.stronaTytulowa.ToString())
                {
                    // Unlike the other elements, the title page and the table of contents do not
                    // record their page in the table of contents tree.
                    PrintTitlePage.PrintPage(out end);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.additionInspection.ToString())
                {
                    // previusIndexElement differs from the current index only on the first page of
                    // a new element. As a result, the table of contents records the page where the
                    // element starts and not its continuation pages.
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.additionInspection.ToString(), PageCount);
                    }

                    // StartNewAdditionInspection is called on every page of this element, each
                    // time before Print.
                    printAdditionInspection.StartNewAdditionInspection(-1);
                    end = printAdditionInspection.Print();
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.tableMierniki.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.tableMierniki.ToString(), PageCount);
                    }

                    // The meter table receives the calibration certificates taken from the
                    // additional information in the print parameters.
                    end = printAdditionalTableMeter.Print(-1, (parametry as SP2ParametryDrukuClass).informacjeDodatkowe.swiadectwaWzorcowania);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.uprawnieniaPomiarowcow.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.uprawnieniaPomiarowcow.ToString(), PageCount);
                    }

                    end = printUserSignaturesImage.Print(-1);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.tablePlan.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.tablePlan.ToString(), PageCount);
                    }

                    end = printAdditionalTablePlan.Print(-1); ;
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.basicData.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.basicData.ToString(), PageCount);
                    }

                    end = printAdditionBasicData.Print(-1);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.ending.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.ending.ToString(), PageCount);
                    }

                    end = printAdditionZakonczenie.Print(-1);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.spisTresci.ToString())
                {
                    PrintSpisTresci.PrintPage(out end);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString(), PageCount);
                    }

                    PrintProtocolTable.PrintPage(out end);
                    break;
                }


                if (currrent_element == SP2ParametryDrukuClass.staleElementy.zalacznikiOgolne.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.zalacznikiOgolne.ToString(), PageCount);
                        // The gallery is reset only when this element starts, so its progress
                        // carries over across the element's continuation pages.
                        PrintGallery.Reset();
                    }

                    PrintGallery.PrintPageForMainAttachment(out end);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.teoriaPomiarowa.ToString())
                {
                    // When there is no theory to print, the element uses no page at all: the index
                    // moves on and the loop tries the next element on the same page.
                    if (printTeoriaPomiarowa.HasAnyTeoriaToPrint())
                    {
                        if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        {
                            DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.teoriaPomiarowa.ToString(), PageCount);
                        }

                        printTeoriaPomiarowa.PrintPageteoriaPomiarowa(out end);
                        break;
                    }
                    else
                    {
                        // If theory is the last entry, the loop stops here instead of looking
                        // past the end of elementydoDruku.
                        PrintInstruction.parametry.currentElementIndex++;
                        // Breaking here leaves end false, so the index is not advanced a second
                        // time after the loop.
                        if (PrintInstruction.parametry.currentElementIndex >= parametry.iloscElementowDoDruku) break;
                        continue;
                    }
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.legendaPomiarowa.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.legendaPomiarowa.ToString(), PageCount);
                    }

                    printTeoriaPomiarowa.PrintLegenda(out end);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.wszystkieUwagi.ToString())
                {
                    if(previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.wszystkieUwagi.ToString(), PageCount);
                    }

                    WzorceTabel.wszystkieUwagi.Print(out end);
                    break;
                }

                if (currrent_element == SP2ParametryDrukuClass.staleElementy.statystyki.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.statystyki.ToString(), PageCount);
                    }

                    WzorceTabel.PrintStatistic.Print(out end);
                    break;
                }

                if(currrent_element == SP2ParametryDrukuClass.staleElementy.listSpecificDateNextTest.ToString())
                {
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        DrzewoSpisuTresci.FindAndSetPageNumber(SP2ParametryDrukuClass.staleElementy.listSpecificDateNextTest.ToString(), PageCount);
                    }

                    WzorceTabel.PrintNextTestData.Print(out end);
                    break;
                }


                // jeżeli błąd nie mam takiego elementu na stronie
                end = true;
                // An unknown element name prints nothing on this page and counts as finished, so
                // the following page moves on to the next element.
                break;
            }

            // zapamiętuję indeks bieżącego elementu
            previusIndexElement = PrintInstruction.parametry.currentElementIndex;

            // jeżeli zakończono drukowanie elementu mogę przejść do kolejnego
            if (end == true) { PrintInstruction.parametry.currentElementIndex++; }
        }

        /// <summary>
        /// Called before each page so the orientation follows the element about to print. It reads
        /// the same currentElementIndex that PrintCurrentElement advances.
        /// </summary>
        protected override void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            // ustawienie orientacji strony zależnie od bieżącego elementu
            string currrent_element = (parametry as SP2ParametryDrukuClass).elementydoDruku[parametry.currentElementIndex];

            if (currrent_element == SP2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString())
            {
                // The measurement tables, meter table and signatures ask their own printer for the
                // orientation, while the inspection and plan elements are always landscape.
                e.PageSettings.Landscape = PrintProtocolTable.Landscape;
            }
            else if (currrent_element == SP2ParametryDrukuClass.staleElementy.additionInspection.ToString())
            {
                e.PageSettings.Landscape = true;
            }
            else if (currrent_element == SP2ParametryDrukuClass.staleElementy.tableMierniki.ToString())
            {
                e.PageSettings.Landscape = printAdditionalTableMeter.Landscape;
            }
            else if (currrent_element == SP2ParametryDrukuClass.staleElementy.uprawnieniaPomiarowcow.ToString())
            {
                e.PageSettings.Landscape = printUserSignaturesImage.Landscape;
            }
            else if (currrent_element == SP2ParametryDrukuClass.staleElementy.tablePlan.ToString())
            {
                e.PageSettings.Landscape = true;
            }
            else
            {
                // Every other element is set to portrait before the base class applies its own
                // page settings.
                e.PageSettings.Landscape = false;
                base.PrintCurrentElementPageSize(e);
            }
        }

        /// <summary>
        /// Empties the shared static collections and resets section printers when the document is
        /// released, then lets the base class dispose and forces a garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            WzorceTabel.wszystkieUwagi.Clear();
            WzorceTabel.PrintStatistic.Clear();
            WzorceTabel.PrintNextTestData.Clear();
            PrintSpisTresci.Clear();
            printAdditionInspection.Reset();
            printAdditionalTableMeter.Reset();
            printAdditionInspection.Reset();
            printAdditionBasicData.Reset();
            base.Dispose(disposing);
            GC.Collect();
        }

        #endregion
    }
}
