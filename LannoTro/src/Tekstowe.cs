using System;
using System.Text;
using System.Windows.Forms;

public class Tekstowe
{
  /// <summary>
  /// Zwraca znak z przycisku wcisniętego do event argument keydown i/lub keypress 
  /// </summary>        
  public static char GetCharFromKeyEventArgs(KeyEventArgs aa)
  {

    // Shift is tested separately because the combined key value is not matched by the switch.
    char ch = GetCharFromKeys(aa.KeyData);
    // return as lowercase, if necessary
    if (!aa.Shift)
    {
      ch = Char.ToLower(ch);
    }
    return ch;
  }

  public static char GetCharFromKeys(Keys keyData)
  {
    char ret;
    switch (keyData)
    {
      case Keys.Oemplus:
      case Keys.Add:
        ret = '+';
        break;

      case Keys.OemMinus:
      case Keys.Subtract:
        ret = '-';
        break;

      // Only this combination is mapped while Shift is held; other Shift combinations fall to the
      // default cast.
      case Keys.Shift | Keys.OemQuestion:
        ret = '?';
        break;

      case Keys.OemQuestion:
      case Keys.Divide:
        ret = '/';
        break;
      case Keys.F2:
        ret=(char)0;
        break;
      case Keys.Decimal:
      case Keys.Oemcomma:
        // The decimal separator comes from the current culture, so it may be a comma or a dot.
        ret = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0];
        break;
      default:
        // Default to ascii representation
        if (Keys.NumPad0 <= keyData && Keys.NumPad9 >= keyData)
        {
          // Numpad keys sit 48 above the digit characters, so NumPad3 maps to '3'.
          ret = (char)((int)keyData - 48);
        }
        else
        {
          ret = (char)(Int32)keyData;
        }
        break;
    }
    return ret;
  }

  /// <summary>
  /// Zwraca odpowednia właczność względem stringa s i numeru słowa
  /// </summary>
  /// <param name="s"></param>
  /// <param name="nrw"></param>
  /// <param name="sep"></param>
  /// <returns></returns>
  public static string DajWyraz(string s, int nrw, char sep)
  {
    // Wrapping in separators lets word 1 be found after separator 1. For "a;b", word 2 is read
    // between the second and third separators.
    s = sep + s + sep;  //separator na końcu i na początku !!
    int p1 = SearchForSeparator(s, sep, 0, nrw);
    int p2 = SearchForSeparator(s, sep, p1 + 1, 1);  

  // 0 means the closing separator was not found, giving an empty word. A word number of 0 makes p1
  // 0 as well, and the word returned is the first one.
  if (p2 == 0)return "";
    return s.Substring(p1 + 1, p2 - p1 - 1);  //wyrażenie między separatorami
  }

  private static int SearchForSeparator(String s, char sep, int start, int nr_sep)
  {
    int nr = 0;
    for (int i = start; i < s.Length; i++)
    {
      if (s[i] == sep)
      {
        ++nr;
        if (nr == nr_sep) return i;
      }
    }
    return 0; //nie znaleziono
  }

  public static int DajLiczbeWyrazow(string s, char sep)
  {
    int liczba = 0;
    if (s == null) return 0;
    switch (s)
    {
      case "": return 0;
      default: break;
    }

    // Starting at 1 means a separator in the first position is not counted as a word break.
    for (int i = 1; i < s.Length; i++)// (i jest od 1) 
    {
      if (s[i] == sep) ++liczba;
    }
    // A trailing separator does not add an empty last word. "a;b" gives 2 and "a;b;" also gives 2.
    if (s[s.Length - 1] != sep)//czy ostatni znak jest znakiem separatora
    {
      ++liczba;
    }
    return liczba;
  }

  /// <summary>
  /// Hex is lowercase and built from the UTF-8 bytes, so the same text always gives the same
  /// 32-character string.
  /// </summary>
  public static string CalculateMD5(string text)
  {
    System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
    byte[] bs = System.Text.Encoding.UTF8.GetBytes(text);
    bs = x.ComputeHash(bs);
    System.Text.StringBuilder s = new System.Text.StringBuilder();
    foreach (byte b in bs)
    {
      s.Append(b.ToString("x2").ToLower());
    }
    return s.ToString();
  }
}
