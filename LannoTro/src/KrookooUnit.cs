using System;
using System.Globalization;

/// <summary>
/// Units of the measurement columns; the names are the symbols shown after a value.
/// </summary>
enum EnumUnit { NaN, A, V, Ω, s }

/// <summary>
/// Unit prefixes; each value is the power of ten the prefix stands for, NaN (no prefix) is 1.
/// </summary>
enum EnumPrefix { m = -3, NaN = 0, k = 3, M = 6 }

/// <summary>
/// Conversion of measured values between unit prefixes, and reading of values typed with a unit
/// ("0.5mΩ", "400 ms").
/// </summary>
static class KrookooUnit
{
    /// <summary>
    /// The value given in prefix from, expressed in prefix to (0.5 k to NaN gives 500).
    /// </summary>
    internal static decimal ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to)
    {
        int potega = (int)from - (int)to;
        decimal mnoznik = 1;
        for (int i = 0; i < Math.Abs(potega); i++) mnoznik *= 10;
        return potega >= 0 ? value * mnoznik : value / mnoznik;
    }

    /// <summary>
    /// As ConvertFromTo, as text in the format round (a .NET number format such as "0.00");
    /// without a format the number is shown as it is.
    /// </summary>
    internal static string ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to, string round)
    {
        decimal wynik = ConvertFromTo(value, from, to);
        return string.IsNullOrEmpty(round) ? wynik.ToString() : wynik.ToString(round);
    }

    /// <summary>
    /// Reads a number followed by an optional prefix and unit (either may be written "NaN", as
    /// the enums name "none"), and gives it in the unit without prefix.
    /// </summary>
    internal static bool ParseToDefaultUnit(string text, out decimal value)
    {
        string jednostka;
        return Czytaj(text, out value, out jednostka);
    }

    /// <summary>
    /// ParseToDefaultUnit, also giving the unit symbol the text ends with ("" for none).
    /// </summary>
    static bool Czytaj(string text, out decimal value, out string jednostkaTekstu)
    {
        value = 0;
        jednostkaTekstu = "";
        if (text == null) return false;
        text = text.Trim();
        foreach (string jednostka in Nazwy(typeof(EnumUnit)))
        {
            if (!text.EndsWith(jednostka, StringComparison.Ordinal)) continue;
            string bezJednostki = text.Substring(0, text.Length - jednostka.Length).TrimEnd();
            foreach (string przedrostek in Nazwy(typeof(EnumPrefix)))
            {
                if (!bezJednostki.EndsWith(przedrostek, StringComparison.Ordinal)) continue;
                decimal liczba;
                if (CzytajLiczbe(bezJednostki.Substring(0, bezJednostki.Length - przedrostek.Length), out liczba))
                {
                    value = ConvertFromTo(liczba, przedrostek == "" ? EnumPrefix.NaN : (EnumPrefix)Enum.Parse(typeof(EnumPrefix), przedrostek), EnumPrefix.NaN);
                    if (jednostka != EnumUnit.NaN.ToString()) jednostkaTekstu = jednostka;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A value typed with its unit, shown in prefix with the format round and followed by the
    /// prefix and unit, so it reads back as the same value; text when it cannot be read.
    /// </summary>
    internal static string ConvertString(string valueWithUnit, EnumPrefix prefix, string round, string text)
    {
        decimal wartosc;
        string jednostka;
        if (!Czytaj(valueWithUnit, out wartosc, out jednostka)) return text;
        return ConvertFromTo(wartosc, EnumPrefix.NaN, prefix, round) + (prefix == EnumPrefix.NaN ? "" : prefix.ToString()) + jednostka;
    }

    /// <summary>
    /// The unit of that name; NaN for none or an unknown name.
    /// </summary>
    internal static EnumUnit ParseUnit(string text)
    {
        EnumUnit ret;
        if (string.IsNullOrEmpty(text) || !Enum.TryParse(text, out ret) || !Enum.IsDefined(typeof(EnumUnit), ret)) return EnumUnit.NaN;
        return ret;
    }

    /// <summary>
    /// The prefix of that name; NaN for none or an unknown name.
    /// </summary>
    internal static EnumPrefix ParsePrefix(string text)
    {
        EnumPrefix ret;
        if (string.IsNullOrEmpty(text) || !Enum.TryParse(text, out ret) || !Enum.IsDefined(typeof(EnumPrefix), ret)) return EnumPrefix.NaN;
        return ret;
    }

    /// <summary>
    /// The names of the enum's members, longest first, then "" (nothing written).
    /// </summary>
    static string[] Nazwy(Type typ)
    {
        string[] nazwy = Enum.GetNames(typ);
        Array.Sort(nazwy, (a, b) => b.Length.CompareTo(a.Length));
        Array.Resize(ref nazwy, nazwy.Length + 1);
        nazwy[nazwy.Length - 1] = "";
        return nazwy;
    }

    /// <summary>
    /// A number in the user's culture, or with a '.' as the decimal point.
    /// </summary>
    static bool CzytajLiczbe(string text, out decimal liczba)
    {
        return decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out liczba)
            || decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out liczba);
    }
}
