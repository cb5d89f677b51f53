// Stand-in for DevExpress.XtraNavBar: a navigation bar drawn as WinForms group headers with link labels; clicking a link raises LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public enum LinkSelectionModeType { None, OneInControl, OneInGroup, OneInGroupAndAllowAutoSelect }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavBarGroupEventArgs : EventArgs { public NavBarGroupEventArgs(NavBarGroup g) { Group = g; } public NavBarGroup Group { get; } }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavElementImageOptions { public Image SmallImage { get; set; } public Image LargeImage { get; set; } public int LargeImageIndex { get; set; } = -1; public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; } }
    public class NavBarAppearances
    {
        public AppearanceObject Item { get; } = new AppearanceObject();
        /// <summary>
        /// Rebuild applies only the control's Item appearance, to link labels. GroupHeader is never
        /// applied to the header buttons in this stub, unlike DevExpress, which uses it to draw
        /// group captions.
        /// </summary>
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
    }

    public class NavElement : Component
    {
        string caption;
        internal NavBarControl navBar;
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; navBar?.Rebuild(); } }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public NavElementImageOptions ImageOptions { get; } = new NavElementImageOptions();
        public Image SmallImage { get => ImageOptions.SmallImage; set => ImageOptions.SmallImage = value; }
        public Image LargeImage { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public SuperToolTip SuperTip { get; set; }
    }

    public class NavBarItem : NavElement
    {
        bool visible = true, enabled = true;
        public NavBarItem() { }
        public bool Visible { get => visible; set { visible = value; navBar?.Rebuild(); } }
        public bool Enabled { get => enabled; set { enabled = value; navBar?.Rebuild(); } }
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        internal void RaiseClicked(NavBarItemLink link) { var e = new NavBarLinkEventArgs(link); LinkPressed?.Invoke(this, e); LinkClicked?.Invoke(this, e); }
        public List<NavBarItemLink> Links { get; } = new List<NavBarItemLink>();
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; item.Links.Add(this); }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item.Caption;
        public bool Visible => Item.Visible;
        public bool Enabled => Item.Enabled;
        public int Index => Group?.ItemLinks.IndexOf(this) ?? -1;
    }
    public class NavLinkCollection : List<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup g) { group = g; }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item) { Group = group }; base.Add(l); group.navBar?.Rebuild(); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) { l.Group = group; base.Add(l); } group.navBar?.Rebuild(); }
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class NavBarGroup : NavElement
    {
        bool expanded, visible = true;
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavLinkCollection ItemLinks { get; }
        public bool Expanded { get => expanded; set { expanded = value; navBar?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; navBar?.Rebuild(); } }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarItemLink SelectedLink { get => navBar?.SelectedLink?.Group == this ? navBar.SelectedLink : null; set { if (navBar != null) navBar.SelectedLink = value; } }
        public int SelectedLinkIndex { get => SelectedLink?.Index ?? -1; set { if (value >= 0 && value < ItemLinks.Count && navBar != null) navBar.SelectedLink = ItemLinks[value]; else if (navBar != null && navBar.SelectedLink?.Group == this) navBar.SelectedLink = null; } }
    }

    public class NavGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavGroupCollection(NavBarControl o) { owner = o; }
        public new void Add(NavBarGroup g) { g.navBar = owner; foreach (var l in g.ItemLinks) l.Item.navBar = owner; base.Add(g); owner.Rebuild(); }
        public NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
    }
    public class NavItemCollection : List<NavBarItem>
    {
        readonly NavBarControl owner;
        internal NavItemCollection(NavBarControl o) { owner = o; }
        public new void Add(NavBarItem i) { i.navBar = owner; base.Add(i); }
        public NavBarItem Add() { var i = new NavBarItem(); Add(i); return i; }
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
        public void AddRange(NavElement[] items) { foreach (var i in items.OfType<NavBarItem>()) Add(i); }
    }
    public class OptionsNavPane { public int ExpandedWidth { get; set; } = 200; }


    /// <summary>The navigation bar: each group a header button, its links below when expanded (or its control container).</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        NavBarGroup activeGroup; NavBarItemLink selected; bool initializing;
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        public NavBarControl() { Groups = new NavGroupCollection(this); Items = new NavItemCollection(this); Controls.Add(flow); flow.SizeChanged += (s, e) => FitWidths(); }
        public NavGroupCollection Groups { get; }
        public NavItemCollection Items { get; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        /// <summary>
        /// View is a plain object that nothing in this stub reads. In DevExpress, assigning a view
        /// registrator such as the explorer bar or navigation pane one changes how the bar is
        /// painted.
        /// </summary>
        public object View { get; set; }
        /// <summary>
        /// Any mode other than None keeps one selected link for the whole control, shown in bold.
        /// This stub treats OneInGroup like OneInControl, unlike DevExpress, which keeps a separate
        /// selected link in each group.
        /// </summary>
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        public event NavBarGroupEventHandler ActiveGroupChanged;
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;
        public event DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;
        public NavBarGroup ActiveGroup { get => activeGroup ?? Groups.FirstOrDefault(); set { if (activeGroup == value) return; activeGroup = value; if (value != null) value.Expanded = true; Rebuild(); ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value)); } }
        public NavBarItemLink SelectedLink
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Rebuild();
                SelectedLinkChanged?.Invoke(this, new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs(value?.Group, value));
            }
        }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; Rebuild(); }

        internal void Rebuild()
        {
            if (initializing) return;
            flow.SuspendLayout();
            foreach (Control c in flow.Controls.Cast<Control>().ToList()) if (!(c is NavBarGroupControlContainer)) c.Dispose(); else flow.Controls.Remove(c);
            flow.Controls.Clear();
            foreach (var g in Groups.Where(x => x.Visible))
            {
                var grp = g;
                var header = new Button { Text = g.Caption, TextAlign = ContentAlignment.MiddleLeft, Image = g.ImageOptions.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Height = 26, FlatStyle = FlatStyle.System, Margin = new Padding(0, 1, 0, 1) };
                header.Click += (s, e) => { bool exp = !grp.Expanded; grp.Expanded = exp; (exp ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(grp)); activeGroup = grp; ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(grp)); };
                flow.Controls.Add(header);
                if (!g.Expanded && Groups.Count(x => x.Visible) > 1) continue;
                if (g.GroupStyle == NavBarGroupStyle.ControlContainer && g.ControlContainer != null)
                {
                    g.ControlContainer.Height = g.GroupClientHeight;
                    flow.Controls.Add(g.ControlContainer);
                    continue;
                }
                foreach (var link in g.ItemLinks.Where(l => l.Visible))
                {
                    var lk = link;
                    var ll = new LinkLabel { Text = link.Caption, AutoSize = false, Height = 22, Enabled = link.Enabled, Image = link.Item.ImageOptions.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(12, 0, 0, 0) };
                    if (link == selected && LinkSelectionMode != LinkSelectionModeType.None) ll.Font = new Font(ll.Font, FontStyle.Bold);
                    Appearance.Item.ApplyTo(ll);
                    ll.LinkClicked += (s, e) => OnLinkClick(lk);
                    flow.Controls.Add(ll);
                }
            }
            flow.ResumeLayout();
            FitWidths();
        }
        void FitWidths() { int w = Math.Max(50, flow.ClientSize.Width - 4); foreach (Control c in flow.Controls) c.Width = w - c.Margin.Left; }
        /// <summary>
        /// A single click raises LinkPressed and then LinkClicked back to back, first on the item
        /// and then on the control. This differs from DevExpress, which raises LinkPressed when the
        /// mouse button goes down and LinkClicked when it is released.
        /// </summary>
        void OnLinkClick(NavBarItemLink link)
        {
            if (LinkSelectionMode != LinkSelectionModeType.None) SelectedLink = link;
            link.Item.RaiseClicked(link);
            var e = new NavBarLinkEventArgs(link);
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavBarSelectedLinkChangedEventArgs : EventArgs
    {
        public NavBarSelectedLinkChangedEventArgs(DevExpress.XtraNavBar.NavBarGroup group, DevExpress.XtraNavBar.NavBarItemLink link) { Group = group; Link = link; }
        public DevExpress.XtraNavBar.NavBarGroup Group { get; }
        public DevExpress.XtraNavBar.NavBarItemLink Link { get; }
    }
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
    public class BaseViewInfoRegistrator { }
    public class SkinExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator { }
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
}
