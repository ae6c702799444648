namespace LannoTro
{
    using LannoTro.KontrolkiGlowne.navigationBar;
    using System.Windows.Forms;

    public partial class MainFormClass
    {
        /// <summary>
        /// Creates the navigation bar once, docked left beside the workspace, and fills it from the
        /// open protocol; an existing bar only reloads its tree.
        /// </summary>
        private void ShowNavigationBar()
        {
            if (this.navigationBar != null)
            {
                this.navigationBar.ReloadTree();
                return;
            }
            this.navigationBar = new navigationControlClass();
            this.navigationBar.Dock = DockStyle.Left;
            base.Controls.Add(this.navigationBar);
            // Docking goes from the last control of the collection to the first, so placing the
            // bar just after the workspace docks it after the ribbon and the status strip and
            // before the workspace fills the rest.
            base.Controls.SetChildIndex(this.navigationBar, base.Controls.GetChildIndex(this.obszarRoboczy) + 1);
            this.navigationBar.RealodLang();
        }
    }
}
