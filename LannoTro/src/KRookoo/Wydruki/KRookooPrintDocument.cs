using System.Drawing;
using System.Drawing.Printing;

namespace KRookoo.Wydruki
{
    /// <summary>
    /// A PrintDocument that prints a list of elements page by page. It keeps the engine's page
    /// state (PrintInstruction) up to date, numbers the pages and asks for the next page while the
    /// current element index is inside the list; the subclass prints one page of the current
    /// element and moves the index on.
    /// </summary>
    public abstract class KRookooPrintDocument : PrintDocument
    {
        protected ParametryDrukuClass parametry;
        /// <summary>The number of the page being printed in this pass, from 1.</summary>
        protected int PageCount;
        /// <summary>The number of pages of the last completed pass.</summary>
        protected int lastPage;
        /// <summary>True while the pages are drawn for a preview.</summary>
        protected bool isPreview;
        /// <summary>The element index of the previous page; -1 before the first page.</summary>
        protected int previusIndexElement;

        protected KRookooPrintDocument(ParametryDrukuClass parametry)
        {
            this.parametry = parametry;
            PrintInstruction.parametry = parametry;
        }

        /// <summary>
        /// Starts a pass at the first element and page.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            PrintInstruction.parametry = parametry;
            parametry.currentElementIndex = 0;
            PageCount = 0;
            previusIndexElement = -1;
            isPreview = PrintController.IsPreview;
        }

        /// <summary>
        /// Lets the current element choose the settings of the coming page.
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            if (parametry.currentElementIndex < parametry.iloscElementowDoDruku)
            {
                PrintCurrentElementPageSize(e);
            }
        }

        /// <summary>
        /// Numbers the page, prints one page of the current element and asks for another page while
        /// elements are left. At the end of the pass the page count is kept as lastPage.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            PageCount++;

            DrukujStroneJakoObraz(e);

            e.HasMorePages = parametry.currentElementIndex < parametry.iloscElementowDoDruku;
            if (!e.HasMorePages)
            {
                lastPage = PageCount;
            }
        }

        /// <summary>
        /// Sets the page state (page, printable area = margin bounds, cursor at its top) and prints
        /// one page of the current element on it.
        /// </summary>
        private void DrukujStrone(PrintPageEventArgs e)
        {
            PrintInstruction.kartka = e;
            PrintInstruction.obszarZadruku = e.MarginBounds;
            PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Top;

            if (parametry.currentElementIndex < parametry.iloscElementowDoDruku)
            {
                PrintCurrentElement(e);
            }
        }

        /// <summary>
        /// Bitmap pixels per page unit (1/100 inch) of a printed page: 200 dpi.
        /// </summary>
        private const int skalaObrazu = 2;

        /// <summary>
        /// Prints the page through a bitmap. Under Mono a printer's Graphics places and measures
        /// text in other units than lines, and both the printer and the preview keep every sheet
        /// in the document's orientation. So the page is laid out on a bitmap in the orientation
        /// the element asked for, where every unit is 1/100 inch, and the bitmap fills the sheet,
        /// turned when the sheet's orientation differs.
        /// </summary>
        private void DrukujStroneJakoObraz(PrintPageEventArgs e)
        {
            PageSettings ustawienia = e.PageSettings;
            Size rozmiar = ustawienia.Landscape
                ? new Size(ustawienia.PaperSize.Height, ustawienia.PaperSize.Width)
                : new Size(ustawienia.PaperSize.Width, ustawienia.PaperSize.Height);
            Rectangle marginesy = new Rectangle(ustawienia.Margins.Left, ustawienia.Margins.Top,
                rozmiar.Width - ustawienia.Margins.Left - ustawienia.Margins.Right,
                rozmiar.Height - ustawienia.Margins.Top - ustawienia.Margins.Bottom);

            using (Bitmap obraz = new Bitmap(rozmiar.Width * skalaObrazu, rozmiar.Height * skalaObrazu))
            {
                obraz.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(obraz))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(skalaObrazu, skalaObrazu);
                    DrukujStrone(new PrintPageEventArgs(g, marginesy, new Rectangle(Point.Empty, rozmiar), ustawienia));
                }

                if ((rozmiar.Width > rozmiar.Height) != (e.PageBounds.Width > e.PageBounds.Height))
                {
                    obraz.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                e.Graphics.DrawImage(obraz, e.PageBounds);
            }
        }

        /// <summary>
        /// Prints one page of the current element and moves currentElementIndex on when the element
        /// is finished.
        /// </summary>
        protected abstract void PrintCurrentElement(PrintPageEventArgs e);

        /// <summary>
        /// Gives the page the paper and margins of the job's page settings.
        /// </summary>
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            e.PageSettings.PaperSize = parametry.ustawieniaStrony.PaperSize;
            e.PageSettings.Margins = parametry.ustawieniaStrony.Margins;
        }
    }
}
