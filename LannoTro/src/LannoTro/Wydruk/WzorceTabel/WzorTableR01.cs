/*
 * Prints table R01 on top of the common table layout of the base class, adding three things.
 * First, an introduction block of seven labelled values stored for this object. Second, a closing
 * remark placed ahead of the base signature block. Third, a header row that numbers the printed
 * columns. The extra text uses the introduction style's font family at two points smaller. The
 * signature and header methods each run in a measuring pass that only checks or computes space,
 * and in a drawing pass that prints.
 */
using System;
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using System.Drawing;

namespace LannoTro.Wydruk.WzorceTabel
{
    class WzorTableR01 : WzorTabelBase
    {
        internal WzorTableR01(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.TableR01)
        {
        }

        /// <summary>
        /// After the base introduction, adds seven lines. Each is a localized label from the
        /// tableR01Form section followed by the stored value of textBox1 to textBox7 for this table
        /// and object.
        /// </summary>
        internal override void PrintWstep()
        {
            base.PrintWstep();
            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            label.format.Alignment = System.Drawing.StringAlignment.Near;
            label.format.LineAlignment = System.Drawing.StringAlignment.Near;
            label.color = stylWstepu.fontColor;
            label.text = Program.interfaceLang.ReadString("tableR01Form", "label1", "label1") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox1") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label2", "label2") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox2") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label3", "label3") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox3") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label4", "label4") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox4") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label5", "label5") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox5") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label6", "label6") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox6") + "\n" +
            Program.interfaceLang.ReadString("tableR01Form", "label7", "label7") +
                Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBox7");
            // PrintText returns the Y below the block, and 10 more units separate it from what
            // follows.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
            PrintInstruction.CursorY += 10;            
        
        }

        /// <summary>
        /// In the measuring pass, returns false when the closing remark does not fit above the
        /// bottom of the print area; otherwise it hands the Y below the remark to the base so the
        /// signatures can be checked there. In the drawing pass, prints the remark and passes 0 to
        /// the base, which then draws.
        /// </summary>
        protected override bool PrintSignatures(bool calculate, float StartYTocalculate)
        {
            PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
            label.font = new System.Drawing.Font(stylWstepu.font.FontFamily, stylWstepu.font.Size - 2, System.Drawing.FontStyle.Regular);
            label.format.Alignment = System.Drawing.StringAlignment.Near;
            label.format.LineAlignment = System.Drawing.StringAlignment.Near;
            label.color = stylWstepu.fontColor;
            label.text = Program.interfaceLang.ReadString("tableR01Form", "labelTheEnd", "labelTheEnd") + 
            Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTheEnd");
            float newblocWzadnaczaSize = 0;
            if (calculate)
            {
                // The needed Y is CursorY + 10 + text height + 10. With CursorY 900, height 40 and
                // Bottom 950 this gives 960, so the remark does not fit and false is returned.
                newblocWzadnaczaSize = PrintInstruction.CursorY + 10;
                newblocWzadnaczaSize += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, label) ;
                newblocWzadnaczaSize += 10;
                if ((PrintInstruction.obszarZadruku.Bottom) < newblocWzadnaczaSize)
                    return false;
            }
            else
            {
                PrintInstruction.CursorY += 10;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label);
                PrintInstruction.CursorY += 10;
            }


            return base.PrintSignatures(calculate, newblocWzadnaczaSize);
        }

        /// <summary>
        /// Draws a header row holding 1, 2, 3 and so on, one number per column whose print flag is
        /// set. Hidden columns are skipped and take no number, so flags true, false, true give "1"
        /// and "2" over the first and third columns.
        /// </summary>
        protected override void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            System.Drawing.StringFormat headerFormat = new System.Drawing.StringFormat();
            headerFormat.Alignment = System.Drawing.StringAlignment.Center;
            headerFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            headerFormat.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
            headerFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
            float X_tableStart = PrintInstruction.obszarZadruku.X;

            // In the measuring pass, the height starts at 0 and grows to the tallest number
            // measured within its column width. The drawing pass uses the height it is given, so
            // that value should come from the measuring pass.
            if (!print)            
                wymaganaWysokosc = 0;              
            Int32 iloscKolumnDoPominiecia = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    iloscKolumnDoPominiecia++;
                    if (print)
                    {
                        PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
                        label.font = styleTabeli.CzcionkaNaglowka;
                        label.format = headerFormat;
                        label.text = iloscKolumnDoPominiecia.ToString();
                        label.width_pix = listaKolumn[i].width;
                        label.color = styleTabeli.KolorNaglowkaText;
                        // Each cell gets a border and the header background. X then moves on by
                        // the column width, so the numbers line up with the table columns below.
                        PrintInstruction.PrintLabel(X_tableStart, PrintInstruction.CursorY,
                            label, PrintInstruction.BorderTyp.Normal, wymaganaWysokosc, styleTabeli.KolorNagowkaTlo);                        
                        X_tableStart += listaKolumn[i].width;
                    }
                    else
                    {
                        SizeF sizeText = PrintInstruction.kartka.Graphics.MeasureString(iloscKolumnDoPominiecia.ToString(), styleTabeli.CzcionkaNaglowka, 
                            listaKolumn[i].width, headerFormat);

                        if (wymaganaWysokosc < (sizeText.Height))
                            wymaganaWysokosc = sizeText.Height;
                    }
                }
            }

            // Moves the cursor below the header row, plus half a unit.
            if (print)
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;
        }
    }
}
