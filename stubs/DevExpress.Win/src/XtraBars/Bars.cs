// Stand-in for DevExpress.XtraBars: a bar manager turns its bars into WinForms menu, tool and status strips in its dock controls; items become strip items that raise ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum BarItemLinkAlignment { Default, Left, Right, Far = Right }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8, Glyph = 16 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }
    public class BarItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); }

    /// <summary>A bar item: caption, image, enabled and visible state; a click raises ItemClick on the item and its manager.</summary>
    public class BarItem : Component
    {
        string caption = ""; bool enabled = true; BarItemVisibility visibility;
        internal readonly List<ToolStripItem> views = new List<ToolStripItem>();
        public BarItem() { }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; foreach (var v in views) v.Text = caption; } }
        public bool Enabled { get => enabled; set { enabled = value; foreach (var v in views) v.Enabled = value; } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; foreach (var v in views) v.Visible = IsVisible; } }
        internal bool IsVisible => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        /// <summary>
        /// ItemAppearance is kept but never applied; only Appearance font and fore colour reach the
        /// strip item, while DevExpress paints the item with its Normal appearance.
        /// </summary>
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        /// <summary>
        /// The shortcut is only stored: no key press clicks the item here, whereas DevExpress
        /// raises ItemClick when the shortcut is pressed.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public string Hint { get; set; }
        /// <summary>
        /// SuperTip is only stored; the strip item's tool tip comes from Hint alone, whereas
        /// DevExpress shows the super tip when one is set.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public int Width { get; set; }
        public bool CausesValidation { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            var t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            Setup(t);
            t.Click += (s, e) => OnClick(null);
            return t;
        }
        protected void Setup(ToolStripItem t)
        {
            t.Text = caption;
            t.Image = ImageOptions.Image ?? ImageOptions.LargeImage;
            t.Enabled = enabled;
            t.Visible = IsVisible;
            t.ToolTipText = Hint;
            t.Tag = this;
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            t.DisplayStyle = PaintStyle == BarItemPaintStyle.Caption || t.Image == null ? ToolStripItemDisplayStyle.Text : PaintStyle == BarItemPaintStyle.Standard && !(t is ToolStripMenuItem) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (Appearance.Font != null) t.Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) t.ForeColor = Appearance.ForeColor;
            views.Add(t);
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get => down; set { down = value; foreach (var v in views) if (v is ToolStripButton b) b.Checked = value; else if (v is ToolStripMenuItem m) m.Checked = value; } }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
            base.OnClick(link);
            // The popup opens at the mouse cursor here, whereas DevExpress drops it down beside
            // the item.
            if (DropDownControl is PopupMenu pm && ActAsDropDown) pm.ShowPopup(Cursor.Position);
        }
    }
    public class BarLargeButtonItem : BarButtonItem
    {
        public BarLargeButtonItem() { }
    }
    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            var l = new ToolStripLabel();
            Setup(l);
            l.Click += (s, e) => OnClick(null);
            return l;
        }
    }
    public enum BarStaticItemSize { None, Content, Spring }

    /// <summary>An item hosting an editor (its repository item) in the bar.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var v in views) if (v is ToolStripControlHost h && h.Control is DevExpress.XtraEditors.BaseEdit be && !Equals(be.EditValue, value)) be.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            var editor = CreateEditor();
            editor.Width = EditWidth > 0 ? EditWidth : 100;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            // The editor in the bar raises its repository item's key and button events, as the item's handlers expect.
            editor.KeyDown += (s, e) => Edit?.RaiseKeyDown(editor, e);
            // A list the screen hands the repository item after the bar was built reaches the editor when it is used.
            editor.Enter += (s, e) => { if (Edit is RepositoryItemLookUpEditBase lf && editor.Properties is RepositoryItemLookUpEditBase lt && !ReferenceEquals(lt.DataSource, lf.DataSource)) lt.DataSource = lf.DataSource; };
            if (editor is DevExpress.XtraEditors.ButtonEdit be && Edit is RepositoryItemButtonEdit rb) be.Properties.ButtonPressed += (s, e) => rb.RaiseButtonClick(editor, e.Button);
            var host = new ToolStripControlHost(editor) { AutoSize = false, Width = editor.Width };
            var label = string.IsNullOrEmpty(Caption) ? null : new ToolStripLabel(Caption);
            views.Add(host);
            return host;
        }
        DevExpress.XtraEditors.BaseEdit CreateEditor()
        {
            DevExpress.XtraEditors.BaseEdit e;
            switch (Edit)
            {
                case RepositoryItemLookUpEdit _: e = new DevExpress.XtraEditors.LookUpEdit(); break;
                case RepositoryItemGridLookUpEdit _: e = new DevExpress.XtraEditors.GridLookUpEdit(); break;
                case RepositoryItemDateEdit _: e = new DevExpress.XtraEditors.DateEdit(); break;
                case RepositoryItemImageComboBox _: e = new DevExpress.XtraEditors.ImageComboBoxEdit(); break;
                case RepositoryItemComboBox _: e = new DevExpress.XtraEditors.ComboBoxEdit(); break;
                case RepositoryItemCheckEdit _: e = new DevExpress.XtraEditors.CheckEdit(); break;
                case RepositoryItemSpinEdit _: e = new DevExpress.XtraEditors.SpinEdit(); break;
                case RepositoryItemButtonEdit _: e = new DevExpress.XtraEditors.ButtonEdit(); break;
                default: e = new DevExpress.XtraEditors.TextEdit(); break;
            }
            if (Edit != null) CopySettings(Edit, e.Properties);
            return e;
        }
        static void CopySettings(RepositoryItem from, RepositoryItem to)
        {
            to.Assign(from);
            if (from is RepositoryItemLookUpEditBase lf && to is RepositoryItemLookUpEditBase lt) { lt.DataSource = lf.DataSource; lt.DisplayMember = lf.DisplayMember; lt.ValueMember = lf.ValueMember; }
            if (from is RepositoryItemComboBox cf && to is RepositoryItemComboBox ct) foreach (var i in cf.Items) ct.Items.Add(i);
            if (from is RepositoryItemImageComboBox icf && to is RepositoryItemImageComboBox ict) foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem i in icf.Items) ict.Items.Add(i);
        }
    }

    /// <summary>A submenu: its links drop down.</summary>
    public class BarSubItem : BarItem
    {
        /// <summary>
        /// Links added to the sub item after a build reach its drop-down only at the manager's next
        /// build, because this collection has no bar to request one; DevExpress shows them the next
        /// time the submenu opens.
        /// </summary>
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(null); }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            var t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            Setup(t);
            foreach (var link in BarManager.Links(LinksPersistInfo, ItemLinks))
            {
                if (link.BeginGroup && t.DropDownItems.Count > 0) t.DropDownItems.Add(new ToolStripSeparator());
                t.DropDownItems.Add(link.Item.CreateView(true));
            }
            return t;
        }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        /// <summary>
        /// Setting Caption here renames the item itself, so every link of it changes, whereas in
        /// DevExpress a link's caption overrides the item's for that link alone.
        /// </summary>
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
        public bool Visible { get; set; } = true;
        /// <summary>Gives the link's first strip item the keyboard focus.</summary>
        public void Focus() { var v = Item.views.FirstOrDefault(); if (v?.Owner != null) { v.Owner.Focus(); v.Select(); } }
    }
    public class BarItemLinkCollection : List<BarItemLink>
    {
        readonly Bar bar;
        public BarItemLinkCollection(Bar bar) { this.bar = bar; }
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); base.Add(l); bar?.Manager?.RequestBuild(); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) { UserDefines = userDefines; Item = item; PaintStyle = paintStyle; }
        /// <summary>
        /// The glyph and mostRecentlyUsed arguments are dropped, and Links ignores UserCaption,
        /// PaintStyle and Width, so a persisted link shows its item's own caption and style; in
        /// DevExpress the flags in UserDefines let the link override them.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
        { UserDefines = userDefines; Item = item; UserCaption = caption; BeginGroup = beginGroup; Visible = visible; Width = width; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(userDefines, item, caption, beginGroup, visible, mostRecentlyUsed, width) { PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefines { get; }
        public BarItemPaintStyle PaintStyle { get; }
        public string UserCaption { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
    }
    public class LinksInfo : List<LinkPersistInfo>
    {
        internal Action Changed;
        public void AddRange(LinkPersistInfo[] items) { base.AddRange(items); Changed?.Invoke(); }
    }

    public class OptionsBar
    {
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool MultiLine { get; set; }
        public bool AllowRename { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowDelete { get; set; }
    }

    /// <summary>A bar: its links in order, shown as one strip.</summary>
    public class Bar : Component
    {
        BarDockStyle dock = BarDockStyle.Top; bool visible = true; string text;
        internal ToolStrip strip;
        public Bar() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo.Changed = () => Manager?.RequestBuild(); }
        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get => text ?? BarName; set { text = value; } }
        public BarDockStyle DockStyle { get => dock; set { dock = value; Manager?.RequestBuild(); } }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public bool Visible { get => visible; set { visible = value; if (strip != null) strip.Visible = value; } }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class BarAndDockingController : Component { public string PaintStyleName { get; set; } = "Skin"; public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(); }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public string Name { get; set; }
        public string Caption { get; set; }
    }
    public class BarManagerCategoryCollection : List<BarManagerCategory> { public void AddRange(BarManagerCategory[] c) => base.AddRange(c); }
    public class BarItems : List<BarItem>
    {
        readonly BarManager manager;
        public BarItems(BarManager m) { manager = m; }
        public new void Add(BarItem item) { item.Manager = manager; base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }
    public class Bars : List<Bar>
    {
        readonly BarManager manager;
        public Bars(BarManager m) { manager = m; }
        public new void Add(Bar bar) { bar.Manager = manager; base.Add(bar); manager.RequestBuild(); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
    }
    public class BarDockControls : List<BarDockControl>
    {
        readonly BarManager manager;
        public BarDockControls(BarManager m) { manager = m; }
        public new void Add(BarDockControl c) { c.Manager = manager; base.Add(c); }
    }

    /// <summary>The area along a form's edge where bars dock; holds the strips.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Size = new Size(0, 0); }
        public BarManager Manager { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal void Fit()
        {
            var strips = Controls.OfType<ToolStrip>().ToList();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = strips.Sum(s => s.Width);
            else Height = strips.Sum(s => s.PreferredSize.Height);
        }
    }

    /// <summary>Builds its bars into WinForms strips in the form's dock controls and raises ItemClick.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        bool initializing;
        Control form;
        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Control Form { get => form; set { form = value; RequestBuild(); } }
        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// These three switches are only stored: no customization menu or bar dragging exists here,
        /// while in DevExpress they govern what the user may change in the bars at run time.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; Build(); }
        readonly BarAndDockingController controller = new BarAndDockingController();
        public BarAndDockingController GetController() => controller;
        readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            contextMenus[control] = menu;
            control.ContextMenuStrip = menu?.CreateStrip();
        }
        internal void RequestBuild() { if (!initializing) Build(); }

        internal static IEnumerable<BarItemLink> Links(LinksInfo persist, BarItemLinkCollection links)
        {
            foreach (var p in persist) if (p.Item != null && p.Visible) yield return new BarItemLink(p.Item, p.BeginGroup);
            foreach (var l in links) if (l.Visible) yield return l;
        }

        /// <summary>Creates each bar's strip and puts it into the dock control on the bar's side.</summary>
        void Build()
        {
            if (initializing || form == null) return;
            foreach (var i in Items) i.views.Clear();
            foreach (var bar in Bars)
            {
                if (bar.strip != null) { bar.strip.Parent?.Controls.Remove(bar.strip); bar.strip.Dispose(); }
                bool menu = bar == MainMenu, status = bar == StatusBar;
                ToolStrip strip = menu ? new MenuStrip() : status ? new StatusStrip() : new ToolStrip { GripStyle = bar.OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden };
                strip.Text = bar.Text;
                // DockCol, DockRow, FloatLocation and CanDockStyle take no part here, and a bar
                // set to None or Standalone docks at the top; DevExpress floats such a bar or puts
                // it in a standalone dock control.
                strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                strip.Visible = bar.Visible;
                bar.Appearance.ApplyTo(strip);
                foreach (var link in Links(bar.LinksPersistInfo, bar.ItemLinks))
                {
                    if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    var view = link.Item.CreateView(menu);
                    // Spring has no effect here, as the block is empty and the label keeps its own
                    // width, whereas in DevExpress a Spring item stretches over the free space of
                    // the status bar.
                    if (status && view is ToolStripLabel lbl && link.Item is BarStaticItem si && si.AutoSize == BarStaticItemSize.Spring) { }
                    strip.Items.Add(view);
                }
                bar.strip = strip;
                var target = DockTarget(bar.DockStyle);
                if (target != null) { target.Controls.Add(strip); target.Fit(); }
                else { form.Controls.Add(strip); }
                strip.SizeChanged += (s, e) => target?.Fit();
            }
        }
        BarDockControl DockTarget(BarDockStyle style)
        {
            var dock = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            return DockControls.FirstOrDefault(d => d.Dock == dock) ?? form.Controls.OfType<BarDockControl>().FirstOrDefault(d => d.Dock == dock);
        }
    }

    /// <summary>A popup menu of bar items, shown as a WinForms ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(null); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCaption { get; set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) { if (item.Manager == null && Manager != null) Manager.Items.Add(item); return ItemLinks.Add(item); }
        public void BeginInit() { }
        public void EndInit() { }
        internal ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            strip.Opening += (s, e) =>
            {
                var c = new CancelEventArgs(); BeforePopup?.Invoke(this, c);
                if (c.Cancel) { e.Cancel = true; return; }
                strip.Items.Clear();
                foreach (var link in BarManager.Links(LinksPersistInfo, ItemLinks))
                {
                    if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(link.Item.CreateView(true));
                }
                if (strip.Items.Count == 0) strip.Items.Add(new ToolStripMenuItem("") { Visible = false });
                Popup?.Invoke(this, EventArgs.Empty);
            };
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return strip;
        }
        public void ShowPopup(Point screenPoint) => CreateStrip().Show(screenPoint);
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
    }

    /// <summary>A container shown in a drop-down popup.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { }
        public BarManager Manager { get; set; }
        public bool CloseOnLostFocus { get; set; } = true;
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        ToolStripDropDown drop;
        public void ShowPopup(Point screenPoint)
        {
            drop?.Close();
            Visible = true;
            // The container keeps the font it had on its form: hosted in the drop-down it would take
            // the menu font, whose lines no longer fit the labels laid out for the form's.
            var font = Font;
            drop = new ToolStripDropDown { AutoSize = false, Size = Size, Padding = Padding.Empty };
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            Font = font;
            drop.Items.Add(host);
            drop.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            drop.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
        public void HidePopup() => drop?.Close();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Popup { internal static class Namespace { } }
