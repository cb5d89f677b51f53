// Stand-in for the DevExpress.XtraEditors plain controls (label, buttons, panels, forms, message box, format rules), each on its WinForms counterpart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControlImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ContentAlignment Alignment { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A label on a WinForms Label; its appearance sets font, colours and alignment.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        readonly ToolTip tip = new ToolTip();
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            AppearanceHovered.Changed += (s, e) => { };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public bool AllowHtmlString { get; set; }
        public LineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public SuperToolTip SuperTip { get; set; }
        string toolTipText;
        public string ToolTip { get => toolTipText; set { toolTipText = value; tip.SetToolTip(this, value); } }
        public ToolTipController ToolTipController { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            // Vertical here turns AutoSize off, so the label keeps its height. In DevExpress,
            // Vertical keeps the width and lets the height grow to fit wrapped text.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; if (value == LabelAutoSizeMode.Vertical || value == LabelAutoSizeMode.None) AutoSize = false; }
        }
        /// <summary>
        /// With AllowHtmlString on, this stub strips every tag and shows plain text. DevExpress
        /// renders the supported tags as formatting instead.
        /// </summary>
        public override string Text { get => base.Text; set => base.Text = AllowHtmlString && value != null ? System.Text.RegularExpressions.Regex.Replace(value, "<[^>]+>", "") : value; }
        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.VAlignment != VertAlignment.Default) TextAlign = Appearance.TextOptions.ToContentAlignment();
            if (Appearance.Image != null) Image = Appearance.Image;
        }
        /// <summary>
        /// The image is read from ImageOptions only when the handle is created, and it is always
        /// placed MiddleLeft. DevExpress places it by ImageOptions.Alignment and ImageAlignToText.
        /// </summary>
        protected override void OnCreateControl() { base.OnCreateControl(); if (ImageOptions.Image != null) { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; } }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
    public enum LineOrientation { Default, Horizontal, Vertical }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; Font = new Font(Font, FontStyle.Underline); }
        public event HyperlinkClickEventHandler HyperlinkClick;
        /// <summary>
        /// HyperlinkClick fires on any click, with Text as the link. DevExpress raises it only when
        /// a hyperlink inside the label's HTML text is clicked, with that link's value.
        /// </summary>
        protected override void OnClick(EventArgs e) { base.OnClick(e); HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text, Link = Text, MouseArgs = e as MouseEventArgs }); }
    }

    public class SimpleButtonImageOptions
    {
        internal Action Changed;
        Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A button on a WinForms Button; its image options and appearance are applied to it.</summary>
    public class SimpleButton : Button
    {
        readonly ToolTip tip = new ToolTip();
        public SimpleButton()
        {
            // ImageOptions.Location is ignored here: a set image is always drawn left of the text.
            // DevExpress places the image by Location.
            ImageOptions.Changed = () => { base.Image = ImageOptions.Image; if (ImageOptions.Image != null) { ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; } };
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); if (Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = Appearance.TextOptions.ToContentAlignment(); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        /// <summary>
        /// Only the tab order follows AllowFocus here, so a click can still focus the button. In
        /// DevExpress, AllowFocus false keeps the button from taking focus at all.
        /// </summary>
        public bool AllowFocus { get => TabStop; set => TabStop = value; }
        public bool AutoWidthInLayoutControl { get; set; }
        public PaintStyles PaintStyle { get; set; }
        /// <summary>
        /// SuperTip is kept but never shown by this stub. DevExpress shows it when the pointer
        /// rests on the control.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        string toolTipText;
        public string ToolTip { get => toolTipText; set { toolTipText = value; tip.SetToolTip(this, value); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
    public enum PaintStyles { Default, Light }

    /// <summary>A button that shows its drop-down menu when pressed.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Every click opens the drop-down here, whatever part of the button is pressed.
            // DevExpress opens it from the arrow part, or from the whole button only when
            // ActAsDropDown is set.
            if (DropDownControl is DevExpress.XtraBars.PopupMenu m) m.ShowPopup(PointToScreen(new Point(0, Height)));
            else if (DropDownControl is DevExpress.Utils.Menu.DXPopupMenu dm) dm.ShowPopup(this, new Point(0, Height));
            // ArrowButtonClick fires on every click in this stub. DevExpress raises it only when
            // the arrow part is clicked.
            ArrowButtonClick?.Invoke(this, e);
        }
    }

    /// <summary>A panel on a WinForms Panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles border;
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle { get => border; set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A captioned group on a WinForms GroupBox.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        bool showCaption = true; string caption;
        public GroupControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Font != null) Font = AppearanceCaption.Font; if (!AppearanceCaption.ForeColor.IsEmpty) ForeColor = AppearanceCaption.ForeColor; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public LabelControlImageOptions CaptionImageOptions { get; } = new LabelControlImageOptions();
        public bool ShowCaption { get => showCaption; set { showCaption = value; base.Text = value ? caption : ""; } }
        public override string Text { get => caption ?? ""; set { caption = value; base.Text = showCaption ? value : ""; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    /// <summary>Two panels split by a movable bar, on a WinForms SplitContainer.</summary>
    public class SplitContainerControl : SplitContainer
    {
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1; int splitterPosition = -1; bool collapsed;
        readonly SplitGroupPanel panel1 = new SplitGroupPanel { Dock = DockStyle.Fill }, panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
        public SplitContainerControl()
        {
            SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, e);
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }
        /// <summary>The sides are SplitGroupPanels that fill the split container's own panels, so a form can begin and end their initialization.</summary>
        public new SplitGroupPanel Panel1 => panel1;
        public new SplitGroupPanel Panel2 => panel2;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public new SplitFixedPanel FixedPanel { get => fixedPanel; set { fixedPanel = value; base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; } }
        public int SplitterPosition { get => SplitterDistance; set { splitterPosition = value; TryApply(); } }
        public event EventHandler SplitterPositionChanged;
        void TryApply()
        {
            int total = Orientation == Orientation.Vertical ? Width : Height;
            int pos = splitterPosition;
            if (pos < 0 || total <= 0) return;
            if (fixedPanel == SplitFixedPanel.Panel2) pos = total - pos - SplitterWidth;
            try { if (pos > Panel1MinSize && pos < total - Panel2MinSize) SplitterDistance = pos; } catch (InvalidOperationException) { } catch (ArgumentException) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); TryApply(); }
        
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A horizontal line.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl() { Size = new Size(100, 20); }
        public int LineThickness { get; set; } = 1;
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public Orientation LineOrientation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(LineColor, LineThickness))
            {
                if (LineOrientation == Orientation.Horizontal) e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2);
                else e.Graphics.DrawLine(p, Width / 2, 0, Width / 2, Height);
            }
        }
    }


    /// <summary>A form: a WinForms Form with DevExpress appearance settings kept.</summary>
    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        protected override void OnLoad(EventArgs e) { BindingRefresh.Attach(this); base.OnLoad(e); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// The form's icon is never set from IconOptions in this stub. DevExpress shows
        /// IconOptions' icon or image in the title bar.
        /// </summary>
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }
    public class FormIconOptions
    {
        public Image Image { get; set; }
        public Icon Icon { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public bool ShowIcon { get; set; } = true;
        public DefaultBoolean ColorizeInactiveIcon { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        protected override void OnLoad(EventArgs e) { BindingRefresh.Attach(this); base.OnLoad(e); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;
        internal void RaiseShowing(XtraForm f) => Showing?.Invoke(this, new XtraMessageShowingArgs(f));
    }
    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraForm f) { Form = f; }
        public XtraForm Form { get; }
        public SimpleButton[] Buttons { get { var l = new List<SimpleButton>(); foreach (Control c in Form.Controls) if (c is SimpleButton b) l.Add(b); return l.ToArray(); } }
    }

    /// <summary>Shows a WinForms message box and returns its result.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }
        static string Plain(string s) => AllowHtmlText && s != null ? System.Text.RegularExpressions.Regex.Replace(s, "<[^>]+>", "") : s;
        public static DialogResult Show(string text) => MessageBox.Show(Plain(text));
        public static DialogResult Show(string text, string caption) => MessageBox.Show(Plain(text), caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(Plain(text), caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(Plain(text), caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(Plain(text), caption, buttons, icon, defaultButton);
        /// <summary>
        /// The allowHtml argument is ignored here; tags are stripped only when the static
        /// AllowHtmlText is set. DevExpress formats the text as HTML when allowHtml is true.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtml) => MessageBox.Show(Plain(text), caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, Plain(text));
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, Plain(text), caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, Plain(text), caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, Plain(text), caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, Plain(text), caption, buttons, icon, defaultButton);
        /// <summary>
        /// The lookAndFeel argument is dropped, so the box looks like a plain WinForms message box.
        /// DevExpress skins the box from it.
        /// </summary>
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(Plain(text), caption, buttons, icon);
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, Plain(text), caption, buttons, icon);
        /// <summary>Shows the arguments' text in a form with one button per requested result; Showing may change the form first.</summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var f = new XtraForm { Text = args.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                // Tags are stripped by the static AllowHtmlText. The args' own AllowHtmlText,
                // which DevExpress uses to allow HTML in this one box, is never read here.
                var label = new Label { Text = Plain(args.Text) ?? "", AutoSize = true, MaximumSize = new Size(420, 0), Location = new Point(12, 12) };
                f.Controls.Add(label);
                var results = args.Buttons ?? new[] { DialogResult.OK };
                int y = label.PreferredHeight + 24, x = 12;
                for (int i = 0; i < results.Length; i++)
                {
                    // Each caption is the DialogResult name, such as "Cancel". DevExpress shows
                    // localized captions instead.
                    var b = new SimpleButton { Text = results[i].ToString(), DialogResult = results[i], Location = new Point(x, y), Size = new Size(80, 25) };
                    x += 86;
                    f.Controls.Add(b);
                    if (i == args.DefaultButtonIndex) f.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No && results.Length == 1) f.CancelButton = b;
                }
                args.RaiseShowing(f);
                return args.Owner != null ? f.ShowDialog(args.Owner) : f.ShowDialog();
            }
        }
    }

    /// <summary>A folder picker on the WinForms FolderBrowserDialog.</summary>
    public class XtraFolderBrowserDialog : Component
    {
        public XtraFolderBrowserDialog() { }
        public XtraFolderBrowserDialog(IContainer container) { container?.Add(this); }
        public string SelectedPath { get; set; } = "";
        public string Description { get; set; } = "";
        public string Title { get; set; }
        public bool ShowNewFolderButton { get; set; } = true;
        public Environment.SpecialFolder RootFolder { get; set; } = Environment.SpecialFolder.Desktop;
        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var d = new FolderBrowserDialog { SelectedPath = SelectedPath, Description = Description ?? Title ?? "", ShowNewFolderButton = ShowNewFolderButton, RootFolder = RootFolder })
            {
                var r = owner == null ? d.ShowDialog() : d.ShowDialog(owner);
                if (r == DialogResult.OK) SelectedPath = d.SelectedPath;
                return r;
            }
        }
    }

    /// <summary>A list of items with check boxes on a WinForms CheckedListBox.</summary>
    public class CheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
    {
        public CheckedListBoxControl() { CheckOnClick = true; }
        /// <summary>The designer sets the list up between these: its items are drawn once, at the end.</summary>
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        /// <summary>Kept as set: the WinForms check list selects one item at a time, and its checks are what the list holds.</summary>
        public new System.Windows.Forms.SelectionMode SelectionMode { get; set; } = System.Windows.Forms.SelectionMode.One;
        public new CheckedListBoxItemCollection Items => itemsWrap ?? (itemsWrap = new CheckedListBoxItemCollection(this));
        CheckedListBoxItemCollection itemsWrap;
        internal ObjectCollection BaseItems => base.Items;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }
    public class CheckedListBoxItemCollection : System.Collections.IEnumerable
    {
        readonly CheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
        public int Count => owner.BaseItems.Count;
        public CheckedListBoxItem this[int index] => owner.BaseItems[index] as CheckedListBoxItem ?? new CheckedListBoxItem(owner.BaseItems[index]);
        public void Add(CheckedListBoxItem item) => owner.BaseItems.Add(item, item.CheckState);
        public void Add(object value) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public void Clear() => owner.BaseItems.Clear();
        public void BeginUpdate() => owner.BeginUpdate();
        public void EndUpdate() => owner.EndUpdate();
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    public class CalendarControl : MonthCalendar
    {
        public DateTime DateTime { get => SelectionStart; set => SetDate(value); }
        public DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit CalendarTimeProperties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
        public object EditValue { get => SelectionStart; set { if (value is DateTime d) SetDate(d); } }
        public event EventHandler EditDateModified;
        public event EventHandler DateTimeChanged;
        protected override void OnDateChanged(DateRangeEventArgs drevent) { base.OnDateChanged(drevent); DateTimeChanged?.Invoke(this, EventArgs.Empty); EditDateModified?.Invoke(this, EventArgs.Empty); }
    }

    public class DateTimeRangeClientRuler { }
    public class DateTimeRangeControlClient : Component
    {
        public DateTimeRangeControlClient() { }
        public string LabelFormatString { get; set; }
        public DateTime Minimum { get; set; }
        public DateTime Maximum { get; set; }
        public List<DateTimeRangeClientRuler> Rulers { get; } = new List<DateTimeRangeClientRuler>();
    }

    // Grid format rules: kept settings; the grid applies value rules' appearance to the matching cells.
    public abstract class FormatConditionRuleBase
    {
        public virtual bool Matches(object value) => false;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public override bool Matches(object value)
        {
            if (value == null) return false;
            int c;
            try { c = Comparer<decimal>.Default.Compare(Convert.ToDecimal(value), Convert.ToDecimal(Value1)); }
            catch { c = string.Compare(value.ToString(), Value1?.ToString(), StringComparison.Ordinal); }
            switch (Condition)
            {
                case FormatCondition.Equal: return c == 0;
                case FormatCondition.NotEqual: return c != 0;
                case FormatCondition.Less: return c < 0;
                case FormatCondition.Greater: return c > 0;
                case FormatCondition.GreaterOrEqual: return c >= 0;
                case FormatCondition.LessOrEqual: return c <= 0;
                case FormatCondition.Between: try { return c >= 0 && Convert.ToDecimal(value) <= Convert.ToDecimal(Value2); } catch { return false; }
                // Conditions not listed above never match here, including NotBetween and
                // Expression. DevExpress checks NotBetween against both values and evaluates the
                // Expression string for Expression rules.
                default: return false;
            }
        }
    }
    public class FormatConditionRuleIconSet : FormatConditionRuleBase { public FormatConditionIconSet IconSet { get; set; } }
    public class FormatConditionIconSet
    {
        public string CategoryName { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public FormatConditionValueType ValueType { get; set; }
        public List<FormatConditionIconSetIcon> Icons { get; } = new List<FormatConditionIconSetIcon>();
    }
    public class FormatConditionIconSetIcon
    {
        public string PredefinedName { get; set; }
        public Image Icon { get; set; }
        public decimal Value { get; set; }
        public FormatConditionComparisonType ValueComparison { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
