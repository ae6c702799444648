using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;

namespace LannoTro.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// The dictionary of measuring points: names of circuits and of receiving points, and named
    /// groups of such names, kept in the user's universal database; and the picker that hands the
    /// chosen points to a table.
    /// </summary>
    class classPunktyPomiarowe
    {
        /// <summary>
        /// Kinds of points a table offers. The number of Obwody and PunktyOdbiorcze is the kind
        /// stored with a name (PUN_Rodzaj); All (0) reads both kinds.
        /// </summary>
        internal enum enumFiltryPunktowPomirowych { All, Obwody, PunktyOdbiorcze }

        /// <summary>
        /// What the user chose in the picker.
        /// </summary>
        internal class CallbackPunktyPomiarowe
        {
            /// <summary>
            /// 1: one name for count rows (punktName, numericStart); 2: a group (groupName,
            /// groupElements).
            /// </summary>
            internal int metodSelect;
            internal string punktName;
            /// <summary>
            /// Number of the first point ("Socket 1", "Socket 2"...); 0 leaves the name unnumbered.
            /// </summary>
            internal int numericStart;
            /// <summary>
            /// Title of the group's title row; empty for no title row.
            /// </summary>
            internal string groupName;
            internal List<string> groupElements;
            /// <summary>
            /// Number of rows to fill; for a group the number of its points.
            /// </summary>
            internal int count;
            /// <summary>
            /// True inserts the points after the current row; false overwrites the rows below it.
            /// </summary>
            internal bool addAsNewRow;
            internal bool fillOnlyEmpty;
            internal bool createStandardRow;
        }

        private classUniwersalDataBase baza;

        internal classPunktyPomiarowe(classUniwersalDataBase zasoby)
        {
            baza = zasoby;
        }

        /// <summary>
        /// The single names of the kind, sorted (columns PUNk_1_ID, PUN_Nazwa, PUN_Rodzaj).
        /// </summary>
        internal DataTable DajPunkty(enumFiltryPunktowPomirowych filtr)
        {
            return baza.DajPunktyPomiarowe(false, (long)filtr);
        }

        /// <summary>
        /// The groups of the kind, sorted; ElementyGrupy reads the points of one.
        /// </summary>
        internal DataTable DajGrupy(enumFiltryPunktowPomirowych filtr)
        {
            return baza.DajPunktyPomiarowe(true, (long)filtr);
        }

        /// <summary>
        /// The points of a group row of DajGrupy, in their order.
        /// </summary>
        internal static List<string> ElementyGrupy(DataRow grupa)
        {
            return new List<string>(grupa["PUN_Elementy"].ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Stores a name of the kind (Obwody or PunktyOdbiorcze); returns its id, -1 on failure.
        /// </summary>
        internal long DodajPunkt(string nazwa, enumFiltryPunktowPomirowych rodzaj)
        {
            return baza.DodajPunktPomiarowy(nazwa, (long)rodzaj, null);
        }

        /// <summary>
        /// Stores a group of the kind with its points in order; returns its id, -1 on failure.
        /// </summary>
        internal long DodajGrupe(string nazwa, enumFiltryPunktowPomirowych rodzaj, List<string> elementy)
        {
            return baza.DodajPunktPomiarowy(nazwa, (long)rodzaj, string.Join("\n", elementy));
        }

        /// <summary>
        /// Removes a name or a group.
        /// </summary>
        internal bool Usun(long id)
        {
            return baza.UsunPunktPomiarowy(id);
        }

        /// <summary>
        /// Opens the picker under the edited cell (screenRectangle) with the names and groups of
        /// the filter's kind. currentText is the cell's text: a stored name, alone or followed by a
        /// number, is selected with that number as the start. While the user sets the number of
        /// points, animation(count, fillOnlyEmpty) marks the cells that will be filled. The
        /// standard row option is offered only with showStandardRows. Null when cancelled.
        /// </summary>
        internal CallbackPunktyPomiarowe PunktyPomiarowe_ShowSelectPunkty(enumFiltryPunktowPomirowych filter, string currentText, Action<int, bool> animation, Rectangle screenRectangle, bool showStandardRows)
        {
            CallbackPunktyPomiarowe wynik = null;
            frmPunktyPomiarowe okno = new frmPunktyPomiarowe(this, filter, currentText, animation, showStandardRows);
            Rectangle ekran = Screen.FromRectangle(screenRectangle).WorkingArea;
            int x = Math.Max(ekran.Left, Math.Min(screenRectangle.Left, ekran.Right - okno.Width));
            int y = screenRectangle.Bottom;
            // Without room below the cell the picker goes above it.
            if (y + okno.Height > ekran.Bottom)
            {
                y = Math.Max(ekran.Top, screenRectangle.Top - okno.Height);
            }
            okno.Location = new Point(x, y);
            if (okno.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                wynik = okno.Wynik;
            }
            okno.Dispose();
            return wynik;
        }
    }
}
