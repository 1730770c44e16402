// Stand-in for DevComponents DotNetBar: the containers that show items. RibbonControl holds one RibbonStrip
// (its tabs) and the RibbonPanels; RibbonBar and Bar show their items as tool strip buttons (an item with
// sub-items opens a drop-down of them); SideBar shows its panel items with the controls they host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tool strip that shows a SubItemsCollection.</summary>
    internal class ItemStrip : ToolStrip
    {
        readonly SubItemsCollection source;

        internal ItemStrip(SubItemsCollection source)
        {
            this.source = source;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Fill;
            CanOverflow = true;
        }

        internal void Rebuild()
        {
            SuspendLayout();
            Items.Clear();
            BaseItem.Fill(Items, source, false);
            ResumeLayout();
        }
    }

    /// <summary>A tool bar on a dialog (the forms' designer code begins and ends its initialisation).</summary>
    public class Bar : Control, IItemHost, ISupportInitialize
    {
        readonly ItemStrip strip;

        public Bar()
        {
            Items = new SubItemsCollection(this);
            strip = new ItemStrip(Items);
            Controls.Add(strip);
        }

        public SubItemsCollection Items { get; }
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        void IItemHost.ItemsChanged() { strip.Rebuild(); }
        void IItemHost.ItemChanged(BaseItem item) { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A group of commands on a ribbon panel, its title (Text) underneath.</summary>
    public class RibbonBar : Control, IItemHost
    {
        readonly ItemStrip strip;
        readonly Label title = new Label { Dock = DockStyle.Bottom, Height = 15, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray };
        bool titleVisible = true;

        public RibbonBar()
        {
            Items = new SubItemsCollection(this);
            strip = new ItemStrip(Items) { AutoSize = false };
            Controls.Add(strip);
            Controls.Add(title);
        }

        public SubItemsCollection Items { get; }
        /// <summary>
        /// Only kept. The library's RibbonBar, when this is true, collapses a bar that lacks room
        /// into a single button that drops down its items; this stub never collapses the bar.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public bool TitleVisible { get { return titleVisible; } set { titleVisible = value; ShowTitle(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            ShowTitle();
            base.OnTextChanged(e);
        }

        void ShowTitle()
        {
            title.Text = Text;
            title.Visible = titleVisible && !string.IsNullOrEmpty(Text);
        }

        void IItemHost.ItemsChanged() { strip.Rebuild(); FitWidth(); }
        void IItemHost.ItemChanged(BaseItem item) { FitWidth(); }

        /// <summary>Grows or shrinks the bar to the width its shown items need.</summary>
        void FitWidth()
        {
            int width = strip.GetPreferredSize(Size.Empty).Width + Padding.Horizontal + 4;
            if (titleVisible && !string.IsNullOrEmpty(Text)) width = Math.Max(width, TextRenderer.MeasureText(Text, title.Font).Width + 8);
            Width = width;
        }
    }

    /// <summary>The page of a ribbon tab; holds RibbonBars.</summary>
    public class RibbonPanel : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>The tab row of a RibbonControl; one tab is checked and the parent shows that tab's panel only.</summary>
    public class RibbonStrip : Control, IItemHost
    {
        readonly ItemStrip strip;
        bool syncing;

        public RibbonStrip()
        {
            Items = new SubItemsCollection(this);
            strip = new ItemStrip(Items);
            Controls.Add(strip);
        }

        public SubItemsCollection Items { get; }

        void IItemHost.ItemsChanged() { strip.Rebuild(); Sync(null); }
        void IItemHost.ItemChanged(BaseItem item) { Sync(item as RibbonTabItem); }

        /// <summary>Keeps one shown tab checked (the one just checked, else the first checked, else the first shown) and shows its panel alone.</summary>
        internal void Sync(RibbonTabItem changed)
        {
            if (syncing) return;
            syncing = true;
            RibbonTabItem selected = changed != null && changed.Checked && changed.Visible ? changed : null;
            foreach (BaseItem item in Items)
                if (selected == null && item is RibbonTabItem && item.Checked && item.Visible) selected = (RibbonTabItem)item;
            foreach (BaseItem item in Items)
                if (selected == null && item is RibbonTabItem && item.Visible) selected = (RibbonTabItem)item;
            foreach (BaseItem item in Items)
                if (item is RibbonTabItem) item.Checked = item == selected;
            if (Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c is RibbonPanel) c.Visible = selected != null && c == selected.Panel;
            syncing = false;
        }
    }

    /// <summary>The ribbon: a RibbonStrip with the tabs on top, the checked tab's RibbonPanel below.</summary>
    public class RibbonControl : Control
    {
        const int StripHeight = 30;
        readonly RibbonStrip strip = new RibbonStrip();

        public RibbonControl() { Controls.Add(strip); }

        public SubItemsCollection Items { get { return strip.Items; } }
        /// <summary>
        /// Items added here are kept but never shown, because the collection has no host and
        /// nothing in this control draws it. The library's RibbonControl shows these items in its
        /// quick access toolbar.
        /// </summary>
        public SubItemsCollection QuickToolbarItems { get; } = new SubItemsCollection(null);
        /// <summary>
        /// Tab groups are only kept, and no group caption is drawn over the tabs. The library's
        /// ribbon draws each group's caption above the tabs that belong to it.
        /// </summary>
        public RibbonTabItemGroupCollection TabGroups { get; } = new RibbonTabItemGroupCollection();
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Only kept, because this stub shows no key tips. Those are the letters the library's
        /// ribbon lays over its items when Alt is pressed.
        /// </summary>
        public Font KeyTipsFont { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool UseCustomizeDialog { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel) strip.Sync(null);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            strip.SetBounds(0, 0, Width, StripHeight);
            foreach (Control c in Controls)
                if (c is RibbonPanel) c.SetBounds(0, StripHeight, Width, Math.Max(0, Height - StripHeight - Padding.Bottom));
        }
    }

    /// <summary>A side bar of panels: a header button per shown panel (a click expands it) and the expanded panel's hosted controls.</summary>
    public class SideBar : Control, IItemHost
    {
        const int HeaderHeight = 26;
        readonly Dictionary<SideBarPanelItem, Button> headers = new Dictionary<SideBarPanelItem, Button>();
        readonly List<Button> order = new List<Button>();
        readonly List<Control> hosted = new List<Control>();
        readonly List<Control> shown = new List<Control>();
        SideBarPanelItem expanded;
        Font bold;

        public SideBar() { Panels = new SubItemsCollection(this); }

        public SubItemsCollection Panels { get; }

        public SideBarPanelItem ExpandedPanel
        {
            get { return expanded; }
            set { expanded = value; Rebuild(); }
        }

        void IItemHost.ItemsChanged() { Rebuild(); }
        void IItemHost.ItemChanged(BaseItem item) { Rebuild(); }

        void Rebuild()
        {
            SuspendLayout();
            order.Clear();
            shown.Clear();
            foreach (Button b in headers.Values) b.Visible = false;
            foreach (BaseItem item in Panels)
            {
                SideBarPanelItem panel = item as SideBarPanelItem;
                if (panel == null || !panel.Visible) continue;
                Button header;
                if (!headers.TryGetValue(panel, out header))
                {
                    header = new Button { Tag = panel, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                    header.Click += delegate { ExpandedPanel = panel; };
                    headers.Add(panel, header);
                    Controls.Add(header);
                }
                header.Text = panel.Text;
                header.Font = panel.FontBold ? bold ?? (bold = new Font(Font, FontStyle.Bold)) : Font;
                header.Visible = true;
                order.Add(header);
                foreach (BaseItem sub in panel.SubItems)
                {
                    ControlContainerItem container = sub as ControlContainerItem;
                    if (container == null || container.Control == null) continue;
                    if (container.Control.Parent != this) Controls.Add(container.Control);
                    if (!hosted.Contains(container.Control)) hosted.Add(container.Control);
                    if (panel == expanded && container.Visible) shown.Add(container.Control);
                }
            }
            foreach (Control c in hosted) c.Visible = shown.Contains(c);
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int top = 0, bottom = Height, i = 0;
            for (; i < order.Count; i++)
            {
                order[i].SetBounds(0, top, Width, HeaderHeight);
                top += HeaderHeight;
                if (order[i].Tag == expanded) { i++; break; }
            }
            for (int j = order.Count - 1; j >= i; j--)
            {
                bottom -= HeaderHeight;
                order[j].SetBounds(0, bottom, Width, HeaderHeight);
            }
            int h = shown.Count == 0 ? 0 : Math.Max(0, bottom - top) / shown.Count;
            foreach (Control c in shown) { c.SetBounds(0, top, Width, h); top += h; }
        }
    }
}
