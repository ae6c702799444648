using System;

/// <summary>
/// Millimetres to print units and back: print pages are laid out in hundredths of an inch
/// (the PrintDocument's display unit).
/// </summary>
static class KRookooTools
{
    const float JednostekNaMilimetr = 100f / 25.4f;

    internal static int ConvertToPixelX(float mm) { return (int)Math.Round(ConvertToPixelXf(mm)); }

    internal static int ConvertToPixelY(float mm) { return (int)Math.Round(mm * JednostekNaMilimetr); }

    internal static float ConvertToPixelXf(float mm) { return mm * JednostekNaMilimetr; }

    internal static int ConvertPixelXToMM(int pixel) { return (int)Math.Round(pixel / JednostekNaMilimetr); }
}
