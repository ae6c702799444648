using System.Collections.Generic;
using System.Data;
using System.Drawing;

using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Wydruki;

namespace LannoTro.Wydruk.WzorceTabel
{
    /// <summary>
    /// Prints every remark of the chosen tables (element wszystkieUwagi): the rows of tabelaUwag
    /// (TAB_TableTyp, TAB_TreID, TAB_Symbol, TAB_Name, TAB_Uwagi) as symbol, name and remark,
    /// under a heading "table: room" for each table and room.
    /// </summary>
    static class wszystkieUwagi
    {
        /// <summary>
        /// Filled by frmPrintOptions.DodajWszystkieUwagi from GetUwagiFromTestRow; null when the
        /// element is not printed.
        /// </summary>
        internal static DataTable tabelaUwag;

        /// <summary>
        /// The row the next page starts with.
        /// </summary>
        private static int nastepnyWiersz = 0;
        private static bool tytulWydrukowany = false;

        private static readonly List<int> szerokosciKolumn = new List<int>() { 15, 30, 55 };

        /// <summary>
        /// Prints one page: the page header, the title on the first page, the column names, then
        /// the rows that fit. end is true after the last row.
        /// </summary>
        internal static void Print(out bool end)
        {
            if (tabelaUwag == null)
            {
                end = true;
                return;
            }
            SP2ParametryDrukuClass parametry = (SP2ParametryDrukuClass)PrintInstruction.parametry;
            TableStylSetting styl = parametry.style.getStylTabel(TableAndElements.NoTableTyp);
            SP2ParametryDrukuClass.PrintHeader();

            if (!tytulWydrukowany)
            {
                SP2ParametryDrukuClass.PrintTytul(PrintInstruction.printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi"), parametry.style.Header1);
                PrintInstruction.CursorY += 10;
                tytulWydrukowany = true;
            }

            PrintInstruction.PrintTextParameter[][] naglowek = Wiersz(styl.CzcionkaNaglowka, styl.KolorNaglowkaText,
                PrintInstruction.printLang.ReadString("Print", "uwagiSymbol", "uwagiSymbol"),
                PrintInstruction.printLang.ReadString("Print", "uwagiNazwa", "uwagiNazwa"),
                PrintInstruction.printLang.ReadString("Print", "uwagiUwagi", "uwagiUwagi"));
            PrintInstruction.CursorY = PrintInstruction.PrintGridText(szerokosciKolumn, naglowek, PrintInstruction.BorderTyp.Normal,
                PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

            bool pierwszyNaStronie = true;
            for (; nastepnyWiersz < tabelaUwag.Rows.Count; nastepnyWiersz++)
            {
                DataRow wiersz = tabelaUwag.Rows[nastepnyWiersz];
                PrintInstruction.PrintTextParameter[][] komorki = Wiersz(styl.CzcionkaPomiarow, styl.KolorPomiarowTextOK,
                    wiersz["TAB_Symbol"].ToString(), wiersz["TAB_Name"].ToString(), wiersz["TAB_Uwagi"].ToString());
                float wysokosc = PrintInstruction.PrintGridText_CalculateHeight(szerokosciKolumn, komorki, PrintInstruction.BorderTyp.Soft,
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

                // The heading goes before the first row of each table and room, and again at the
                // top of a page that goes on with the same group.
                PrintInstruction.PrintTextParameter grupa = null;
                if (pierwszyNaStronie || NowaGrupa(nastepnyWiersz))
                {
                    grupa = new PrintInstruction.PrintTextParameter();
                    grupa.text = TekstGrupy(wiersz, parametry);
                    grupa.font = new Font(styl.CzcionkaTytul, FontStyle.Bold);
                    grupa.color = styl.KolorTitleText;
                    grupa.format.Alignment = StringAlignment.Near;
                    grupa.format.LineAlignment = StringAlignment.Center;
                    grupa.width_pix = PrintInstruction.obszarZadruku.Width;
                    wysokosc += PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, grupa, PrintInstruction.BorderTyp.Soft);
                }

                if (PrintInstruction.CursorY + wysokosc > PrintInstruction.obszarZadruku.Bottom)
                {
                    end = false;
                    return;
                }
                if (grupa != null)
                {
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, grupa,
                        PrintInstruction.BorderTyp.Soft, styl.KolorTitleTlo);
                }
                PrintInstruction.CursorY = PrintInstruction.PrintGridText(szerokosciKolumn, komorki, PrintInstruction.BorderTyp.Soft,
                    PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
                pierwszyNaStronie = false;
            }
            end = true;
        }

        /// <summary>
        /// The next pass prints from the first row again.
        /// </summary>
        internal static void Reset()
        {
            nastepnyWiersz = 0;
            tytulWydrukowany = false;
        }

        internal static void Clear()
        {
            if (tabelaUwag != null)
            {
                tabelaUwag.Dispose();
                tabelaUwag = null;
            }
            Reset();
        }

        private static PrintInstruction.PrintTextParameter[][] Wiersz(Font czcionka, Color kolor, string symbol, string nazwa, string uwagi)
        {
            string[] teksty = { symbol, nazwa, uwagi };
            PrintInstruction.PrintTextParameter[][] ret = new PrintInstruction.PrintTextParameter[1][];
            ret[0] = new PrintInstruction.PrintTextParameter[teksty.Length];
            for (int i = 0; i < teksty.Length; i++)
            {
                ret[0][i] = new PrintInstruction.PrintTextParameter();
                ret[0][i].font = czcionka;
                ret[0][i].color = kolor;
                ret[0][i].format.Alignment = StringAlignment.Near;
                ret[0][i].format.LineAlignment = StringAlignment.Center;
                ret[0][i].text = teksty[i];
            }
            return ret;
        }

        /// <summary>
        /// True when the row belongs to another table or room than the row before it.
        /// </summary>
        private static bool NowaGrupa(int indeks)
        {
            if (indeks == 0) return true;
            DataRow wiersz = tabelaUwag.Rows[indeks], poprzedni = tabelaUwag.Rows[indeks - 1];
            return wiersz["TAB_TableTyp"].ToString() != poprzedni["TAB_TableTyp"].ToString() || wiersz["TAB_TreID"].ToString() != poprzedni["TAB_TreID"].ToString();
        }

        /// <summary>
        /// "table title: room path", the path taken from the rooms being printed.
        /// </summary>
        private static string TekstGrupy(DataRow wiersz, SP2ParametryDrukuClass parametry)
        {
            string tekst = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title((TableAndElements)System.Convert.ToInt32(wiersz["TAB_TableTyp"]));
            foreach (SP2ParametryDrukuClass.Pomieszczenie pomieszczenie in parametry.protokoly.listaPomieszczen)
            {
                if (pomieszczenie.pomieszczenieInfo.TREk_1_ID.ToString() == wiersz["TAB_TreID"].ToString())
                {
                    tekst += ": " + pomieszczenie.path;
                    break;
                }
            }
            return tekst;
        }
    }
}
