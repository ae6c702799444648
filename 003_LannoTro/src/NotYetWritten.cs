// Declarations of classes that the first commit uses and does not hold. Each stands here with just
// the members its callers use, every body throwing NotImplementedException, until the issue that
// writes it for real moves it into its own file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace Reader5.SendStructure
{
    class Klient
    {
        internal List<StructureElement> elementy;
        internal Klient(string nazwaWlasna, string mac, string klient, string nrFabryczny, string nrKal, string osoba) { throw new NotImplementedException(); }
    }

    class StructureElement
    {
        internal List<StructureElement> children;
        internal StructureElement(StructureElement parent, string key, string text) { throw new NotImplementedException(); }
        internal int Level { get { throw new NotImplementedException(); } }
        internal string Path { get { throw new NotImplementedException(); } }
        internal string Key { get { throw new NotImplementedException(); } }
    }
}

namespace LannoTro
{
    public partial class MainFormClass
    {
        private void LoadAndSetLangInterface() { throw new NotImplementedException(); }
    }
}

namespace LannoTro.KontrolkiGlowne.importDanych
{
    class frmImportFromPEX : KryptonForm
    {
    }

    class frmImportDataFromPE4 : KryptonForm
    {
        internal static void importDataFromPE4() { throw new NotImplementedException(); }
    }
}

namespace LannoTro.Wydruk
{
    /// <summary>The table of contents: the tree built by frmPrintOptions and printed last.</summary>
    static class PrintSpisTresci
    {
        internal class classSpisTresciElement
        {
            internal string identifer;
            internal string text;
            internal int level;

            internal classSpisTresciElement() { throw new NotImplementedException(); }
            internal void AddNode(classSpisTresciElement node) { throw new NotImplementedException(); }
            internal void FindAndSetPageNumber(string identifer, int page) { throw new NotImplementedException(); }
        }

        internal static classSpisTresciElement DrzewoSpisuTresci;

        internal static void Reset() { throw new NotImplementedException(); }
        internal static void Clear() { throw new NotImplementedException(); }
        internal static void PrintPage(out bool end) { throw new NotImplementedException(); }
    }

    /// <summary>Prints the measurement tables of every room (element tabelePomiarowe).</summary>
    static class PrintProtocolTable
    {
        internal static void Reset() { throw new NotImplementedException(); }
        internal static void PrintPage(out bool end) { throw new NotImplementedException(); }
        internal static bool Landscape { get { throw new NotImplementedException(); } }
    }

    /// <summary>Attachments required by a standard.</summary>
    static class printZalacznikiZNormy
    {
        internal static void Reset() { throw new NotImplementedException(); }
    }

    /// <summary>Extended information printer.</summary>
    static class PrintInformationExtend
    {
        internal static void ResetPrintInformationExtend() { throw new NotImplementedException(); }
    }

    /// <summary>Images of the protocol's general attachments (element zalacznikiOgolne).</summary>
    static class PrintGallery
    {
        internal static void Reset() { throw new NotImplementedException(); }
        internal static void PrintPageForMainAttachment(out bool end) { throw new NotImplementedException(); }
    }
}

namespace LannoTro.Wydruk.WzorceTabel
{
    /// <summary>Prints all remark rows of the selected tables (element wszystkieUwagi).</summary>
    static class wszystkieUwagi
    {
        internal static DataTable tabelaUwag;

        internal static void Print(out bool end) { throw new NotImplementedException(); }
        internal static void Reset() { throw new NotImplementedException(); }
        internal static void Clear() { throw new NotImplementedException(); }
    }

    /// <summary>Statistics of the protocol (element statystyki).</summary>
    static class PrintStatistic
    {
        internal static bool PrepareData() { throw new NotImplementedException(); }
        internal static void Print(out bool end) { throw new NotImplementedException(); }
        internal static void Reset() { throw new NotImplementedException(); }
        internal static void Clear() { throw new NotImplementedException(); }
    }
}

namespace LannoTro.Wydruki
{
    /// <summary>The program's print parameters: element list, rooms, options and styles.</summary>
    class SP2ParametryDrukuClass : KRookoo.Wydruki.ParametryDrukuClass
    {
        internal enum pageDividerType { prywatny, pelnyProtokol, wszystkieRaporty }

        internal enum staleElementy
        {
            stronaTytulowa, spisTresci, additionInspection, tableMierniki, tablePlan, basicData, tabelePomiarowe,
            uprawnieniaPomiarowcow, ending, statystyki, legendaPomiarowa, wszystkieUwagi, listSpecificDateNextTest,
            zalacznikiOgolne, teoriaPomiarowa
        }

        /// <summary>One room to print.</summary>
        internal class Pomieszczenie
        {
            internal LannoTro.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject pomieszczenieInfo;
            internal string path;
            internal bool hasZalacznikiFromZasoby;
            internal List<TableAndElements> badania;
            internal List<object> zalacznikiZNormy;

            internal Pomieszczenie() { throw new NotImplementedException(); }
        }

        /// <summary>Holder of the rooms to print (field protokoly).</summary>
        internal class protokolyClass
        {
            internal List<Pomieszczenie> listaPomieszczen;
        }

        /// <summary>Holder of the additional information (field informacjeDodatkowe).</summary>
        internal class informacjeDodatkoweClass
        {
            internal bool swiadectwaWzorcowania;
        }

        internal int pageDivider;
        internal List<string> elementydoDruku;
        internal protokolyClass protokoly;
        internal informacjeDodatkoweClass informacjeDodatkowe;
        internal string CopyOryginalText;
        internal ColorSchematClass schematKolorow;
        internal ColorSchematClass style;

        internal SP2ParametryDrukuClass() { throw new NotImplementedException(); }

        internal static void PrintHeader() { throw new NotImplementedException(); }
        internal static void Reset() { throw new NotImplementedException(); }
    }

    /// <summary>The colour scheme / print styles (black and white, user style).</summary>
    class ColorSchematClass
    {
        internal KRookoo.Wydruki.Styl Header1;
        internal KRookoo.Wydruki.Styl Header3;
        internal KRookoo.Wydruki.Styl WstepDoTabeli;

        internal ColorSchematClass(bool blackWhite, bool useUserPrintStyle) { throw new NotImplementedException(); }
        internal TableStylSetting getStylTabel(TableAndElements typ) { throw new NotImplementedException(); }
    }

    /// <summary>Print preview of the protocol; prints it from there.</summary>
    class frmPrintPrewiew : Form
    {
        internal frmPrintPrewiew(SP2ParametryDrukuClass parametry, Lang lang, KryptonManager kryptonManager) { throw new NotImplementedException(); }
    }
}

namespace KRookoo.Wydruki
{
    /// <summary>The print engine: page-drawing state and drawing primitives shared by all printers.</summary>
    public class PrintInstruction
    {
        public enum BorderTyp { Empty, Soft, Normal }

        /// <summary>Description of a text block.</summary>
        public class PrintTextParameter
        {
            public Font font;
            public StringFormat format;
            public Color color;
            public string text;
            public float width_pix;
            public float angle;

            public PrintTextParameter() { throw new NotImplementedException(); }
        }

        public static ParametryDrukuClass parametry;
        public static float CursorY;
        public static RectangleF obszarZadruku;
        public static PrintPageEventArgs kartka;
        public static Lang printLang;

        public static float PrintText(float x, float y, PrintTextParameter p) { throw new NotImplementedException(); }
        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border) { throw new NotImplementedException(); }
        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color backgroundColor) { throw new NotImplementedException(); }
        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, float height, float margin) { throw new NotImplementedException(); }
        public static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color backgroundColor, float height, float margin) { throw new NotImplementedException(); }

        public static float PrintTextHeight(float x, PrintTextParameter p) { throw new NotImplementedException(); }
        public static float PrintTextHeight(float x, PrintTextParameter p, BorderTyp border) { throw new NotImplementedException(); }
        public static float PrintTextHeight(float x, PrintTextParameter p, BorderTyp border, float height, float margin) { throw new NotImplementedException(); }

        public static float PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border) { throw new NotImplementedException(); }
        public static void PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border, float height, Color backgroundColor) { throw new NotImplementedException(); }

        public static float PrintLabelAndText(float x, float y, PrintTextParameter label, PrintTextParameter text, float width, BorderTyp border, float height) { throw new NotImplementedException(); }
        public static void PrintTextInBox(float x, float y, PrintTextParameter p, BorderTyp border, float height) { throw new NotImplementedException(); }

        public static void PrintLineW(float x, float y, float width, BorderTyp border) { throw new NotImplementedException(); }
        public static void PrintLineH(float x, float y, float height, BorderTyp border) { throw new NotImplementedException(); }
        public static void PrintBorder(RectangleF area, BorderTyp border) { throw new NotImplementedException(); }

        public static SizeF TextSize(string text, Font font, SizeF layoutArea, StringFormat format) { throw new NotImplementedException(); }

        public static float PrintGridText(List<int> percentWidths, PrintTextParameter[][] cells, BorderTyp border, float x, float y, float width) { throw new NotImplementedException(); }
        public static float PrintGridText_CalculateHeight(List<int> percentWidths, PrintTextParameter[][] cells, BorderTyp border, float x, float y, float width) { throw new NotImplementedException(); }

        public static float PrintCheckBox(float x, float y, PrintTextParameter p, bool isChecked) { throw new NotImplementedException(); }
        public static void PrintProporionalImage(Graphics g, Image image, RectangleF area, bool center) { throw new NotImplementedException(); }
        public static void PrintFoot(bool isPreview, string centerText) { throw new NotImplementedException(); }
        public static float PercentObszarZadrukuWidth(float percent) { throw new NotImplementedException(); }
    }

    /// <summary>Base print parameters: page and printer settings and the current element.</summary>
    public class ParametryDrukuClass
    {
        public int currentElementIndex;
        public PageSettings ustawieniaStrony;
        public PrinterSettings ustawieniaDrukarki;
    }

    /// <summary>A PrintDocument that prints a list of elements page by page.</summary>
    public abstract class KRookooPrintDocument : PrintDocument
    {
        protected ParametryDrukuClass parametry;
        protected int PageCount;
        protected int lastPage;
        protected bool isPreview;
        protected int previusIndexElement;

        protected KRookooPrintDocument(ParametryDrukuClass parametry) { throw new NotImplementedException(); }

        protected abstract void PrintCurrentElement(PrintPageEventArgs e);
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e) { throw new NotImplementedException(); }
    }

    /// <summary>A text style: font, colours, alignment.</summary>
    public class Styl
    {
        public Font font;
        public Color fontColor;
        public Color backgroundColor;
        public StringAlignment wyrownanie;
    }

    /// <summary>A RichTextBox that renders its content into a print Graphics.</summary>
    public class RichTextImager : RichTextBox
    {
        public RichTextImager() { throw new NotImplementedException(); }
        public int Print(bool measureOnly, Graphics g, Rectangle area, int charFrom, int charTo) { throw new NotImplementedException(); }
    }
}

namespace BraroRa.Wydruki
{
    /// <summary>The print engine under its older name: one class serves both names.</summary>
    public class PrintInstruction : KRookoo.Wydruki.PrintInstruction
    {
    }
}
