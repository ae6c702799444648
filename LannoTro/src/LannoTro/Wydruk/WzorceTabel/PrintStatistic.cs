using System.Data;
using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk.WzorceTabel
{
    /// <summary>
    /// Prints the statistics of the protocol (element statystyki): for each table kind that counts
    /// them (R07 and R08, FillStatisticProtocol) its title, then one line per count it gives.
    /// </summary>
    static class PrintStatistic
    {
        /// <summary>
        /// Rows of FillStatisticProtocol: title rows (TAB_RowTyp statystyki) and count rows
        /// (TAB_Name, TAB_1).
        /// </summary>
        private static DataTable dane = null;
        /// <summary>
        /// The row the next page starts with.
        /// </summary>
        private static int nastepnyWiersz = 0;
        private static bool tytulWydrukowany = false;

        /// <summary>
        /// Counts the statistics of every table of the protocol that has them; true when there is
        /// at least one row to print.
        /// </summary>
        internal static bool PrepareData()
        {
            Clear();
            dane = LannoTro.KontrolkiGlowne.frmStatystyki.DajStatystyki(false);
            if (dane.Rows.Count == 0)
            {
                Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prints one page: the page header, the title on the first page, then the rows that fit,
        /// the table titles bold and each count right-aligned after its name. end is true after
        /// the last row.
        /// </summary>
        internal static void Print(out bool end)
        {
            if (dane == null)
            {
                end = true;
                return;
            }
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            TableStylSetting styl = parametry.style.getStylTabel(TableAndElements.NoTableTyp);
            SP2ParametryDrukuClass.PrintHeader();

            if (!tytulWydrukowany)
            {
                SP2ParametryDrukuClass.PrintTytul(PrintInstruction.printLang.ReadString("Print", "statistick", "statistick"), parametry.style.Header1);
                PrintInstruction.CursorY += 10;
                tytulWydrukowany = true;
            }

            float szerokoscLiczby = PrintInstruction.PercentObszarZadrukuWidth(20);
            float szerokoscNazwy = PrintInstruction.obszarZadruku.Width - szerokoscLiczby;
            for (; nastepnyWiersz < dane.Rows.Count; nastepnyWiersz++)
            {
                DataRow wiersz = dane.Rows[nastepnyWiersz];
                bool tytulTabeli = wiersz["TAB_RowTyp"].ToString() == ((int)DataRowType.statystyki).ToString();

                PrintInstruction.PrintTextParameter nazwa = new PrintInstruction.PrintTextParameter();
                nazwa.text = wiersz["TAB_Name"].ToString();
                nazwa.font = tytulTabeli ? new Font(styl.CzcionkaTytul, FontStyle.Bold) : styl.CzcionkaPomiarow;
                nazwa.color = tytulTabeli ? styl.KolorTitleText : styl.KolorPomiarowTextOK;
                nazwa.format.Alignment = StringAlignment.Near;
                nazwa.format.LineAlignment = StringAlignment.Center;
                nazwa.width_pix = tytulTabeli ? PrintInstruction.obszarZadruku.Width : szerokoscNazwy;
                float odstep = tytulTabeli && nastepnyWiersz > 0 ? 20 : 0;
                float wysokosc = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, nazwa, PrintInstruction.BorderTyp.Soft);

                // A table title is kept on the page with the first count under it.
                float potrzebne = odstep + wysokosc;
                if (tytulTabeli && nastepnyWiersz + 1 < dane.Rows.Count)
                {
                    potrzebne += wysokosc;
                }
                if (PrintInstruction.CursorY + potrzebne > PrintInstruction.obszarZadruku.Bottom)
                {
                    end = false;
                    return;
                }
                PrintInstruction.CursorY += odstep;

                if (tytulTabeli)
                {
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, nazwa,
                        PrintInstruction.BorderTyp.Soft, styl.KolorTitleTlo, wysokosc, 0);
                }
                else
                {
                    PrintInstruction.PrintTextParameter liczba = new PrintInstruction.PrintTextParameter();
                    liczba.text = wiersz["TAB_1"].ToString();
                    liczba.font = styl.CzcionkaPomiarow;
                    liczba.color = styl.KolorPomiarowTextOK;
                    liczba.format.Alignment = StringAlignment.Far;
                    liczba.format.LineAlignment = StringAlignment.Center;
                    liczba.width_pix = szerokoscLiczby;
                    PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, nazwa, PrintInstruction.BorderTyp.Soft, wysokosc, 0);
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + szerokoscNazwy, PrintInstruction.CursorY, liczba,
                        PrintInstruction.BorderTyp.Soft, wysokosc, 0);
                }
            }
            end = true;
        }

        /// <summary>
        /// The next pass prints from the first row again; the counts stay.
        /// </summary>
        internal static void Reset()
        {
            nastepnyWiersz = 0;
            tytulWydrukowany = false;
        }

        internal static void Clear()
        {
            if (dane != null)
            {
                dane.Dispose();
                dane = null;
            }
            Reset();
        }
    }
}
