/*
 * Describes a table header as rows of columns, each with a width in units, and works out positions
 * and sizes from them. Row heights are added from the top to place a row and to size a cell that
 * spans several rows downward. The total height adds all rows, while the total width is that of
 * the widest row.
 */
using System.Collections.Generic;
using System;

class TabelaNaglowek
{
  /// <summary>
  /// One header row: its columns, and its height, which is 10 unless it is set.
  /// </summary>
  public class Wiersz
  {
    /// <summary>
    /// One header cell. hspan is the number of rows the cell covers downward, as DajWysokoscKolumny
    /// uses it.
    /// </summary>
    public class Kolumna
    {
      public string symbol = "";
      public string opis = "";
      public string name = "";
      public string db_value = "";
      public int width = 0;
      public int hspan = 0;
      public int vspan = 0;
      public float fontSize = 12;
      public bool pionowo = false;

      public Kolumna()
      {
      }
    }
    /// <summary>
    /// Sum of the column widths; kolumny must be assigned before this is read.
    /// </summary>
    public int Szerokosc_wiersza
    {
      get
      {
        int width = 0;
        foreach (Kolumna k in this.kolumny)
        {
          width += k.width;
        }
        return width;
      }
    }
    public List<Kolumna> kolumny;
    public int Wysokosc_wiersza = 10;
  }

  /// <summary>
  /// Zwraca pozycję Y danego wiersza względem półki nagłówka
  /// </summary>
  public Int32 DajPozycjeTop(Int32 numerwiersza)
  {
    //pozycja Top wiersza
    Int32 top = 0;
    // A row number at or beyond the row count gives 0. Example with heights 10, 12 and 8: row 2
    // gives 10 + 12 = 22.
    if (numerwiersza < wiersze.Count)
    {
      for (Int32 ii = 0; ii < numerwiersza; ii++)
      {
        top += wiersze[ii].Wysokosc_wiersza;
      }
    }
    return top;
  }

  /// <summary>
  /// Zwraca wysokość kolumny względem wiersza na którym się umieszczone i zawsze zwraca wpisany wiersz ze starszu wierszy
  /// </summary>
  /// <param name="hspan"></param>
  /// <param name="numer_wiersza"></param>
  /// <returns></returns>
  public Int32 DajWysokoscKolumny(Int32 hspan, Int32 numer_wiersza)
  {
    Int32 wysokosc_kolumny = 0;
    // A span of zero or less has no height.
    if (hspan <= 0) return 0;
    // A single-row span, or a cell in the last row, takes only its own row's height.
    if (hspan == 1 || numer_wiersza > (this.wiersze.Count - 2))
    {
      return this.wiersze[numer_wiersza].Wysokosc_wiersza;
    }


    Int32 nrk = 0;
    // The span is cut off at the last row. Example with heights 10, 12 and 8: hspan 2 at row 0
    // gives 22; hspan 5 at row 1 is cut to rows 1 and 2, giving 20.
    if ((numer_wiersza + hspan) <= this.wiersze.Count)
    {
      nrk = numer_wiersza + hspan;
    }
    else
    {
      nrk = this.wiersze.Count;
    }
    for (Int32 i = numer_wiersza; i < nrk; i++)
    {
      wysokosc_kolumny += this.wiersze[i].Wysokosc_wiersza;
    }
    return wysokosc_kolumny;
  }

  /// <summary>
  /// Must be assigned before any of the members that read the rows are used.
  /// </summary>
  public List<Wiersz> wiersze;
  public List<Int32> szerokosci_kolumn;

  /// <summary>
  /// Całkowita wysokość nagłówka
  /// </summary>
  public Int32 Wysokosc
  {
    get
    {
      Int32 wysokosc = 0;
      foreach (Wiersz w in wiersze)
      {
        wysokosc += w.Wysokosc_wiersza;
      }
      return wysokosc;
    }
  }

  /// <summary>
  /// Całkowita szerokość nagłówka
  /// </summary>
  public Int32 Szerokosc
  {
    // Rows may have different widths, and the widest one sets the header width.
    get
    {
      Int32 max = 0;
      foreach (Wiersz w in this.wiersze)
      {
        Int32 sz = w.Szerokosc_wiersza;
        if (sz > max)
        { max = sz; }
      }
      return max;
    }
  }
}
