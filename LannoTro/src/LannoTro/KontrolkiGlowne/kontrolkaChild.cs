using System;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne
{
    /// <summary>
    /// Holds the one editing panel shown in the main window's workspace ("obszarRoboczy"). Setting a
    /// new panel closes the previous one first.
    /// </summary>
    static class kontrolkaChild
    {
        private static childUserControl _oknoDziecka;

        internal static childUserControl oknoDziecka
        {
            get { return _oknoDziecka; }
            set
            {
                ZamknijOknoDziecka();
                if (value == null) return;
                Control obszarRoboczy = Program.mainForm.Controls["obszarRoboczy"];
                value.Dock = DockStyle.Fill;
                obszarRoboczy.Controls.Add(value);
                _oknoDziecka = value;
            }
        }

        /// <summary>
        /// The type of the panel shown, or null when none is.
        /// </summary>
        internal static Type GetTypOknoDziecka
        {
            get { return _oknoDziecka == null ? null : _oknoDziecka.GetType(); }
        }

        /// <summary>
        /// Zamknij lets the panel store its edits before it is removed and disposed.
        /// </summary>
        internal static void ZamknijOknoDziecka()
        {
            if (_oknoDziecka == null) return;
            childUserControl okno = _oknoDziecka;
            _oknoDziecka = null;
            okno.Zamknij();
            if (okno.Parent != null)
            {
                okno.Parent.Controls.Remove(okno);
            }
            okno.Dispose();
        }
    }
}
