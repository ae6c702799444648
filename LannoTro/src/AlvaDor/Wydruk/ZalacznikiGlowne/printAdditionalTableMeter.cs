/*
 * Prints the meter table attachment across as many pages as needed and then, optionally, one
 * calibration document image per page. Print is called repeatedly. While tableIsDone is false, it
 * continues the base-class table through one printer instance kept in a static field. When the
 * table ends, it collects image blobs from the TAB_CalibrationDocument column. Later calls take
 * images from the front of that list, one per call, and Landscape tells the caller which
 * orientation the next page needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using LannoTro.Wydruk.WzorceTabel;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;
using System.Data;
using KRookoo.Wydruki;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
    /// <summary>
    /// Static fields hold the progress across pages, so only one meter printout can be in progress
    /// at a time.
    /// </summary>
    class printAdditionalTableMeter : WzorTabelBase
    {
        /// <summary>
        /// Non-null only while the table spans pages; it is created on the first call so the title
        /// and introduction print once.
        /// </summary>
        static printAdditionalTableMeter printer = null;
        static Font czcionkaSmall = new Font("Arial", 8, FontStyle.Italic);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        /// <summary>
        /// Set when the table printer reports the last row printed; from then on Print only handles
        /// calibration documents.
        /// </summary>
        static bool tableIsDone = false;

        /// <summary>
        /// Drops the table printer and the queued images so the next Print starts a fresh table
        /// with its title.
        /// </summary>
        internal static void Reset()
        {
            printer = null;
            tableIsDone = false;
            if (calibrationDocument != null)
            {
                calibrationDocument.Clear();
                calibrationDocument = null;
            }
        }

        /// <summary>
        /// Returns false while more pages are needed. It returns true when the table, plus the
        /// images if printCalibrationDocument is set, have all been printed. Example: a two-page
        /// table with two distinct documents takes four calls, returning false, false, false, true.
        /// The call that finishes the table returns false, so the first image starts on a new page.
        /// </summary>
        internal static bool Print(long treeID, bool printCalibrationDocument)
        {
            SP2ParametryDrukuClass.PrintHeader();
            bool ret = false;
            if (!tableIsDone)
            {
                if (printer == null)
                {
                    printer = new printAdditionalTableMeter(treeID);

                    //nagłówek
                    SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
                    PrintInstruction.PrintTextParameter ptp = new PrintInstruction.PrintTextParameter();
                    ptp.font = parametry.style.Header3.font;
                    ptp.format.Alignment = parametry.style.Header3.wyrownanie;
                    ptp.format.LineAlignment = StringAlignment.Center;
                    ptp.color = parametry.style.Header3.fontColor;
                    ptp.text = Program.Lang.ReadString("TableMierniki", "TableMierniki", "TableMierniki");
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptp, PrintInstruction.BorderTyp.Normal, parametry.style.Header3.backgroundColor);
                    PrintInstruction.CursorY += 10;

                    printer.PrintWstep();
                }
                // PrintTable prints as many rows as fit and reports whether the last row has been
                // reached.
                tableIsDone = printer.PrintTable();

                if (tableIsDone && printCalibrationDocument)
                {
                    if (printer.Table.Columns.Contains("TAB_CalibrationDocument"))
                    {
                        DataTable tableSource = printer.Table;
                        for (int r = 0; r < tableSource.Rows.Count; r++)
                        {
                            object obj = tableSource.Rows[r]["TAB_CalibrationDocument"];
                            // Only byte-array cells are considered; DBNull and any other values
                            // are skipped.
                            if (obj is Byte[] && obj is byte[])
                            {
                                byte[] buffor = (byte[])obj;

                                // Blobs of 256 bytes or less are skipped without trying to decode
                                // them.
                                if (buffor.Length > 256)
                                {
                                    //try image
                                    try
                                    {
                                        // Data that is not a readable image makes FromStream
                                        // throw; the empty catch drops that row's document and
                                        // moves on.
                                        Image img = Image.FromStream(new System.IO.MemoryStream(buffor));
                                        string desc = tableSource.Rows[r]["TAB_Name"].ToString() + " " +
                                                      tableSource.Rows[r]["TAB_Typ"].ToString() + " (" +
                                                      tableSource.Rows[r]["TAB_SN"].ToString() + ")";
                                        // Rows are deduplicated by the name, type and
                                        // serial-number caption, so several rows with the same
                                        // caption add only one image.
                                        if (calibrationDocument != null && calibrationDocumentsContains(desc))
                                            continue;
                                        if (calibrationDocument == null)
                                            calibrationDocument = new List<KeyValuePair<string, Image>>();
                                        calibrationDocument.Add(new KeyValuePair<string, Image>(desc, img));
                                    }
                                    catch
                                    {
                                        // ignore
                                    }
                                }
                            }
                        }
                    }
                }

                // The printer is released once the table is finished; tableIsDone now keeps it
                // from being re-created.
                if (tableIsDone)
                {
                    printer = null;
                }

                if (tableIsDone && !printCalibrationDocument)
                    ret = true;

                // The rest of the table goes on the next page.
                if (!tableIsDone)
                    return false;

                // With no usable images the job ends here with true, even when
                // printCalibrationDocument is set. Otherwise execution falls through to return
                // ret, which is false.
                if (calibrationDocument == null || calibrationDocument.Count == 0)
                {
                    calibrationDocument = null;
                    return true;
                }

            }
            else
            {
                // Reached on later calls; each call prints the caption and image at the front of
                // the list and then removes them.
                if (calibrationDocument == null || calibrationDocument.Count == 0)
                {
                    calibrationDocument = null;
                    return true;
                }
                // else --> continue printing
                PrintInstruction.PrintTextParameter ptp = new PrintInstruction.PrintTextParameter();
                ptp.font = czcionkaBig;
                ptp.format.LineAlignment = StringAlignment.Center;
                ptp.text = calibrationDocument[0].Key;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                    ptp, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.CursorY += 10;

                // The image gets the full width and all of the height left below the caption.
                RectangleF obsz = new RectangleF();
                obsz.Y = PrintInstruction.CursorY;
                obsz.X = PrintInstruction.obszarZadruku.X;
                obsz.Width = PrintInstruction.obszarZadruku.Width;
                obsz.Height = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;

                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, calibrationDocument[0].Value, obsz, true);

                // Removing the entry after printing advances the queue. Once the list is empty it
                // is set to null, so Landscape and isAnyMeterCalibrationDocument report no more
                // documents.
                calibrationDocument.RemoveAt(0);
                if (calibrationDocument.Count == 0)
                {
                    calibrationDocument = null;
                    ret = true;
                }
                else
                {
                    ret = false;
                }

            }

            return ret;
        }

        public printAdditionalTableMeter(long treeID)
            : base(treeID, TableAndElements.TableMierniki)
        {
        }

        /// <summary>
        /// True while the table is still being printed. Afterwards it is true only if the next
        /// queued image is wider than tall, and false once the queue is empty.
        /// </summary>
        public static bool Landscape
        {
            get
            {
                if (!tableIsDone) return true;

                if (calibrationDocument != null && calibrationDocument.Count > 0)
                {
                    if (calibrationDocument[0].Value.Width > calibrationDocument[0].Value.Height)
                        return true;
                    return false;
                }
                return false;
            }
        }

        private static List<KeyValuePair<string, Image>> calibrationDocument = null;

        /// <summary>
        /// Linear search comparing captions with ordinal string equality; a null list counts as
        /// containing nothing.
        /// </summary>
        private static bool calibrationDocumentsContains(string key)
        {
            if (calibrationDocument == null)
                return false;

            for (int i = 0; i < calibrationDocument.Count; i++)
            {
                if (calibrationDocument[i].Key == key)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only while images are queued, that is, after the table finished with documents
        /// found and before the last one is printed.
        /// </summary>
        internal static bool isAnyMeterCalibrationDocument()
        {
            if (calibrationDocument != null && calibrationDocument.Count > 0)
                return true;

            return false;
        }

        internal static bool PrintSwiadectwaWzorcowania()
        {
            return true;
        }

    }
}
