// Replacement for DevExpress.XtraLayout: the layout control keeps the designer's control bounds; its
// items give the captions, the visibility and enabling of their controls, and tabbed groups show only
// the selected page's items, with a strip of page buttons to switch pages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Padding(int all) : this(all, all, all, all) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeAndAlignItems }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class BaseLayoutItemOptionsToolTip
    {
        public DefaultBoolean IconAllowHtmlString { get; set; }
        public bool IconImmediateToolTip { get; set; }
        public string IconToolTip { get; set; }
        public ToolTipIconType IconToolTipIconType { get; set; }
        public string IconToolTipTitle { get; set; }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private LayoutVisibility visibility;
        private string text;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        /// <summary>
        /// Padding, Spacing, MinSize, MaxSize and SizeConstraintsType are stored but never read in
        /// this stub, as controls keep their designer bounds; DevExpress uses them when it sizes
        /// and arranges the items.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool StartNewLine { get; set; }
        public bool TextVisible { get; set; } = true;
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public object Tag { get; set; }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();

        public BaseLayoutItem Parent { get; internal set; }
        internal LayoutControl Owner { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Changed(); }
        }

        protected void Changed()
        {
            var root = this;
            while (root.Parent != null) root = root.Parent;
            root.Owner?.UpdateItems();
        }

        /// <summary>The item's place in the layout control's coordinates.</summary>
        internal Point AbsoluteLocation => Parent == null ? Location : new Point(Parent.AbsoluteLocation.X + Location.X, Parent.AbsoluteLocation.Y + Location.Y);
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
    }

    public class SplitterItem : BaseLayoutItem
    {
    }

    public class LayoutItems : List<BaseLayoutItem>
    {
        private readonly BaseLayoutItem owner;
        public LayoutItems(BaseLayoutItem owner) { this.owner = owner; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var i in items) i.Parent = owner;
            base.AddRange(items);
        }
    }

    public class AppearanceGroup : AppearanceObject
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool enabled = true;
        private bool pageEnabled = true;

        public LayoutControlGroup()
        {
            Items = new LayoutItems(this);
        }

        public LayoutItems Items { get; }
        public bool AllowHide { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public AppearanceGroup AppearanceGroup { get; } = new AppearanceGroup();
        public List<BaseButton> CustomHeaderButtons { get; } = new List<BaseButton>();

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool PageEnabled
        {
            get { return pageEnabled; }
            set { pageEnabled = value; Changed(); }
        }

        public event BaseButtonEventHandler CustomButtonClick;

        internal void RaiseCustomButtonClick(BaseButton button) => CustomButtonClick?.Invoke(this, new BaseButtonEventArgs(button));
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutControlGroup PrevPage { get; }
        public LayoutControlGroup Page { get; }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup selectedTabPage;

        public TabbedControlGroup()
        {
            TabPages = new LayoutItems(this);
        }

        public LayoutItems TabPages { get; }

        public LayoutControlGroup SelectedTabPage
        {
            get { return selectedTabPage; }
            set
            {
                if (selectedTabPage == value) return;
                var prev = selectedTabPage;
                selectedTabPage = value;
                Changed();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(selectedTabPage); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? (LayoutControlGroup)TabPages[value] : null; }
        }

        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool UseParentAutoScaleFactor { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private readonly List<Control> extras = new List<Control>();
        private bool initializing;
        // The form's auto-scaling moves and sizes the controls; the items' designer sizes follow by this factor.
        private SizeF scale = new SizeF(1, 1);

        public LayoutControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        /// <summary>
        /// AllowCustomization is stored but never read, so no runtime customization menu or form
        /// appears, unlike DevExpress, where it lets the user rearrange the layout at runtime.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (root != null) root.Owner = this;
            }
        }

        public void BeginInit() { initializing = true; }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height);
            base.ScaleControl(factor, specified);
        }

        /// <summary>A designer position in the control's (scrolled) client coordinates, as its controls have.</summary>
        private Point scaled(Point p) => new Point((int)(p.X * scale.Width) + AutoScrollPosition.X, (int)(p.Y * scale.Height) + AutoScrollPosition.Y);

        /// <summary>A bordered group's frame: around its controls and their captions, with room for its own caption.</summary>
        private Rectangle frame(LayoutControlGroup group)
        {
            var bounds = all(group).OfType<LayoutControlItem>().Where(z => z.Control != null).Select(z =>
            {
                var b = z.Control.Bounds;
                var text = z.TextVisible && !string.IsNullOrEmpty(z.Text) && z.TextLocation != Locations.Top ? (int)(z.TextSize.Width * scale.Width) + 5 : 0;
                return Rectangle.FromLTRB(b.Left - text, b.Top, b.Right, b.Bottom);
            }).ToList();
            if (bounds.Count == 0)
                return new Rectangle(scaled(group.AbsoluteLocation), new Size((int)(group.Size.Width * scale.Width), (int)(group.Size.Height * scale.Height)));
            var r = bounds.Aggregate(Rectangle.Union);
            return Rectangle.FromLTRB(r.Left - 8, r.Top - Font.Height - 12, r.Right + 8, r.Bottom + 8);
        }

        public void EndInit()
        {
            initializing = false;
            UpdateItems();
        }

        private IEnumerable<BaseLayoutItem> all(BaseLayoutItem item)
        {
            yield return item;
            var children = (item as LayoutControlGroup)?.Items ?? (item as TabbedControlGroup)?.TabPages;
            if (children != null)
                foreach (var c in children)
                foreach (var i in all(c))
                    yield return i;
        }

        private static bool shown(BaseLayoutItem item)
        {
            for (var i = item; i != null; i = i.Parent)
            {
                // Only Never hides an item here, so an item set to OnlyInCustomization stays
                // visible at runtime, unlike DevExpress, which shows such items only while the
                // layout is being customized.
                if (i.Visibility == LayoutVisibility.Never) return false;
                if (i.Parent is TabbedControlGroup t && t.SelectedTabPage != null && t.SelectedTabPage != i) return false;
            }
            return true;
        }

        private static bool enabled(BaseLayoutItem item)
        {
            for (var i = item; i != null; i = i.Parent)
                if (i is LayoutControlGroup g && (!g.Enabled || !g.PageEnabled)) return false;
            return true;
        }

        /// <summary>Shows, hides and enables the item controls and rebuilds page strips and header buttons.</summary>
        internal void UpdateItems()
        {
            if (initializing || root == null) return;
            SuspendLayout();
            foreach (var c in extras) { Controls.Remove(c); c.Dispose(); }
            extras.Clear();
            foreach (var item in all(root).ToList())
            {
                if (item is LayoutControlItem li && li.Control != null)
                {
                    li.Control.Visible = shown(li);
                    li.Control.Enabled = enabled(li);
                }
                if (item is TabbedControlGroup tg && shown(tg))
                {
                    var strip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, Location = scaled(tg.AbsoluteLocation), AutoSize = true };
                    foreach (LayoutControlGroup page in tg.TabPages)
                    {
                        var p = page;
                        var b = new ToolStripButton(p.Text) { Checked = p == tg.SelectedTabPage, Enabled = p.PageEnabled && p.Visibility != LayoutVisibility.Never };
                        b.Click += (s, e) => tg.SelectedTabPage = p;
                        strip.Items.Add(b);
                    }
                    if (tg.TextLocation == Locations.Bottom) strip.Top = tg.AbsoluteLocation.Y + tg.Size.Height - strip.PreferredSize.Height;
                    extras.Add(strip);
                }
                if (item is LayoutControlGroup g && g.CustomHeaderButtons.Count > 0 && shown(g))
                {
                    foreach (var hb in g.CustomHeaderButtons.Where(z => z.Visible))
                    {
                        var btn = hb;
                        // Every visible custom header button becomes the same flat × button,
                        // whatever its type or settings, unlike DevExpress, where a custom header
                        // button shows the caption or image set for it.
                        var b = new Button { Text = "×", Size = new Size(22, 22), Tag = g, Enabled = btn.Enabled, FlatStyle = FlatStyle.Flat };
                        b.Click += (s, e) => g.RaiseCustomButtonClick(btn);
                        extras.Add(b);
                    }
                }
            }
            foreach (var c in extras)
            {
                Controls.Add(c);
                c.BringToFront();
            }
            ResumeLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Header buttons sit at the top right of their group's frame, which follows the controls.
            foreach (var group in extras.Where(z => z.Tag is LayoutControlGroup).GroupBy(z => (LayoutControlGroup)z.Tag))
            {
                var f = frame(group.Key);
                var i = 0;
                foreach (var b in group)
                    b.Location = new Point(f.Right - 26 * ++i, f.Top + 2);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            var g = e.Graphics;
            foreach (var item in all(root).Where(shown))
            {
                if (string.IsNullOrEmpty(item.Text) || !item.TextVisible) continue;
                if (item is LayoutControlItem li && li.Control != null)
                {
                    // Only Top is honoured: any other TextLocation, Right and Bottom included,
                    // puts the caption left of the control, unlike DevExpress, which places the
                    // caption on the chosen side.
                    var x = li.TextLocation == Locations.Top ? li.Control.Left : li.Control.Left - (li.TextSize.Width > 0 ? (int)(li.TextSize.Width * scale.Width) : (int)g.MeasureString(li.Text, Font).Width) - 5;
                    var y = li.TextLocation == Locations.Top ? li.Control.Top - Font.Height - 3 : li.Control.Top + 3;
                    TextRenderer.DrawText(g, li.Text, Font, new Point(x, y), li.Control.Enabled ? ForeColor : SystemColors.GrayText);
                }
                else if (item is SimpleLabelItem)
                    TextRenderer.DrawText(g, item.Text, Font, scaled(item.AbsoluteLocation) + new Size(5, 5), ForeColor);
                else if (item is LayoutControlGroup lg && lg.GroupBordersVisible && !(lg.Parent is TabbedControlGroup))
                {
                    var r = frame(lg);
                    using (var f = new Font(Font, FontStyle.Bold))
                        TextRenderer.DrawText(g, lg.Text, f, new Point(r.X + 5, r.Y + 5), ForeColor);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, Math.Max(r.Width - 1, 1), Math.Max(r.Height - 1, 1));
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public class BaseButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class BaseCloseButton : BaseButton
    {
    }
}
