using System.Drawing.Printing;

namespace KRookoo.Wydruki
{
    /// <summary>
    /// Base print parameters: page and printer settings and the element being printed.
    /// </summary>
    public class ParametryDrukuClass
    {
        /// <summary>Index of the element being printed.</summary>
        public int currentElementIndex;
        public PageSettings ustawieniaStrony;
        public PrinterSettings ustawieniaDrukarki;

        /// <summary>
        /// How many elements the job prints; the document asks for pages while currentElementIndex
        /// is below it.
        /// </summary>
        public virtual int iloscElementowDoDruku
        {
            get { return 0; }
        }
    }
}
