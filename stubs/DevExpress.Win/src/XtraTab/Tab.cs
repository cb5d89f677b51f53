// Stand-in for DevExpress.XtraTab: a tab control on a WinForms TabControl holding XtraTabPages; hidden pages are taken out of the tab strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Transition is only stored, and page switches here are never animated. DevExpress can animate
    /// them when AllowTransition is on.
    /// </summary>
    public class TabTransition { public DefaultBoolean AllowTransition { get; set; } public DevExpress.Data.Utils.EasingMode EasingMode { get; set; } }

    /// <summary>A tab page; PageVisible takes it out of, or puts it back into, its control's tabs.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl owner;
        /// <summary>
        /// Appearance.Header is kept but never used for drawing, and the handler on its Changed
        /// event does nothing. In DevExpress, Appearance.Header styles the tab header.
        /// </summary>
        public XtraTabPage() { UseVisualStyleBackColor = true; Appearance.Header.Changed += (s, e) => { }; }
        public XtraTabPageAppearance Appearance { get; } = new XtraTabPageAppearance();
        public bool PageVisible { get => pageVisible; set { if (pageVisible == value) return; pageVisible = value; owner?.SyncVisibility(); } }
        /// <summary>
        /// Image and ImageOptions are only stored, so the tab header in this stub shows text only.
        /// DevExpress draws the page image in the header.
        /// </summary>
        public Image Image { get; set; }
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public XtraTabControl TabControl => owner ?? Parent as XtraTabControl;
    }
    public class XtraTabPageAppearance { public AppearanceObject Header { get; } = new AppearanceObject(); }
    public class XtraTabPageImageOptions { public Image Image { get; set; } public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; } public int ImageIndex { get; set; } = -1; }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> all = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => all.Count;
        public XtraTabPage this[int index] => all[index];
        public void Add(XtraTabPage page) { page.owner = owner; all.Add(page); owner.SyncVisibility(); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) { p.owner = owner; all.Add(p); } owner.SyncVisibility(); }
        public void Insert(int index, XtraTabPage page) { page.owner = owner; all.Insert(index, page); owner.SyncVisibility(); }
        public void Remove(XtraTabPage page) { all.Remove(page); owner.SyncVisibility(); }
        public void Clear() { all.Clear(); owner.SyncVisibility(); }
        public bool Contains(XtraTabPage page) => all.Contains(page);
        public int IndexOf(XtraTabPage page) => all.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => all.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A tab control of XtraTabPages: selecting raises SelectedPageChanging (which may cancel) and SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;
        bool syncing;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public XtraTabPageAppearance AppearancePage { get; } = new XtraTabPageAppearance();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public TabTransition Transition { get; } = new TabTransition();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public new XtraTabPage SelectedTabPage { get => base.SelectedTab as XtraTabPage; set { if (value != null && base.TabPages.Contains(value)) base.SelectedTab = value; } }
        public int SelectedTabPageIndex { get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        public void BeginInit() { }
        public void EndInit() { SyncVisibility(); }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { SyncVisibility(); ResumeLayout(); }

        /// <summary>Shows the visible pages, in collection order, in the WinForms tab strip.</summary>
        internal void SyncVisibility()
        {
            var want = TabPages.all.Where(p => p.PageVisible).ToList();
            var have = base.TabPages.Cast<TabPage>().ToList();
            if (want.SequenceEqual(have)) return;
            syncing = true;
            var sel = SelectedTabPage;
            try
            {
                // Pages are taken out and put in one by one: clearing the strip while it holds the focus
                // makes Mono's TabControl read the removed selected page.
                foreach (var p in have) if (!want.Contains(p)) base.TabPages.Remove(p);
                for (int i = 0; i < want.Count; i++)
                {
                    if (i < base.TabPages.Count && base.TabPages[i] == want[i]) continue;
                    if (base.TabPages.Contains(want[i])) base.TabPages.Remove(want[i]);
                    base.TabPages.Insert(i, want[i]);
                }
                if (sel != null && want.Contains(sel)) base.SelectedTab = sel;
            }
            finally { syncing = false; }
            if (SelectedTabPage != previous) RaiseChanged();
        }
        void RaiseChanged() { var prev = previous; previous = SelectedTabPage; SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, previous)); }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || e.Cancel) return;
            var args = new TabPageChangingEventArgs(previous, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); if (!syncing) RaiseChanged(); }
        /// <summary>Without a tab header the tabs shrink to nothing, as the pages are switched from code.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (ShowTabHeader == DefaultBoolean.False) { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(0, 1); base.Appearance = TabAppearance.FlatButtons; }
        }
    }
}
