// Stand-in for ComponentFactory.Krypton.Navigator, which no registry here serves: the navigator is a
// TabControl and each KryptonPage one of its TabPages. Bar/button/panel look settings are stored (the
// panel back style also colours the pages). Only the members the program uses are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay { Hide = 1 }

    public enum ButtonDisplayLogic { None = 1 }

    public enum CloseButtonAction { None = 1 }

    /// <summary>A page of a KryptonNavigator, shown as a tab.</summary>
    public class KryptonPage : TabPage, ISupportInitialize
    {
        private string textTitle;

        /// <summary>The longer title of the page, shown as the tab's tool tip.</summary>
        public string TextTitle
        {
            get { return textTitle; }
            set
            {
                textTitle = value;
                ToolTipText = value;
            }
        }

        /// <summary>Settings used when the page is docked or auto-hidden (stored).</summary>
        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class NavigatorBar
    {
        /// <summary>Look of the tabs (stored).</summary>
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButtons
    {
        /// <summary>Which extra buttons the bar shows and what close does (stored; a TabControl has no close button).</summary>
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorPanel
    {
        private readonly KryptonNavigator navigator;
        private PaletteBackStyle panelBackStyle = PaletteBackStyle.PanelClient;

        internal NavigatorPanel(KryptonNavigator navigator) { this.navigator = navigator; }

        /// <summary>The back colour of the pages.</summary>
        public PaletteBackStyle PanelBackStyle
        {
            get { return panelBackStyle; }
            set
            {
                panelBackStyle = value;
                navigator.ApplyPageBack();
            }
        }
    }

    /// <summary>Shows its KryptonPages as tabs.</summary>
    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        public KryptonNavigator()
        {
            Pages = new KryptonItemCollection<KryptonPage>();
            Pages.Changed += (s, e) => SyncPages();
            Panel = new NavigatorPanel(this);
            ShowToolTips = true;
        }

        public KryptonItemCollection<KryptonPage> Pages { get; }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButtons Button { get; } = new NavigatorButtons();
        public NavigatorPanel Panel { get; }

        public KryptonPage SelectedPage
        {
            get { return SelectedTab as KryptonPage; }
            set { SelectedTab = value; }
        }

        /// <summary>Raised whenever another page becomes the selected one.</summary>
        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }

        private void SyncPages()
        {
            TabPage selected = SelectedTab;
            // Under Mono, removing the page that holds the focus moves it to this TabControl while
            // its pages are half gone; the focus is taken onto the navigator before the pages go.
            if (ContainsFocus) Focus();
            SuspendLayout();
            TabPages.Clear();
            foreach (KryptonPage page in Pages)
                TabPages.Add(page);
            if (selected != null && TabPages.Contains(selected))
                SelectedTab = selected;
            ResumeLayout();
            ApplyPageBack();
        }

        internal void ApplyPageBack()
        {
            Color back = KryptonManager.CurrentGlobalPalette.GetBackColor1(Panel.PanelBackStyle, PaletteState.Normal);
            foreach (KryptonPage page in Pages)
                page.BackColor = back;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
