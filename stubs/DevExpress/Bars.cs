// Replacement for DevExpress.XtraBars: bar items, bars and pop-up menus as Windows Forms tool strips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public SvgImage SvgImage { get; set; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        private BarItemVisibility visibility;
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public event ItemClickEventHandler ItemClick;
        internal event EventHandler Changed;

        public void PerformClick() => OnClick();

        protected virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));

        /// <summary>A tool strip item standing for this bar item.</summary>
        internal virtual ToolStripItem CreateStripItem()
        {
            // The strip item carries only the caption and alignment, so ImageOptions images are
            // not drawn in this stub, unlike DevExpress, which shows the item's image.
            var b = new ToolStripButton(Caption) { Tag = this, Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left };
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }

    public class BarButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateStripItem()
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null) return base.CreateStripItem();
            var b = new ToolStripDropDownButton(Caption) { Tag = this };
            b.DropDownOpening += (s, e) => DropDownControl.FillDropDown(b.DropDown);
            b.DropDown = new ToolStripDropDownMenu();
            b.DropDown.Items.Add("");
            return b;
        }
    }

    public class BarToggleSwitchItem : BarItem
    {
        private bool isChecked;

        /// <summary>
        /// Setting Checked from code does not change the tool strip button's check mark in this
        /// stub, whereas a DevExpress toggle switch shows the new state.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateStripItem()
        {
            var b = (ToolStripButton)base.CreateStripItem();
            b.CheckOnClick = true;
            return b;
        }
    }

    public class BarItemLinkCollection : List<BarItem>
    {
        public new void Add(BarItem item) => base.Add(item);
    }

    public class BarItems : List<BarItem>
    {
        public void AddRange(BarItem[] items) => base.AddRange(items);
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public object Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void AddItem(BarItem item) => ItemLinks.Add(item);

        internal void FillDropDown(ToolStripDropDown dropDown)
        {
            dropDown.Items.Clear();
            foreach (var i in ItemLinks.Where(z => z.Visibility != BarItemVisibility.Never))
            {
                var item = i;
                dropDown.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => item.PerformClick()) { Tag = item });
            }
        }

        public void ShowPopup(Point p)
        {
            var menu = new ContextMenuStrip();
            FillDropDown(menu);
            menu.Show(p);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] items) => base.AddRange(items);
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
    }

    public class Bars : List<Bar>
    {
        public void AddRange(Bar[] bars) => base.AddRange(bars);
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public bool AllowCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public Bars Bars { get; } = new Bars();
        public List<Control> DockControls { get; } = new List<Control>();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>Puts each stand-alone bar's items on its dock control as a tool strip.</summary>
        public void EndInit()
        {
            // Only bars placed on a stand-alone dock control are shown in this stub; DevExpress
            // also docks bars to the form's edges by their DockStyle.
            foreach (var bar in Bars.Where(b => b.StandaloneBarDockControl != null))
            {
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (var link in bar.LinksPersistInfo)
                {
                    var si = link.Item.CreateStripItem();
                    si.Visible = link.Item.Visibility != BarItemVisibility.Never;
                    strip.Items.Add(si);
                }
                bar.StandaloneBarDockControl.Controls.Add(strip);
            }
        }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl
    {
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(object button) { Button = button; }
        public object Button { get; }
    }
}
