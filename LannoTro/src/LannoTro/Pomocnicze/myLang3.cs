/*
 * Supplies a Lang subclass whose override lets three control types refresh their own text, and
 * reports through its result which controls it handled.
 */
namespace LannoTro.Pomocnicze
{
    using System.Resources;
    using System.Windows.Forms;
    using LannoTro.KontrolkiGlowne;

    internal class myLang3 : Lang
    {
        public myLang3( string fileName, string rootName ) : base(fileName, rootName) { }
        /// <summary>
        /// The single-argument constructors use "Settings" as the root name.
        /// </summary>
        public myLang3( string fileName ) : this(fileName, "Settings") { }
        public myLang3( System.IO.Stream file, string rootName ) : base(file, rootName) { }
        public myLang3( System.IO.Stream file ) : this(file, "Settings") { }

        /// <summary>
        /// The first case whose type matches the control wins, so that control gets exactly one
        /// reload call. Any other control gets no call and returns false.
        /// </summary>
        public override bool CzyPominacBoWczytaSieSama( Control kontrolka )
        {
            switch (kontrolka)
            {
                case childUserControl c:
                    c.ReloadLang();
                    return true;
                case KontrolkiGlowne.navigationBar.navigationControlClass n:
                    n.RealodLang();
                    return true;
                case startControlClass s:
                    s.ReloadInterface();
                    return true;
                default:
                    return false;
            }
        }
    }
}
