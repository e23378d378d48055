// Replacement for DevExpress.XtraBars.Ribbon: the ribbon as a tool strip (a group a section), the
// backstage view as a panel with its tabs, and the recent-item lists as clickable links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019 }
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }

    [Flags]
    public enum BackstageViewShowRibbonItems { None = 0, FormButtons = 1, Title = 2, All = 3 }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public bool AllowMdiBar { get; set; }

        /// <summary>Keeps the window at least MinimumSize, as Windows does for a smaller size given.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }
    }

    public class RibbonPageGroup : Component
    {
        private bool visible = true;

        public string Name { get; set; }
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler Changed;
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(16, 16) };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 56;
            Controls.Add(strip);
        }

        /// <summary>The ribbon keeps the height of one tool strip, whatever size the designer gives.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // The height is capped at 56 pixels whatever the designer sets. The DevExpress ribbon
            // sizes itself from its style and content instead.
            base.SetBoundsCore(x, y, width, Math.Min(height, 56), specified);
        }

        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public BarItems Items { get; } = new BarItems();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public BackstageViewControl ApplicationButtonDropDownControl { get; set; }
        public ImageList Images { get; set; }
        public ImageList LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// This value is only stored. Nothing here merges the ribbons of MDI child forms into the
        /// parent's ribbon, which DevExpress does.
        /// </summary>
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }

        /// <summary>The strip that shows the ribbon's buttons.</summary>
        public ToolStrip Strip => strip;

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var g in Pages.SelectMany(p => p.Groups)) g.Changed += (s, e) => rebuild();
            rebuild();
        }

        /// <summary>
        /// Every group of every page goes into one strip, one after another, each behind a grey
        /// caption label. The DevExpress ribbon shows pages as tabs and only the selected page's
        /// groups. The strip is rebuilt on EndInit and whenever a group's Visible changes.
        /// </summary>
        private void rebuild()
        {
            strip.Items.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                var app = new ToolStripButton("Файл") { Font = new Font(strip.Font, FontStyle.Bold) };
                app.Click += (s, e) => ApplicationButtonDropDownControl.ShowBackstage();
                strip.Items.Add(app);
                strip.Items.Add(new ToolStripSeparator());
            }
            foreach (var g in Pages.SelectMany(p => p.Groups).Where(g => g.Visible))
            {
                strip.Items.Add(new ToolStripLabel(g.Text + ":") { ForeColor = SystemColors.GrayText });
                foreach (var item in g.ItemLinks.Where(i => i.Visibility != BarItemVisibility.Never))
                    strip.Items.Add(item.CreateStripItem());
                strip.Items.Add(new ToolStripSeparator());
            }
        }

        public void HideApplicationButtonContentControl()
        {
            ApplicationButtonDropDownControl?.HideBackstage();
        }
    }

    public class BackstageViewTabItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public Control ContentControl { get; set; }
        public bool Selected { get; set; }
    }

    public class BackstageViewClientControl : Panel
    {
    }

    /// <summary>The backstage view: a panel over the form with a column of tab buttons and the selected tab's content.</summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel tabs = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 140, FlowDirection = FlowDirection.TopDown, BackColor = Color.SteelBlue };
        private BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Visible = false;
        }

        public List<BackstageViewTabItem> Items { get; } = new List<BackstageViewTabItem>();
        public BackstageViewShowRibbonItems BackstageViewShowRibbonItems { get; set; }
        public Control OwnerControl { get; set; }
        /// <summary>
        /// This index is only stored. EndInit picks SelectedTab, or else the first item, and
        /// setting SelectedTab does not update this index, whereas in DevExpress the two stay in
        /// step.
        /// </summary>
        public int SelectedTabIndex { get; set; }

        public BackstageViewTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                foreach (var i in Items)
                    if (i.ContentControl != null) i.ContentControl.Visible = i == value;
            }
        }

        public event EventHandler Showing;

        public void BeginInit() { }

        public void EndInit()
        {
            Controls.Add(tabs);
            var close = new Button { Text = "←", Width = 130, AutoSize = true, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            close.Click += (s, e) => HideBackstage();
            tabs.Controls.Add(close);
            foreach (var i in Items)
            {
                var item = i;
                var b = new Button { Text = item.Caption, Width = 130, AutoSize = true, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => SelectedTab = item;
                tabs.Controls.Add(b);
                if (item.ContentControl != null) item.ContentControl.Dock = DockStyle.Fill;
            }
            foreach (Control c in Controls) if (c != tabs) c.BringToFront();
            SelectedTab = selectedTab ?? Items.FirstOrDefault();
        }

        public void ShowBackstage()
        {
            Showing?.Invoke(this, EventArgs.Empty);
            Dock = DockStyle.Fill;
            Visible = true;
            BringToFront();
        }

        public void HideBackstage()
        {
            Visible = false;
        }
    }

    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }

    public enum RecentPinButtonVisibility { Default, Always, Never }

    public class RecentItemBase : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public event RecentItemEventHandler ItemClick;
        internal void RaiseItemClick() => ItemClick?.Invoke(this, new RecentItemEventArgs(this));
    }

    public class RecentPinItem : RecentItemBase
    {
        public string Description { get; set; }
        /// <summary>
        /// No pin button is drawn and items are never pinned here, whatever this value is, unlike
        /// the DevExpress recent list.
        /// </summary>
        public RecentPinButtonVisibility PinButtonVisibility { get; set; }
    }

    public class RecentTabItem : RecentItemBase
    {
        public RecentStackPanel TabPanel { get; set; } = new RecentStackPanel();
    }

    public class RecentItemCollection : BindingList<RecentItemBase>
    {
        public void AddRange(RecentItemBase[] items)
        {
            RaiseListChangedEvents = false;
            foreach (var i in items) Add(i);
            RaiseListChangedEvents = true;
            ResetBindings();
        }
    }

    public class RecentStackPanel : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public RecentItemBase SelectedItem { get; set; }
        public RecentItemCollection Items { get; } = new RecentItemCollection();
    }

    /// <summary>Lists the main panel's tabs on the left and the chosen tab's items on the right.</summary>
    public class RecentItemControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel tabsPanel = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private RecentStackPanel mainPanel;
        private RecentTabItem selectedTab;

        public RecentItemControl()
        {
            Controls.Add(itemsPanel);
            Controls.Add(tabsPanel);
        }

        public BorderStyles BorderStyle { get; set; }
        public RecentStackPanel DefaultContentPanel { get; set; }
        /// <summary>
        /// Title and ShowTitle are stored but never drawn, since refreshTabs shows only the main
        /// panel's caption. DefaultContentPanel is not shown either when no tab is selected.
        /// </summary>
        public bool ShowTitle { get; set; }
        public string Title { get; set; }

        public RecentStackPanel MainPanel
        {
            get { return mainPanel; }
            set
            {
                mainPanel = value;
                mainPanel.Items.ListChanged += (s, e) => refreshTabs();
            }
        }

        public RecentTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                refreshItems();
            }
        }

        private void tabItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (sender == selectedTab?.TabPanel?.Items) refreshItems();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            refreshTabs();
            refreshItems();
        }

        private void refreshTabs()
        {
            tabsPanel.Controls.Clear();
            if (mainPanel == null) return;
            tabsPanel.Controls.Add(new Label { Text = mainPanel.Caption, AutoSize = true, Font = new Font(Font.FontFamily, 12) });
            foreach (var t in mainPanel.Items.OfType<RecentTabItem>())
            {
                var tab = t;
                var b = new Button { Text = tab.Caption, AutoSize = true, MinimumSize = new Size(240, 0), TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => SelectedTab = tab;
                tab.TabPanel.Items.ListChanged -= tabItems_ListChanged;
                tab.TabPanel.Items.ListChanged += tabItems_ListChanged;
                tabsPanel.Controls.Add(b);
            }
        }

        private void refreshItems()
        {
            itemsPanel.Controls.Clear();
            var panel = selectedTab?.TabPanel;
            if (panel == null) return;
            itemsPanel.Controls.Add(new Label { Text = panel.Caption, AutoSize = true, Font = new Font(Font.FontFamily, 12) });
            foreach (var i in panel.Items)
            {
                var item = i;
                var l = new LinkLabel { Text = item.Caption + ((item as RecentPinItem)?.Description is string d ? "\n" + d : ""), AutoSize = true, Margin = new Padding(3, 3, 3, 9) };
                l.LinkClicked += (s, e) => item.RaiseItemClick();
                itemsPanel.Controls.Add(l);
            }
        }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>Tabbed MDI is shown as plain MDI: the child windows live in the parent's client area.</summary>
    public class XtraTabbedMdiManager : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public XtraTabbedMdiManager(System.ComponentModel.IContainer container) { container?.Add(this); }
        public System.Windows.Forms.Form MdiParent { get; set; }
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPageHeaders }
}
