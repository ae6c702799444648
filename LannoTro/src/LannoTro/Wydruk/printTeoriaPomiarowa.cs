/*
 * Prints three kinds of report section from shared static state: measurement-theory pages read
 * from RTF files, a legend that lists the columns of each table, and a title page. Callers first
 * call PrepareTeoriaPomiarowa to clear the lists and cursors, then call AddTeorieDlaTabelu for
 * each table that goes into the report. The page methods are then called once per page until their
 * out flag is true. Between calls, the static indices, the loaded RTF document and the pending
 * column list record where the previous page stopped. Every page method draws through
 * PrintInstruction's shared cursor, print area and page graphics.
 */
using KRookoo.Wydruki;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk
{
    /// <summary>
    /// Holds all of its state in static fields, so only one theory/legend print run can be in
    /// progress at a time.
    /// </summary>
    class printTeoriaPomiarowa
    {
        /// <summary>
        /// Records a table for the legend under its own value, and for the theory section under a
        /// possibly remapped value. Both lists ignore duplicates, so adding TableR03 and then
        /// TableR01 leaves TableR01 once in the theory list and both tables in the legend list.
        /// </summary>
        static internal void AddTeorieDlaTabelu(TableAndElements tabela)
        {
            // The legend keeps the table exactly as passed in, before the remapping below.
            if(!listaTabelLegenda.Contains(tabela))
            {
                listaTabelLegenda.Add(tabela);
            }
            // These tables share the theory text of another table, so the theory list gets the
            // target table instead. For example, both STD15 and STD20 variants lead to TableR07.
            switch(tabela)
            {
                case TableAndElements.TableR03:
                    tabela = TableAndElements.TableR01;
                    break;
                case TableAndElements.TableR04A_STD20:
                    tabela = TableAndElements.TableR07;
                    break;
                case TableAndElements.TableR04A_STD15:
                    tabela = TableAndElements.TableR07;
                    break;
            }
            // A table is queued for theory only if the resources actually contain a theory
            // document for it, so HasAnyTeoriaToPrint can be false even after tables were added.
            if (!listaTabelTeoria.Contains(tabela))
            {
                if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(tabela))
                    listaTabelTeoria.Add(tabela);
            }
        }
        /// <summary>
        /// Tables whose theory RTF is printed, in the order they were first added.
        /// </summary>
        static List<TableAndElements> listaTabelTeoria = new List<TableAndElements>();
        /// <summary>
        /// Index into listaTabelTeoria of the document being printed or to be loaded next.
        /// </summary>
        static int currentListaTeoriiIndex = 0;

        /// <summary>
        /// Must run before a new print run, because every cursor and list here is static and would
        /// otherwise carry over from the previous run.
        /// </summary>
        static internal void PrepareTeoriaPomiarowa()
        {
            currentLegendaIndex = 0;
            currentListaTeoriiIndex = 0;
            mainHeaderLegendPrint = false;
            listaTabelTeoria.Clear();
            listaTabelLegenda.Clear();
        }

        /// <summary>
        /// Character offset in the loaded RTF where the next page continues. It is 0 for a freshly
        /// loaded document.
        /// </summary>
        static int lastChar = 0;
        /// <summary>
        /// The theory document currently being printed. It is null between documents, which tells
        /// the page method to load the next one.
        /// </summary>
        static KRookoo.Wydruki.RichTextImager rtf = null;
        /// <summary>
        /// Path of the extracted RTF file. The file is deleted once its document has been fully
        /// printed.
        /// </summary>
        static string rtfFilrPath = null;
        static internal bool HasAnyTeoriaToPrint()
        {

            return listaTabelTeoria.Count > 0;
        }
        /// <summary>
        /// Prints one page of theory text. The out flag is false while more pages are needed,
        /// either because the current document continues or because another document is queued. It
        /// is true when the whole list is done or a file is missing.
        /// </summary>
        internal static void PrintPageteoriaPomiarowa(out bool end)
        {
            Wydruki.SP2ParametryDrukuClass.PrintHeader();
            // Nothing left in the list, so the section ends after the header has been printed.
            if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
            {
                end = true;
                return;
            }
            // A null rtf means no document is loaded, so the current table's theory is extracted
            // to a file and loaded from the beginning.
            if (rtf == null)
            {
                rtfFilrPath = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex], null);

                if (System.IO.File.Exists(rtfFilrPath))
                {
                    rtf = new RichTextImager();
                    lastChar = 0;
                    rtf.LoadFile(rtfFilrPath);
                    rtf.WordWrap = true;
                    rtf.Margin = new Padding(0);
                }
                else
                {
                    // A missing extracted file stops the whole theory section at this point. The
                    // index is not advanced.
                    end = true;
                    return;
                }
            }
            // For example, with a print area at X=50, Width=700, Bottom=1050 and CursorY=120, the
            // text rectangle below is (60, 130, 680, 910).
            if (rtf != null)
            {
                // The text goes below the page header, 10 inside the rest of the printable area on
                // every side.
                System.Drawing.Rectangle r = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X + 10.0f), Convert.ToInt32(PrintInstruction.CursorY + 10.0f), Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20.0f), Convert.ToInt32(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 20.0f));

                // Print draws from lastChar to the end of the text as far as the rectangle allows.
                // It returns the offset of the first character that did not fit, and the next call
                // starts from that offset.
                lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, r, lastChar, rtf.TextLength);
                // Reaching TextLength means this document is finished, although other documents
                // may still follow.
                end = (lastChar >= rtf.TextLength);
            }
            else
                end = true;

            if (end)
            {
                // Runs only on the path where rtf was loaded, so rtfFilrPath refers to this
                // document's extracted file.
                System.IO.File.Delete(rtfFilrPath);
                rtf.Dispose();
                rtf = null;
                // Moving to the next table and clearing rtf makes the next call extract and load
                // that table's document on a fresh page.
                currentListaTeoriiIndex++;
                // With more documents queued, end is reset to false so the caller requests another
                // page instead of ending the section.
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                {
                    end = true;
                    return;
                }
                else
                    end = false;

            }
        }
        /// <summary>
        /// Tables whose column legends are printed, in the order they were first added.
        /// </summary>
        static List<TableAndElements> listaTabelLegenda = new List<TableAndElements>();
        /// <summary>
        /// Index into listaTabelLegenda of the table being printed. It is kept across pages.
        /// </summary>
        static int currentLegendaIndex = 0;
        /// <summary>
        /// Columns of the current legend table. Null means the table's title has not been printed
        /// yet, so a page break between title and columns is never repeated.
        /// </summary>
        static List<ColumnSetup> kolumny = null;
        /// <summary>
        /// First column to print on the next page when a table's column list did not fit on the
        /// previous page.
        /// </summary>
        static int kolumnyIndex = 0;
        static Font fTitle = new Font("Arial", 12, FontStyle.Bold);
        static Font fColumn = new Font("Arial", 10, FontStyle.Regular);

        private static TableAndElements GetCurrentLegendTable()
        {
            return listaTabelLegenda[currentLegendaIndex];
        }

        /// <summary>
        /// Ensures the main legend header appears only on the first legend page.
        /// PrepareTeoriaPomiarowa clears it.
        /// </summary>
        static bool mainHeaderLegendPrint = false;
        /// <summary>
        /// Prints as much of the legend as fits on one page and resumes at the saved table and
        /// column on the next call. The out flag becomes true only after the last table's columns
        /// are printed.
        /// </summary>
        internal static void PrintLegenda(out bool end)
        {
            Wydruki.SP2ParametryDrukuClass.PrintHeader();
            if (!mainHeaderLegendPrint)
            {
                PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                parametry.font = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                parametry.format.Alignment = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                parametry.text = PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
                parametry.color = ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, PrintInstruction.BorderTyp.Normal, ((SP2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0);
                mainHeaderLegendPrint = true;
            }
            // Starts from the saved table, so each page continues where the previous page stopped.
            for (int i = currentLegendaIndex; i < listaTabelLegenda.Count; i++)
            {
                currentLegendaIndex = i;
                // Starting a new table. Its title is measured first so that it is printed only if
                // it fits above the page bottom.
                if (kolumny == null)
                {
                    PrintInstruction.CursorY += 10;
                    PrintInstruction.PrintTextParameter pt = new PrintInstruction.PrintTextParameter();
                    pt.font = fTitle;
                    pt.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(GetCurrentLegendTable());
                    float height = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, pt, PrintInstruction.BorderTyp.Empty, 0, 0);
                    // The title does not fit, so the method returns with kolumny still null. The
                    // next page then starts by printing this table's title.
                    if (PrintInstruction.CursorY + height > PrintInstruction.obszarZadruku.Bottom)
                    {
                        end = false;

                        kolumny = null;
                        currentLegendaIndex = i;

                        return;
                    }

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pt, PrintInstruction.BorderTyp.Empty, 0, 0);
                    PrintInstruction.CursorY += 10;
                    // Loaded only after the title is printed. A non-null value on the next call
                    // skips the title and continues with the columns.
                    kolumny = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(GetCurrentLegendTable());
                }
                PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
                p.font = fColumn;
                // Starts at the saved column index, which is nonzero only when this table's
                // columns broke across a page.
                for (int j = kolumnyIndex; j < kolumny.Count; j++)
                {
                    // Only columns marked both for printing and for the legend appear. Skipped
                    // columns take no space.
                    if (kolumny[j].print == false || kolumny[j].printLegend == false)
                        continue;
                    // Line breaks in the hint become spaces, so each entry is one "header : hint"
                    // paragraph. For example, a header "U" with hint "Voltage\nmeasured" becomes
                    // "U : Voltage measured".
                    p.text = kolumny[j].headerText + " : " + kolumny[j].hint.Replace("\n", " ");
                    float height = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, p, PrintInstruction.BorderTyp.Empty, 0, 0);
                    // The entry would cross the page bottom, so its index is saved and printing
                    // continues with it on the next page.
                    if (PrintInstruction.CursorY + height > PrintInstruction.obszarZadruku.Bottom)
                    {
                        end = false;
                        kolumnyIndex = j;

                        currentLegendaIndex = i;
                        return;
                    }

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Empty, 0, 0);

                }
                // The table is done, so the column cursor and list are reset, and the next table
                // begins with its title.
                kolumnyIndex = 0;
                kolumny = null;
            }
            // Reached only after every table in the list has been printed.
            end = true;
        }
    }

    /// <summary>
    /// Prints the whole title page in a single call from the protocol's main information data and
    /// the language texts.
    /// </summary>
    class PrintTitlePage
    {
        static Font czcionkaSmall = new Font("Times New Roman", 8);
        static Font czcionkaMidle = new Font("Times New Roman", 12);
        static Font czcionkaBig = new Font("Times New Roman", 14);
        /// <summary>
        /// Draws a double frame, then fills it top to bottom by feeding each block's returned
        /// bottom Y into the shared cursor. The out flag is always true.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            PrintInstruction.PrintBorder(PrintInstruction.obszarZadruku, KRookoo.Wydruki.PrintInstruction.BorderTyp.Normal);

            // The inner frame is inset by one ConvertToPixel unit on each side. The offset moves
            // the rectangle by one unit, and subtracting two from each size trims the opposite
            // edge as well.
            RectangleF zadruk = PrintInstruction.obszarZadruku;
            zadruk.Offset(KRookooTools.ConvertToPixelX(1), KRookooTools.ConvertToPixelY(1));
            zadruk.Width -= KRookooTools.ConvertToPixelX(2);
            zadruk.Height -= KRookooTools.ConvertToPixelY(2);
            PrintInstruction.PrintBorder(zadruk, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY = zadruk.Top;
            // Replaces the shared print area with the inner frame, so every following X and width
            // on this page is measured inside it.
            PrintInstruction.obszarZadruku = zadruk;

            // This single StringFormat instance is assigned to every parameter below. Its
            // alignment is changed before each PrintText call and affects whichever block is
            // printed next.
            System.Drawing.StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;

            PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();

            param.text = Program.Lang.ReadString("controlDefinicje", "labelTitle", "labelTitle");
            param.font = new Font(czcionkaBig, FontStyle.Bold);
            format.Alignment = StringAlignment.Center;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;



            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            // The vertical gaps use ConvertToPixelX, the horizontal conversion, even though they
            // are vertical distances.
            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(5);
            param = new PrintInstruction.PrintTextParameter();

            param.text = Registration.GetFullInfo();
            param.font = new Font(czcionkaMidle, FontStyle.Bold); ;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(5);
            format.Alignment = StringAlignment.Near;
            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelRegisterNumber", "labelRegisterNumber") + "  " + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxRegisterNumber, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);

            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();

            param.text = Program.Lang.ReadString("controlDefinicje", "labelDateIssued", "labelDateIssued") + "  " + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxDateIssued, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();
            // Combines the start and end of validity on one line. Any missing value comes out as
            // an empty string, not null.
            param.text = Program.Lang.ReadString("controlDefinicje", "labelValidFrom", "labelValidFrom") + "  " + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxValidFrom, "") + "  " + Program.Lang.ReadString("controlDefinicje", "labelValidTo", "labelValidTo") + "  " + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxValidTo, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            // Legal and postal addresses each take half the print width, side by side.
            float width_pix = PrintInstruction.PercentObszarZadrukuWidth(50);
            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelLegalAdres", "labelLegalAdres") + "\n" + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxLegalAdres, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = width_pix;

            // CursorY is not advanced here, so the postal address starts on the same line at X
            // plus half the width; the cursor then goes below the longer of the two blocks.
            float dolAdresuPrawnego = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);


            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelPostalAdress", "labelPostalAdress") + "\n" + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxPostalAdress, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = width_pix;

            // Takes the lower bottom edge of the two address blocks, so the next block clears
            // whichever address is taller.
            PrintInstruction.CursorY = Math.Max(dolAdresuPrawnego, PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + width_pix, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0));
            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(5);
            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "BossLaboratory", "BossLaboratory");
            param.font = czcionkaBig;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.PercentObszarZadrukuWidth(60);

            // This block starts at 40 percent of the width and spans the remaining 60 percent, so
            // it sits on the right side.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + PrintInstruction.PercentObszarZadrukuWidth(40), PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);

            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(5);
            format.Alignment = StringAlignment.Center;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelProtocolNo", "labelProtocolNo") + "  " + Program.protokol.mainInformationData.NumerProtokoluValue + "  " + Program.Lang.ReadString("controlDefinicje", "labelFrom", "labelFrom");
            param.font = czcionkaBig;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            format.Alignment = StringAlignment.Center;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelTitle2", "labelTitle2");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(5);
            format.Alignment = StringAlignment.Near;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("controlDefinicje", "labelPurposeOfTest", "labelPurposeOfTest") + "  " + Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_comboBoxPurposeOfTest, "");
            param.font = czcionkaMidle;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);
            format.Alignment = StringAlignment.Near;
            PrintInstruction.PrintTextParameter param1;
            PrintInstruction.PrintTextParameter param2;

            param1 = new PrintInstruction.PrintTextParameter();
            param1.text = Program.Lang.ReadString("controlDefinicje", "labelEnterprise", "labelEnterprise");
            param1.font = czcionkaMidle;
            param1.format = format;
            param1.color = Color.Black;
            param1.width_pix = PrintInstruction.obszarZadruku.Width;

            param2 = new PrintInstruction.PrintTextParameter();
            param2.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxEnterprise, "");
            param2.font = czcionkaMidle;
            param2.format = format;
            param2.color = Color.Black;
            param2.width_pix = PrintInstruction.obszarZadruku.Width;

            // Each PrintLabelAndText call prints a label with its value and returns the Y below
            // them. The next pair starts at that Y.
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param1, param2, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, -1);
            param1 = new PrintInstruction.PrintTextParameter();
            param1.text = Program.Lang.ReadString("controlDefinicje", "labelCustomer", "labelCustomer");
            param1.font = czcionkaMidle;
            param1.format = format;
            param1.color = Color.Black;
            param1.width_pix = PrintInstruction.obszarZadruku.Width;

            param2 = new PrintInstruction.PrintTextParameter();
            param2.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxCustomer, "");
            param2.font = czcionkaMidle;
            param2.format = format;
            param2.color = Color.Black;
            param2.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param1, param2, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, -1);
            param1 = new PrintInstruction.PrintTextParameter();
            param1.text = Program.Lang.ReadString("controlDefinicje", "labelNameOfElectrical", "labelNameOfElectrical");
            param1.font = czcionkaMidle;
            param1.format = format;
            param1.color = Color.Black;
            param1.width_pix = PrintInstruction.obszarZadruku.Width;

            param2 = new PrintInstruction.PrintTextParameter();
            param2.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxNameOfElectrical, "");
            param2.font = czcionkaMidle;
            param2.format = format;
            param2.color = Color.Black;
            param2.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param1, param2, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, -1);
            param1 = new PrintInstruction.PrintTextParameter();
            param1.text = Program.Lang.ReadString("controlDefinicje", "labelAddress", "labelAddress");
            param1.font = czcionkaMidle;
            param1.format = format;
            param1.color = Color.Black;
            param1.width_pix = PrintInstruction.obszarZadruku.Width;

            param2 = new PrintInstruction.PrintTextParameter();
            param2.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxAddress, "");
            param2.font = czcionkaMidle;
            param2.format = format;
            param2.color = Color.Black;
            param2.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param1, param2, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, -1);
            PrintInstruction.CursorY += KRookooTools.ConvertToPixelX(10);
            format.Alignment = StringAlignment.Center;

            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_endText, ""); ;
            // A saved end text made only of whitespace counts as empty and is replaced by the
            // language's default text. That default falls back to an empty string.
            if (param.text.Trim().Length == 0)
                param.text = Program.Lang.ReadString("controlDefinicje", "endText", "");
            param.font = czcionkaSmall;
            param.format = format;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, -1, 0);

            // The title page always fits on one page, so it never asks for another page.
            end = true;

        }
    }
}
