using System.Drawing;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruki
{
    /// <summary>
    /// Fonts and colours of a table, on screen and in print: header, measurement rows (passed,
    /// failed, with a remark) and title rows. In black and white every colour is black on white.
    /// No user print style is stored anywhere, so every table kind uses these defaults.
    /// </summary>
    class TableStylSetting
    {
        internal Font CzcionkaNaglowka = new Font("Arial", 8f, FontStyle.Bold);
        internal Font CzcionkaPomiarow = new Font("Arial", 8f, FontStyle.Regular);
        internal Font CzcionkaTytul = new Font("Arial", 9f, FontStyle.Bold);
        internal Color KolorNaglowkaText = Color.Black;
        internal Color KolorNagowkaTlo = Color.Gainsboro;
        internal Color KolorPomiarowTextOK = Color.Black;
        internal Color KolorPomiarowTloOK = Color.White;
        internal Color KolorPomiarowTextNOK = Color.DarkRed;
        internal Color KolorPomiarowTloNOK = Color.MistyRose;
        internal Color KolorPomiarowTextWorning = Color.Black;
        internal Color KolorPomiarowTloWorning = Color.LightYellow;
        internal Color KolorTitleText = Color.Black;
        internal Color KolorTitleTlo = Color.LightSteelBlue;

        internal TableStylSetting(TableAndElements typ, bool blackWhite, bool useUserPrintStyle)
        {
            if (blackWhite)
            {
                KolorNaglowkaText = KolorPomiarowTextOK = KolorPomiarowTextNOK = KolorPomiarowTextWorning = KolorTitleText = Color.Black;
                KolorNagowkaTlo = KolorPomiarowTloOK = KolorPomiarowTloNOK = KolorPomiarowTloWorning = KolorTitleTlo = Color.White;
            }
        }
    }
}
