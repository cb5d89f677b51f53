// Stand-in for DevExpress.XtraLayout: a layout control places its items' controls (with their caption labels), groups and tabbed groups at the items' designer positions, stretched to the control's size.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left; set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }

    public class BaseItemCollection : System.Collections.ObjectModel.Collection<BaseLayoutItem>
    {
        readonly LayoutGroup owner;
        public BaseItemCollection(LayoutGroup owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { if (owner != null) item.Parent = owner; base.InsertItem(index, item); owner?.Owner?.RequestLayout(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner?.Owner?.RequestLayout(); }
    }
    public class LayoutGroupItemCollection : BaseItemCollection { public LayoutGroupItemCollection(LayoutGroup owner) : base(owner) { } }
    public class TabbedGroupsCollection : System.Collections.ObjectModel.Collection<LayoutControlGroup>
    {
        readonly TabbedGroup owner;
        public TabbedGroupsCollection(TabbedGroup owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] pages) { foreach (LayoutControlGroup p in pages) Add(p); }
        public LayoutControlGroup Add() { var g = new LayoutControlGroup(); Add(g); return g; }
        protected override void InsertItem(int index, LayoutControlGroup item) { item.Parent = owner; base.InsertItem(index, item); owner?.Owner?.RequestLayout(); }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AlignLocal, AlignInGroups }

    public class LayoutAppearance
    {
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject Control { get; } = new AppearanceObject();
    }
    public class OptionsPrintBase
    {
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceGroupCaption { get; } = new AppearanceObject();
    }
    public class OptionsItemText { public int TextToControlDistance { get; set; } = 5; }
    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class OptionsView { public bool UseDefaultDragAndDropRendering { get; set; } = true; }
    public class ItemImageOptions { public Image Image { get; set; } public int ImageIndex { get; set; } = -1; public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; } }

    /// <summary>An item of a layout: its position and size in its group, caption text and visibility.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        Point location; Size size = new Size(100, 24); string text = ""; bool textVisible = true; LayoutVisibility visibility;
        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; Owner?.RequestLayout(); } }
        public Point Location { get => location; set { location = value; Owner?.RequestLayout(); } }
        public Size Size { get => size; set { size = value; Owner?.RequestLayout(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public Rectangle Bounds => new Rectangle(location, size);
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.RequestLayout(); } }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Owner?.RequestLayout(); } }
        public bool Visible => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsPrintBase OptionsPrint { get; } = new OptionsPrintBase();
        public object Tag { get; set; }
        public BaseLayoutItem Parent { get; internal set; }
        public LayoutControl Owner { get { var p = this; while (p != null) { if (p is LayoutGroup g && g.owner != null) return g.owner; p = p.Parent; } return null; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public Control Control { get => control; set { control = value; Owner?.RequestLayout(); } }
        public bool ContentVisible { get; set; } = true;
        public int BestFitWeight { get; set; } = 100;
        public bool Enabled { get => control?.Enabled ?? true; set { if (control != null) control.Enabled = value; } }
    }
    public class EmptySpaceItem : LayoutControlItem { public EmptySpaceItem() { TextVisible = false; } }
    public class SimpleLabelItem : BaseLayoutItem { }

    public class LayoutGroup : BaseLayoutItem
    {
        internal LayoutControl owner;
        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        bool borders = true;
        public bool GroupBordersVisible { get => borders; set { borders = value; Owner?.RequestLayout(); } }
        public GroupStyle GroupStyle { get; set; }
        public ItemImageOptions CaptionImageOptions { get; } = new ItemImageOptions();
        public ItemImageOptions ContentImageOptions { get; } = new ItemImageOptions();
        public ItemImageOptions BackgroundImageOptions { get; } = new ItemImageOptions();
        public bool ExpandButtonVisible { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each change made before EndUpdate still lays
        /// the control out at once. This differs from DevExpress, where a group holds back its
        /// layout updates until EndUpdate. Here EndUpdate only requests one layout.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Owner?.RequestLayout();
        public void Clear() => Items.Clear();
        public void Remove(BaseLayoutItem item) => Items.Remove(item);
    }
    public class LayoutControlGroup : LayoutGroup { }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup prev, LayoutGroup page) { PrevPage = prev; Page = page; }
        public LayoutGroup PrevPage { get; }
        public LayoutGroup Page { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class TabbedGroup : BaseLayoutItem
    {
        int selected;
        internal TabControl tabs;
        public TabbedGroup() { TabPages = new TabbedGroupsCollection(this); TextVisible = false; }
        public TabbedGroupsCollection TabPages { get; }
        public int SelectedTabPageIndex { get => selected; set { if (value == selected) return; var prev = SelectedTabPage; selected = value; if (tabs != null && value >= 0 && value < tabs.TabCount) tabs.SelectedIndex = value; SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage)); } }
        public LayoutGroup SelectedTabPage { get => selected >= 0 && selected < TabPages.Count ? TabPages[selected] : null; set => SelectedTabPageIndex = TabPages.IndexOf(value as LayoutControlGroup); }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// SelectedPageChanging is never raised in this stub, unlike DevExpress, which raises it
        /// before the selected page changes. Only SelectedPageChanged fires here, after the index
        /// is already set.
        /// </summary>
        public event LayoutTabPageChangedEventHandler SelectedPageChanging;
        internal void OnTabsSelected(int index) { if (index != selected) SelectedTabPageIndex = index; }
    }
    public class TabbedControlGroup : TabbedGroup { }

    /// <summary>The layout control: places each item's control in its group's area, stretched with the control; the controls of HiddenItems are hidden.</summary>
    /// <summary>How a layout control moves the focus between its items: kept as set.</summary>
    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    /// <summary>
    /// Arrange scales each item's designer bounds by the ratio of ClientSize to Root.Size and shows
    /// captions, group frames and tabs as child WinForms controls: labels, group boxes and a tab
    /// control. This differs from DevExpress, which sizes items from their constraints and paints
    /// captions and group frames itself.
    /// </summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup root;
        bool initializing, arranging;
        readonly Dictionary<BaseLayoutItem, Control> decorations = new Dictionary<BaseLayoutItem, Control>();
        public LayoutControl() { HiddenItems = new LayoutGroupItemCollection(null); Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false }; }
        public LayoutControlGroup Root { get => root; set { root = value; if (root != null) root.owner = this; RequestLayout(); } }
        public LayoutGroupItemCollection HiddenItems { get; }
        public LayoutAppearance Appearance { get; } = new LayoutAppearance();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsPrintBase OptionsPrint { get; } = new OptionsPrintBase();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public IEnumerable<BaseLayoutItem> Items => All(root);
        static IEnumerable<BaseLayoutItem> All(BaseLayoutItem i)
        {
            if (i == null) yield break;
            yield return i;
            if (i is LayoutGroup g) foreach (var c in g.Items) foreach (var x in All(c)) yield return x;
            if (i is TabbedGroup t) foreach (var p in t.TabPages) foreach (var x in All(p)) yield return x;
        }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RequestLayout(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; RequestLayout(); }
        internal void RequestLayout() { if (!initializing && !arranging) PerformLayout(); }
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); Arrange(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); RequestLayout(); }

        float fx = 1, fy = 1;
        void Arrange()
        {
            if (initializing || arranging || root == null) return;
            arranging = true;
            SuspendLayout();
            try
            {
                fx = root.Size.Width > 0 && ClientSize.Width > 0 ? ClientSize.Width / (float)root.Size.Width : 1;
                fy = root.Size.Height > 0 && ClientSize.Height > 0 ? ClientSize.Height / (float)root.Size.Height : 1;
                int indent = root.GroupBordersVisible || root.EnableIndentsWithoutBorders != DefaultBoolean.False ? 10 : 0;
                PlaceGroupContent(root, new Point(indent, indent), this, true);
                // the items of the customization's hidden list show nothing
                foreach (var hidden in HiddenItems.OfType<LayoutControlItem>()) if (hidden.Control != null) hidden.Control.Visible = false;
            }
            finally { ResumeLayout(false); arranging = false; }
        }
        Rectangle Scale(Point origin, Rectangle r) => new Rectangle(origin.X + (int)(r.X * fx), origin.Y + (int)(r.Y * fy), (int)(r.Width * fx), (int)(r.Height * fy));

        void PlaceGroupContent(LayoutGroup g, Point origin, Control container, bool visible)
        {
            foreach (var item in g.Items) Place(item, origin, container, visible && item.Visible);
        }

        void Place(BaseLayoutItem item, Point origin, Control container, bool visible)
        {
            var r = Scale(origin, item.Bounds);
            switch (item)
            {
                case LayoutControlItem ci:
                {
                    var c = ci.Control;
                    Label label = null;
                    if (ci.TextVisible && !string.IsNullOrEmpty(ci.Text))
                    {
                        label = Decoration(ci, () => new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }) as Label;
                        label.Text = ci.Text;
                        ci.AppearanceItemCaption.ApplyTo(label);
                    }
                    else if (decorations.TryGetValue(ci, out var old)) old.Visible = false;
                    var inner = new Rectangle(r.X + ci.Padding.Left, r.Y + ci.Padding.Top, Math.Max(1, r.Width - ci.Padding.Left - ci.Padding.Right), Math.Max(1, r.Height - ci.Padding.Top - ci.Padding.Bottom));
                    if (label != null)
                    {
                        Move(label, container);
                        int tw = ci.TextSize.Width > 0 ? ci.TextSize.Width : TextRenderer.MeasureText(ci.Text, label.Font).Width + 2;
                        int th = ci.TextSize.Height > 0 ? ci.TextSize.Height : label.PreferredHeight;
                        if (ci.TextLocation == Locations.Top)
                        {
                            label.Bounds = new Rectangle(inner.X, inner.Y, inner.Width, th);
                            inner = new Rectangle(inner.X, inner.Y + th + 2, inner.Width, Math.Max(1, inner.Height - th - 2));
                        }
                        else
                        {
                            label.Bounds = new Rectangle(inner.X, inner.Y, Math.Min(tw, inner.Width), Math.Min(inner.Height, Math.Max(th, 20)));
                            int d = tw + ci.TextToControlDistance;
                            inner = new Rectangle(inner.X + d, inner.Y, Math.Max(1, inner.Width - d), inner.Height);
                        }
                        label.Visible = visible;
                    }
                    if (c != null)
                    {
                        Move(c, container);
                        c.Bounds = inner;
                        c.Visible = visible && ci.ContentVisible;
                    }
                    break;
                }
                case TabbedGroup tg:
                {
                    var tabs = tg.tabs;
                    if (tabs == null)
                    {
                        tabs = tg.tabs = new TabControl();
                        tabs.SelectedIndexChanged += (s, e) => tg.OnTabsSelected(tabs.SelectedIndex);
                        decorations[tg] = tabs;
                    }
                    Move(tabs, container);
                    tabs.Bounds = r;
                    tabs.Visible = visible;
                    while (tabs.TabPages.Count < tg.TabPages.Count) tabs.TabPages.Add(new TabPage());
                    while (tabs.TabPages.Count > tg.TabPages.Count) tabs.TabPages.RemoveAt(tabs.TabPages.Count - 1);
                    for (int i = 0; i < tg.TabPages.Count; i++)
                    {
                        tabs.TabPages[i].Text = tg.TabPages[i].Text;
                        PlaceGroupContent(tg.TabPages[i], new Point(2, 2), tabs.TabPages[i], visible && tg.TabPages[i].Visible);
                    }
                    if (tg.SelectedTabPageIndex >= 0 && tg.SelectedTabPageIndex < tabs.TabCount && tabs.SelectedIndex != tg.SelectedTabPageIndex) tabs.SelectedIndex = tg.SelectedTabPageIndex;
                    break;
                }
                case LayoutGroup g:
                {
                    Point inner = new Point(r.X, r.Y);
                    if (g.GroupBordersVisible)
                    {
                        var box = Decoration(g, () => new GroupBox());
                        box.Text = g.TextVisible ? g.Text : "";
                        Move(box, container);
                        box.Bounds = r;
                        box.Visible = visible;
                        box.SendToBack();
                        inner = new Point(r.X + 12, r.Y + (g.TextVisible ? 28 : 12));
                    }
                    else if (g.EnableIndentsWithoutBorders == DefaultBoolean.True) inner = new Point(r.X + 10, r.Y + 10);
                    PlaceGroupContent(g, inner, container, visible);
                    break;
                }
                case SimpleLabelItem sl:
                {
                    var label = Decoration(sl, () => new Label { AutoSize = false });
                    label.Text = sl.Text;
                    sl.AppearanceItemCaption.ApplyTo(label);
                    Move(label, container);
                    label.Bounds = r;
                    label.Visible = visible && sl.TextVisible;
                    break;
                }
            }
        }
        Control Decoration(BaseLayoutItem item, Func<Control> create)
        {
            if (!decorations.TryGetValue(item, out var c)) decorations[item] = c = create();
            return c;
        }
        static void Move(Control c, Control container) { if (c.Parent != container) container.Controls.Add(c); }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    /// <summary>
    /// This converter has nothing beyond its constructors, unlike the DevExpress one, which
    /// converts a form's ordinary control layout into a LayoutControl.
    /// </summary>
    public class LayoutConverter : Component
    {
        public LayoutConverter() { }
        public LayoutConverter(IContainer container) { container?.Add(this); }
    }
}
