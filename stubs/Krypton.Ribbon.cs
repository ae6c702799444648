// Stand-in for ComponentFactory.Krypton.Ribbon, which no registry here serves: the ribbon is a
// control docked at the top holding a TabControl; each ribbon tab is a TabPage with a row of group
// boxes, and the groups' buttons, labels and text boxes are real Windows Forms controls whose events
// are raised on the ribbon items. Quick-access-toolbar and application-button settings are stored.
// Only the members the program uses are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum QATLocation { Hidden = 1 }  // 0: the toolbar is shown

    /// <summary>Settings of the application button (stored; this ribbon has no application button).</summary>
    public class RibbonAppButtonValues
    {
        public bool AppButtonShowRecentDocs { get; set; } = true;
        public bool AppButtonVisible { get; set; } = true;
    }

    public class KryptonRibbon : Panel, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private int expandedHeight = 115;
        private bool minimizedMode;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Height = expandedHeight;
            Controls.Add(tabs);
            // A click on a tab header of a minimized ribbon shows its groups; another click hides them.
            tabs.MouseClick += (s, e) =>
            {
                if (minimizedMode)
                    Height = Height == expandedHeight ? tabs.ItemSize.Height + 6 : expandedHeight;
            };
            RibbonTabs = new KryptonItemCollection<KryptonRibbonTab>();
            RibbonTabs.Changed += (s, e) =>
            {
                foreach (KryptonRibbonTab tab in RibbonTabs) tab.Ribbon = this;
                SyncTabs();
            };
        }

        public KryptonItemCollection<KryptonRibbonTab> RibbonTabs { get; }
        public RibbonAppButtonValues RibbonAppButton { get; } = new RibbonAppButtonValues();

        /// <summary>Quick access toolbar and designer settings (stored).</summary>
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; } = true;
        public bool InDesignHelperMode { get; set; }
        public bool ShowMinimizeButton { get; set; } = true;

        public KryptonRibbonTab SelectedTab
        {
            get { return tabs.SelectedTab?.Tag as KryptonRibbonTab; }
            set
            {
                if (value != null && tabs.TabPages.Contains(value.Page))
                    tabs.SelectedTab = value.Page;
            }
        }

        /// <summary>A minimized ribbon shows only its tab headers, until a header is clicked.</summary>
        public bool MinimizedMode
        {
            get { return minimizedMode; }
            set
            {
                if (value == minimizedMode) return;
                if (value) expandedHeight = Height;
                minimizedMode = value;
                Height = value ? tabs.ItemSize.Height + 6 : expandedHeight;
            }
        }

        /// <summary>Shows the visible tabs, in order, keeping the selected one.</summary>
        internal void SyncTabs()
        {
            TabPage selected = tabs.SelectedTab;
            // Under Mono, removing the page that holds the form's active control (a ribbon button
            // that hides its own tab) makes the form select another control while the pages are
            // being removed, which throws; the tab control itself is made the active control first.
            Form form = FindForm();
            if (form != null && form.ActiveControl != null && tabs.Contains(form.ActiveControl))
            {
                form.ActiveControl = tabs;
            }
            tabs.SuspendLayout();
            tabs.TabPages.Clear();
            foreach (KryptonRibbonTab tab in RibbonTabs)
                if (tab.Visible)
                    tabs.TabPages.Add(tab.Page);
            if (selected != null && tabs.TabPages.Contains(selected))
                tabs.SelectedTab = selected;
            tabs.ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { SyncTabs(); }
    }

    /// <summary>A ribbon tab: a TabPage showing its groups side by side.</summary>
    public class KryptonRibbonTab : Component
    {
        private readonly FlowLayoutPanel row = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, WrapContents = false, FlowDirection = FlowDirection.LeftToRight,
        };
        private bool visible = true;
        private object tag;

        public KryptonRibbonTab()
        {
            Page = new TabPage { Tag = this };
            Page.Controls.Add(row);
            Groups = new KryptonItemCollection<KryptonRibbonGroup>();
            Groups.Changed += (s, e) =>
            {
                row.Controls.Clear();
                foreach (KryptonRibbonGroup group in Groups) row.Controls.Add(group.View);
            };
        }

        internal TabPage Page { get; }
        internal KryptonRibbon Ribbon { get; set; }

        public KryptonItemCollection<KryptonRibbonGroup> Groups { get; }
        /// <summary>A string tag also names the tab's page, so the language pass finds the tab's text by it.</summary>
        public object Tag
        {
            get { return tag; }
            set
            {
                tag = value;
                Page.Name = value as string;
            }
        }

        public string Text
        {
            get { return Page.Text; }
            set { Page.Text = value; }
        }

        /// <summary>A hidden tab is taken off the ribbon.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Ribbon?.SyncTabs();
            }
        }
    }

    /// <summary>
    /// A ribbon group: a captioned box holding its containers side by side. The row is placed
    /// below the caption rather than docked, so the box grows to show all of its items.
    /// </summary>
    public class KryptonRibbonGroup : Component
    {
        private readonly FlowLayoutPanel row = new FlowLayoutPanel
        {
            AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Location = new Point(3, 16),
        };

        public KryptonRibbonGroup()
        {
            View = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(3, 0, 3, 3) };
            View.Controls.Add(row);
            Items = new KryptonItemCollection<KryptonRibbonGroupContainer>();
            Items.Changed += (s, e) =>
            {
                row.Controls.Clear();
                foreach (KryptonRibbonGroupContainer item in Items) row.Controls.Add(item.View);
            };
        }

        internal GroupBox View { get; }

        public KryptonItemCollection<KryptonRibbonGroupContainer> Items { get; }
        /// <summary>Kept on the item's control, so the language pass finds the item's text by it.</summary>
        public object Tag
        {
            get { return View.Tag; }
            set { View.Tag = value; }
        }

        /// <summary>The group's caption.</summary>
        public string TextLine1
        {
            get { return View.Text; }
            set { View.Text = value; }
        }

        public bool Visible
        {
            get { return View.Visible; }
            set { View.Visible = value; }
        }

        /// <summary>Whether the caption has a dialog launcher button (stored).</summary>
        public bool DialogBoxLauncher { get; set; } = true;
    }

    /// <summary>Anything a ribbon group or container holds.</summary>
    public abstract class KryptonRibbonGroupItem : Component
    {
        internal abstract Control View { get; }
    }

    /// <summary>A column of items inside a ribbon group.</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
        private readonly FlowLayoutPanel panel;

        protected KryptonRibbonGroupContainer(FlowDirection direction)
        {
            panel = new FlowLayoutPanel
            {
                AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false,
                FlowDirection = direction, Margin = new Padding(0),
            };
            Items = new KryptonItemCollection<KryptonRibbonGroupItem>();
            Items.Changed += (s, e) =>
            {
                panel.Controls.Clear();
                foreach (KryptonRibbonGroupItem item in Items) panel.Controls.Add(item.View);
            };
        }

        internal override Control View => panel;

        public KryptonItemCollection<KryptonRibbonGroupItem> Items { get; }
    }

    /// <summary>Up to three large items side by side.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple() : base(FlowDirection.LeftToRight) { }
    }

    /// <summary>Small items one under another.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupLines() : base(FlowDirection.TopDown) { }
    }

    public enum GroupButtonType { Push, Check, DropDown, Split }

    /// <summary>A ribbon button: a real Button whose Click is raised with the ribbon item as sender.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private readonly Button button = new Button
        {
            AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, TextImageRelation = TextImageRelation.ImageAboveText,
            FlatStyle = FlatStyle.Flat, MinimumSize = new Size(48, 0),
        };
        private Image imageLarge, imageSmall;

        public KryptonRibbonGroupButton()
        {
            button.FlatAppearance.BorderSize = 0;
            button.MouseUp += (s, e) =>
            {
                // A drop-down button only opens its menu; a split button opens it from the arrow
                // strip along its bottom edge and clicks anywhere else.
                if (e.Button != MouseButtons.Left || !button.ClientRectangle.Contains(e.Location)) return;
                if (ButtonType == GroupButtonType.DropDown || (ButtonType == GroupButtonType.Split && e.Y >= button.Height - 12))
                    KryptonContextMenu?.Show(this);
                else
                    Click?.Invoke(this, e);
            };
        }

        /// <summary>Push clicks; DropDown and Split open KryptonContextMenu (see the constructor).</summary>
        public GroupButtonType ButtonType { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        internal override Control View => button;

        public event EventHandler Click;

        /// <summary>Kept on the item's control, so the language pass finds the item's text by it.</summary>
        public object Tag
        {
            get { return button.Tag; }
            set { button.Tag = value; }
        }

        public string TextLine1
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public bool Enabled
        {
            get { return button.Enabled; }
            set { button.Enabled = value; }
        }

        /// <summary>The button shows its large image, or the small one when it has no large image.</summary>
        public Image ImageLarge
        {
            get { return imageLarge; }
            set { imageLarge = value; button.Image = imageLarge ?? imageSmall; }
        }

        public Image ImageSmall
        {
            get { return imageSmall; }
            set { imageSmall = value; button.Image = imageLarge ?? imageSmall; }
        }
    }

    /// <summary>A ribbon label with a small image.</summary>
    public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
    {
        private readonly KryptonLabel label = new KryptonLabel { TextAlign = ContentAlignment.MiddleLeft };

        internal override Control View => label;

        /// <summary>Kept on the item's control, so the language pass finds the item's text by it.</summary>
        public object Tag
        {
            get { return label.Tag; }
            set { label.Tag = value; }
        }

        public string TextLine1
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Image ImageSmall
        {
            get { return label.Values.Image; }
            set { label.Values.Image = value; }
        }
    }

    /// <summary>A ribbon text box; TextChanged is raised with the ribbon item as sender.</summary>
    public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
    {
        private readonly TextBox box = new TextBox { Width = 120 };

        public KryptonRibbonGroupTextBox()
        {
            box.TextChanged += (s, e) => TextChanged?.Invoke(this, e);
        }

        internal override Control View => box;

        public event EventHandler TextChanged;

        public string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }
    }

    /// <summary>A ribbon item hosting any control.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        private readonly Panel host = new Panel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private Control customControl;

        internal override Control View => host;

        public Control CustomControl
        {
            get { return customControl; }
            set
            {
                host.Controls.Clear();
                customControl = value;
                if (value != null) host.Controls.Add(value);
            }
        }
    }

    /// <summary>A gallery of image items to pick from: a ListView showing large icons.</summary>
    public class KryptonGallery : ListView
    {
        public KryptonGallery()
        {
            View = View.LargeIcon;
            MultiSelect = false;
        }
    }
}
