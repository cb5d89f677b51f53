// Stand-in for DevExpress.XtraWizard: a wizard panel showing one page at a time with Back, Next, Finish and Cancel buttons that raise the wizard's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public bool Cancel { get; set; }
        public new BaseWizardPage Page { get; set; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; }
        public Direction Direction { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    public class BaseWizardPage : Panel
    {
        public BaseWizardPage() { Dock = DockStyle.Fill; }
        public bool AllowBack { get; set; } = true;
        public bool AllowNext { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        public event WizardPageValidatingEventHandler PageValidating;
        public event EventHandler PageInit;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;
        internal bool Validate(Direction d) { var e = new WizardPageValidatingEventArgs(d); PageValidating?.Invoke(this, e); if (!e.Valid && !string.IsNullOrEmpty(e.ErrorText)) MessageBox.Show(e.ErrorText); return e.Valid; }
        internal void Init() => PageInit?.Invoke(this, EventArgs.Empty);
        internal void Commit() => PageCommit?.Invoke(this, EventArgs.Empty);
        internal void Rollback() => PageRollback?.Invoke(this, EventArgs.Empty);
    }
    public class WizardPage : BaseWizardPage { public string DescriptionText { get; set; } }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardPageCollection : List<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl w) { owner = w; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        public new void Add(BaseWizardPage p) { base.Add(p); owner.OnPagesChanged(); }
    }

    /// <summary>The wizard: pages in order; Next validates and moves forward, Back moves back, Finish and Cancel raise their events.</summary>
    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel host = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(Control.DefaultFont, FontStyle.Bold), Padding = new Padding(8, 4, 4, 4) };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" };
        BaseWizardPage selected;
        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            buttons.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(host); Controls.Add(header); Controls.Add(buttons);
            back.Click += (s, e) => GoBack();
            next.Click += (s, e) => GoNext();
            finish.Click += (s, e) => { if (selected != null && !selected.Validate(Direction.Forward)) return; var a = new CancelEventArgs(); FinishClick?.Invoke(this, a); if (!a.Cancel) { selected?.Commit(); FindForm()?.Close(); } };
            cancel.Click += (s, e) => { var a = new CancelEventArgs(); CancelClick?.Invoke(this, a); if (!a.Cancel) FindForm()?.Close(); };
        }
        public WizardPageCollection Pages { get; }
        /// <summary>
        /// Stored only: this wizard never draws the image, while DevExpress's WizardControl
        /// displays it on its pages.
        /// </summary>
        public Image Image { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public BaseWizardPage SelectedPage { get => selected; set => Show(value, Direction.Forward); }
        public void BeginInit() { }
        public void EndInit() { OnPagesChanged(); }
        internal void OnPagesChanged() { if (selected == null && Pages.Count > 0) Show(Pages[0], Direction.Forward); UpdateButtons(); }
        void Show(BaseWizardPage page, Direction d)
        {
            if (page == null || page == selected) return;
            var changing = new WizardPageChangingEventArgs(selected, page, d);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            page = changing.Page ?? page;
            var prev = selected;
            selected = page;
            host.Controls.Clear();
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            page.Visible = true;
            header.Text = page.Text + (page is WizardPage wp && !string.IsNullOrEmpty(wp.DescriptionText) ? Environment.NewLine + wp.DescriptionText : "");
            UpdateButtons();
            page.Init();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, d));
        }
        void UpdateButtons()
        {
            int i = Pages.IndexOf(selected);
            back.Enabled = i > 0 && (selected?.AllowBack ?? true);
            next.Visible = i < Pages.Count - 1 && !(selected is CompletionWizardPage);
            next.Enabled = selected?.AllowNext ?? true;
            finish.Visible = i == Pages.Count - 1 || selected is CompletionWizardPage;
            finish.Enabled = selected?.AllowFinish ?? true;
            cancel.Enabled = selected?.AllowCancel ?? true;
        }
        void GoNext()
        {
            if (selected == null || !selected.Validate(Direction.Forward)) return;
            var e = new WizardCommandButtonClickEventArgs(selected);
            NextClick?.Invoke(this, e);
            if (e.Handled) return;
            int i = Pages.IndexOf(selected);
            selected.Commit();
            if (i + 1 < Pages.Count) Show(Pages[i + 1], Direction.Forward);
        }
        /// <summary>
        /// Unlike Next and Finish, Back raises no PageValidating here, whereas DevExpress's wizard
        /// also validates when moving backward, passing Direction.Backward to the handler.
        /// </summary>
        void GoBack()
        {
            if (selected == null) return;
            var e = new WizardCommandButtonClickEventArgs(selected);
            PrevClick?.Invoke(this, e);
            if (e.Handled) return;
            int i = Pages.IndexOf(selected);
            selected.Rollback();
            if (i > 0) Show(Pages[i - 1], Direction.Backward);
        }
    }
}
