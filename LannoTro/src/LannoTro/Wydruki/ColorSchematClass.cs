using System.Drawing;
using KRookoo.Wydruki;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.Wydruki
{
    /// <summary>
    /// The print styles: the page title (Header1), the section and table titles (Header3), the
    /// texts before a table (WstepDoTabeli) and the table styles. In black and white every text is
    /// black on white.
    /// </summary>
    class ColorSchematClass
    {
        internal Styl Header1;
        internal Styl Header3;
        internal Styl WstepDoTabeli;

        private bool blackWhite;
        private bool useUserPrintStyle;

        internal ColorSchematClass(bool blackWhite, bool useUserPrintStyle)
        {
            this.blackWhite = blackWhite;
            this.useUserPrintStyle = useUserPrintStyle;

            Header1 = new Styl();
            Header1.font = new Font("Arial", 14f, FontStyle.Bold);
            Header1.fontColor = blackWhite ? Color.Black : Color.Navy;
            Header1.backgroundColor = blackWhite ? Color.White : Color.LightSteelBlue;
            Header1.wyrownanie = StringAlignment.Center;

            Header3 = new Styl();
            Header3.font = new Font("Arial", 12f, FontStyle.Bold);
            Header3.fontColor = blackWhite ? Color.Black : Color.Navy;
            Header3.backgroundColor = blackWhite ? Color.White : Color.Lavender;
            Header3.wyrownanie = StringAlignment.Center;

            WstepDoTabeli = new Styl();
            WstepDoTabeli.font = new Font("Arial", 10f);
            WstepDoTabeli.fontColor = Color.Black;
            WstepDoTabeli.backgroundColor = Color.White;
            WstepDoTabeli.wyrownanie = StringAlignment.Near;
        }

        /// <summary>
        /// The fonts and colours of the given table in this scheme.
        /// </summary>
        internal TableStylSetting getStylTabel(TableAndElements typ)
        {
            return new TableStylSetting(typ, blackWhite, useUserPrintStyle);
        }
    }
}
