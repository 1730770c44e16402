// Stand-in for DevComponents DotNetBar: the item model. Items are not controls; a container (Bar, RibbonBar,
// RibbonStrip, SideBar) shows them. In bars each item is shown through a ToolStrip item (its "view"), so that
// Text, Visible, Enabled, Checked and Image set on an item show at once and a click on the view raises Click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows items: told when its item lists change and when an item changes.</summary>
    internal interface IItemHost
    {
        void ItemsChanged();
        void ItemChanged(BaseItem item);
    }

    /// <summary>The items of a container or the sub-items of an item, in order.</summary>
    public class SubItemsCollection : IEnumerable<BaseItem>
    {
        readonly List<BaseItem> list = new List<BaseItem>();
        internal readonly object Owner;

        internal SubItemsCollection(object owner) { Owner = owner; }

        public int Count { get { return list.Count; } }
        public BaseItem this[int index] { get { return list[index]; } }

        public void Add(BaseItem item) { Insert(item); Changed(); }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items) Insert(item);
            Changed();
        }

        public void Remove(BaseItem item)
        {
            if (!list.Remove(item)) return;
            item.Collection = null;
            item.View = null;
            Changed();
        }

        void Insert(BaseItem item)
        {
            if (item.Collection != null) item.Collection.Remove(item);
            item.Collection = this;
            list.Add(item);
        }

        void Changed()
        {
            IItemHost host = BaseItem.HostOf(Owner);
            if (host != null) host.ItemsChanged();
        }

        public IEnumerator<BaseItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BaseItem : Component
    {
        string text = "";
        bool visible = true, enabled = true, isChecked;
        internal SubItemsCollection Collection;
        internal ToolStripItem View;

        public BaseItem() { SubItems = new SubItemsCollection(this); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; }
        public event EventHandler Click;

        public virtual string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }

        public override string ToString() { return Text; }

        internal void RaiseClick()
        {
            if (enabled && Click != null) Click(this, EventArgs.Empty);
        }

        /// <summary>The control that shows the item (through its parent items), or null.</summary>
        internal IItemHost Host { get { return HostOf(Collection == null ? null : Collection.Owner); } }

        internal static IItemHost HostOf(object owner)
        {
            BaseItem item;
            while ((item = owner as BaseItem) != null) owner = item.Collection == null ? null : item.Collection.Owner;
            return owner as IItemHost;
        }

        /// <summary>Shows a changed value on the item's view and tells its container.</summary>
        internal void Changed()
        {
            Apply();
            FitView();
            IItemHost host = Host;
            if (host != null) host.ItemChanged(this);
        }

        /// <summary>Makes the view that shows the item in a tool bar (inMenu false) or in a drop-down menu.</summary>
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view;
            if (inMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                Fill(menuItem.DropDownItems, SubItems, true);
                view = menuItem;
            }
            else if (SubItems.Count > 0)
            {
                ToolStripDropDownButton dropDown = new ToolStripDropDownButton();
                Fill(dropDown.DropDownItems, SubItems, true);
                view = dropDown;
            }
            else view = new ToolStripButton();
            view.Click += delegate { RaiseClick(); };
            return view;
        }

        /// <summary>Copies the item's state to its view.</summary>
        internal virtual void Apply()
        {
            if (View == null) return;
            if (!(View is ToolStripControlHost)) View.Text = text;
            View.Available = visible;
            View.Enabled = enabled;
            ToolStripButton button = View as ToolStripButton;
            if (button != null) button.Checked = isChecked;
            ToolStripMenuItem menuItem = View as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = isChecked;
        }

        /// <summary>Sizes the view to its text and image again (Mono's tool strip keeps the old width) and lays out its strip.</summary>
        internal void FitView()
        {
            if (View == null || !View.AutoSize || View is ToolStripControlHost) return;
            int width = View.GetPreferredSize(Size.Empty).Width;
            if (width == View.Width) return;
            View.Width = width;
            if (View.Owner != null) View.Owner.PerformLayout();
        }

        /// <summary>Adds the views of the items to a tool strip's or a menu's item list; a gallery's items go in line.</summary>
        internal static void Fill(ToolStripItemCollection target, SubItemsCollection items, bool inMenu)
        {
            foreach (BaseItem item in items)
            {
                if (item is GalleryContainer) { Fill(target, item.SubItems, inMenu); continue; }
                if (item is RibbonTabItemGroup) continue;
                item.View = item.CreateView(inMenu);
                target.Add(item.View);
                item.Apply();
                item.FitView();
            }
        }

        internal FixedHost ControlView;

        /// <summary>The one view that hosts a control of the item (a control has one parent), at the control's size.</summary>
        internal ToolStripControlHost HostView(Control control)
        {
            if (ControlView == null || ControlView.Control != control)
            {
                if (ControlView != null) GC.SuppressFinalize(ControlView);
                ControlView = new FixedHost(control);
            }
            ControlView.Fit(control.Size);
            return ControlView;
        }
    }

    /// <summary>A command button; with sub-items it opens a drop-down of them.</summary>
    public class ButtonItem : BaseItem
    {
        Image image;
        eImagePosition imagePosition;
        Color foreColor = Color.Empty;

        public bool AutoExpandOnClick { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public eImagePosition ImagePosition { get { return imagePosition; } set { imagePosition = value; Changed(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed(); } }

        internal override void Apply()
        {
            base.Apply();
            if (View == null) return;
            View.Image = image;
            bool inMenu = View is ToolStripMenuItem;
            View.ImageScaling = inMenu ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            View.TextImageRelation = imagePosition == eImagePosition.Top && !inMenu ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            if (!foreColor.IsEmpty) View.ForeColor = foreColor;
        }
    }

    public class LabelItem : BaseItem
    {
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }

        internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripLabel(); }
    }

    /// <summary>A text box in a bar.</summary>
    public class TextBoxItem : BaseItem
    {
        readonly TextBox box = new TextBox { Width = 64 };

        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public int TextBoxWidth { get { return box.Width; } set { box.Width = value; Changed(); } }
        public Color WatermarkColor { get; set; }

        internal override ToolStripItem CreateView(bool inMenu) { return HostView(box); }

        internal override void Apply()
        {
            base.Apply();
            if (View != null) ControlView.Fit(box.Size);
        }
    }

    /// <summary>A drop-down list in a bar; also an entry of a combo box, shown by its Text.</summary>
    public class ComboBoxItem : BaseItem
    {
        ComboBox combo;

        public ComboBoxItem() { }
        public ComboBoxItem(string p0, string p1) { Name = p0; Text = p1; }

        ComboBox Combo
        {
            get
            {
                if (combo == null)
                {
                    combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 64 };
                    combo.SelectedIndexChanged += delegate { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); };
                    combo.Click += delegate { RaiseClick(); };
                    combo.SelectionChangeCommitted += delegate { RaiseClick(); };
                }
                return combo;
            }
        }

        public event EventHandler SelectedIndexChanged;
        public ComboBox.ObjectCollection Items { get { return Combo.Items; } }
        public object SelectedItem { get { return Combo.SelectedItem; } set { Combo.SelectedItem = value; } }
        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }
        public int ComboWidth { get { return Combo.Width; } set { Combo.Width = value; Changed(); } }
        public int DropDownHeight { get { return Combo.DropDownHeight; } set { Combo.DropDownHeight = value; } }
        public int ItemHeight { get { return Combo.ItemHeight; } set { Combo.ItemHeight = value; } }

        public override string Text
        {
            get { return combo != null && combo.SelectedIndex >= 0 ? combo.Text : base.Text; }
            set { base.Text = value; if (combo != null) combo.Text = value; }
        }

        internal override ToolStripItem CreateView(bool inMenu) { return HostView(Combo); }

        internal override void Apply()
        {
            base.Apply();
            if (View != null) ControlView.Fit(combo.Size);
        }
    }

    /// <summary>A slider with its caption; Value stays within Minimum..Maximum and ValueChanged follows every change.</summary>
    public class SliderItem : BaseItem
    {
        int value, minimum, maximum = 100;
        Panel panel;
        Label label;
        TrackBar track;

        public event EventHandler ValueChanged;
        public eSliderLabelPosition LabelPosition { get; set; }
        public int LabelWidth { get; set; } = 38;
        public Color TextColor { get; set; }
        public int Minimum { get { return minimum; } set { minimum = value; Value = this.value; Changed(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Value = this.value; Changed(); } }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Changed();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (panel == null)
            {
                track = new TrackBar { AutoSize = false, TickStyle = TickStyle.None, Dock = DockStyle.Fill };
                track.ValueChanged += delegate { Value = track.Value; };
                label = new Label { TextAlign = ContentAlignment.MiddleCenter, Height = 18 };
                panel = new Panel();
                panel.Controls.Add(track);
                panel.Controls.Add(label);
            }
            return HostView(panel);
        }

        internal override void Apply()
        {
            base.Apply();
            if (panel == null || View == null) return;
            label.Text = Text;
            label.Dock = LabelPosition == eSliderLabelPosition.Top ? DockStyle.Top : LabelPosition == eSliderLabelPosition.Left ? DockStyle.Left : DockStyle.Right;
            label.Width = Math.Max(LabelWidth, TextRenderer.MeasureText(Text, label.Font).Width + 8);
            if (!TextColor.IsEmpty) label.ForeColor = TextColor;
            panel.Size = LabelPosition == eSliderLabelPosition.Top ? new Size(120, 46) : new Size(120 + label.Width, 30);
            ControlView.Fit(panel.Size);
            track.Minimum = minimum;
            track.Maximum = maximum;
            track.Value = value;
        }
    }

    /// <summary>Hosts a control in a tool strip at the size it is given (not the control's preferred size).</summary>
    internal class FixedHost : ToolStripControlHost
    {
        Size want;

        internal FixedHost(Control control) : base(control) { AutoSize = false; }

        internal void Fit(Size size)
        {
            want = size;
            Size = size;
            Control.Size = size;
        }

        public override Size GetPreferredSize(Size constrainingSize) { return want; }

        protected override void OnBoundsChanged()
        {
            Control.Size = want;
            base.OnBoundsChanged();
        }
    }

    /// <summary>Hosts a control: in a bar through a tool strip host, in a side bar panel directly.</summary>
    public class ControlContainerItem : BaseItem
    {
        Control control;

        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                IItemHost host = Host;
                if (host != null) host.ItemsChanged();
            }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return control == null ? (ToolStripItem)new ToolStripLabel() : HostView(control);
        }
    }

    /// <summary>A group of items; its items are shown in line where it stands.</summary>
    public class GalleryContainer : BaseItem { }

    /// <summary>A panel of a SideBar: a header with its Text, and its ControlContainerItems' controls when expanded.</summary>
    public class SideBarPanelItem : BaseItem
    {
        public bool FontBold { get; set; }
    }

    /// <summary>A ribbon tab: checking it (a click, Select()) shows its Panel and hides the other tabs' panels.</summary>
    public class RibbonTabItem : BaseItem
    {
        RibbonPanel panel;
        Image image;

        public eButtonStyle ButtonStyle { get; set; }
        public Image HoverImage { get; set; }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public RibbonPanel Panel { get { return panel; } set { panel = value; Changed(); } }
        public event MouseEventHandler MouseDown;

        public void Select() { Checked = true; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripButton tab = new ToolStripButton { ImageScaling = ToolStripItemImageScaling.SizeToFit };
            tab.MouseDown += delegate (object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left) Select();
                if (MouseDown != null) MouseDown(this, e);
            };
            tab.Click += delegate { RaiseClick(); };
            return tab;
        }

        internal override void Apply()
        {
            base.Apply();
            if (View != null) View.Image = image;
        }
    }

    /// <summary>A group of ribbon tabs (only kept).</summary>
    public class RibbonTabItemGroup : BaseItem { }
}
