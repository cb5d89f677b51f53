// Stand-in for the DevExpress.XtraEditors editors: each edits its value through the WinForms control it resembles and raises EditValueChanged.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The members that every DevExpress control has: appearance, look and feel, tool tips, border style.</summary>
    public class BaseControl : Control
    {
        readonly ToolTip tip = new ToolTip();
        string toolTip;
        public BaseControl() { Appearance.Changed += (s, e) => ApplyAppearance(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// Stored only and never shown in this stub, unlike DevExpress, which shows the super tool
        /// tip when the pointer rests on the control.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; tip.SetToolTip(this, value); } }
        /// <summary>
        /// The title and icon type are stored only here and never reach the WinForms tool tip,
        /// unlike DevExpress, which shows both in the control's tool tip.
        /// </summary>
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        ToolTipController controller;
        public ToolTipController ToolTipController { get => controller; set { controller = value; value?.Attach(this); } }
        public virtual BorderStyles BorderStyle { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// Stored only in this stub: no appearance or border settings are taken from it, unlike
        /// DevExpress, where a style controller's settings apply to every control attached to it.
        /// </summary>
        public object StyleController { get; set; }
        protected virtual void ApplyAppearance() => Appearance.ApplyTo(this);
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>An editor: holds EditValue, shows it in an inner WinForms control and raises the change events.</summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue;
        ErrorProvider errorProvider;
        string errorText;
        protected bool updatingView;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.Appearance.Changed += (s, e) => ApplyAppearance();
            Size = DefaultSize;
        }
        protected override Size DefaultSize => new Size(100, 20);
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText { add => properties.CustomDisplayText += value; remove => properties.CustomDisplayText -= value; }
        public event ConvertEditValueEventHandler ParseEditValue { add => properties.ParseEditValue += value; remove => properties.ParseEditValue -= value; }
        public event ConvertEditValueEventHandler FormatEditValue { add => properties.FormatEditValue += value; remove => properties.FormatEditValue -= value; }
        public event InvalidValueExceptionEventHandler InvalidValue;

        [Bindable(true)]
        public virtual object EditValue { get => editValue; set => SetEditValue(value, true); }
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }

        /// <summary>Sets the value; raises EditValueChanging (which may cancel) and EditValueChanged when it differs.</summary>
        protected void SetEditValue(object value, bool updateView)
        {
            if (value == DBNull.Value) value = null;
            if (Equals(editValue, value)) { if (updateView) UpdateView(); return; }
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (!e.Cancel) properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { UpdateView(); return; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            IsModified = true;
            if (updateView) UpdateView();
            OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            base.OnTextChanged(EventArgs.Empty);
        }
        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void UpdateView() { }
        internal virtual void OnPropertiesChanged() { ApplyAppearance(); UpdateView(); }

        protected override void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            properties.Appearance.ApplyTo(this);
            foreach (Control c in Controls) { Appearance.ApplyTo(c); properties.Appearance.ApplyTo(c); }
        }

        public virtual string DisplayText => properties.GetDisplayText(properties.RaiseFormat(EditValue));
        public override string Text { get => DisplayText; set => EditValue = value; }
        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value;
                if (errorProvider == null && !string.IsNullOrEmpty(value)) errorProvider = new ErrorProvider();
                errorProvider?.SetError(this, value ?? "");
            }
        }
        /// <summary>
        /// Stored only here, because the icon is placed by the WinForms ErrorProvider beside the
        /// control, unlike DevExpress, where this property sets where the editor draws its own
        /// error icon.
        /// </summary>
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public virtual void SelectAll() { }
        public virtual void ClosePopup() { }
        public virtual void ShowPopup() { }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateView(); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); properties.RaiseKeyDown(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
        internal void RaiseInvalidValue(InvalidValueExceptionEventArgs e) => InvalidValue?.Invoke(this, e);

        /// <summary>Makes an inner control's input events the editor's own.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            foreach (Control c in Controls) if (c.CanSelect && c.Visible) { c.Focus(); break; }
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            try { return t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t, CultureInfo.CurrentCulture); } catch { return value; }
        }
    }

    /// <summary>A one-line text editor on a WinForms TextBox; the text is parsed to the value's type (number, date or text).</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly Control Inner;
        protected TextBox Box => Inner as TextBox;

        public TextEdit()
        {
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Forward(Inner);
            Inner.MouseWheel += (s, e) => RaiseSpin(e.Delta > 0);
            if (Inner is TextBox tb)
            {
                tb.KeyDown += (s, e) => { if (!tb.Multiline && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !RaiseSpin(e.KeyCode == Keys.Up)) e.Handled = true; };
                tb.TextChanged += (s, e) => { if (!updatingView) OnInnerTextChanged(); };
                tb.Enter += (s, e) => { if (!Properties.ReadOnly) UpdateView(); };
                tb.Leave += (s, e) => UpdateView();
            }
            UpdateView();
        }
        protected virtual Control CreateInner() => new TextBoxMaskBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        /// <summary>A colour set on the editor paints its edit box (a text box keeps its own colour otherwise).</summary>
        public override System.Drawing.Color BackColor { get => base.BackColor; set { base.BackColor = value; if (Inner != null) Inner.BackColor = value; } }
        /// <summary>Raised by the up and down keys and the mouse wheel; a handler may mark it handled.</summary>
        public event SpinEventHandler Spin;
        protected bool RaiseSpin(bool up) { var e = new SpinEventArgs(up); Spin?.Invoke(this, e); return !e.Handled; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public int SelectionStart { get => Box?.SelectionStart ?? 0; set { if (Box != null) Box.SelectionStart = value; } }
        public string SelectedText { get => Box?.SelectedText ?? ""; set { if (Box != null) Box.SelectedText = value; } }
        public override void SelectAll() => Box?.SelectAll();
        public void Select(int start, int length) => Box?.Select(start, length);
        public int MaxLength { get => Properties.MaxLength; set => Properties.MaxLength = value; }
        public override string Text
        {
            get => Inner is TextBox ? Inner.Text : DisplayText;
            set => EditValue = value;
        }

        protected virtual void OnInnerTextChanged()
        {
            SetEditValue(ParseText(Inner.Text), false);
            base.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Turns typed text into a value of the kind the editor holds.</summary>
        protected virtual object ParseText(string text)
        {
            object old = EditValue;
            object value = text;
            if (Properties.IsNumericMask || IsNumber(old))
            {
                string t = text.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace("%", "").Trim();
                if (t.Length == 0) value = null;
                else if (decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out var d))
                {
                    // a percent mask ("p2") shows the value times 100 (0.15 as 15.00 %), so typed text is divided back
                    if (IsPercentMask) d /= 100;
                    value = old != null ? ConvertTo(d, old.GetType()) : d;
                }
                else value = old;
            }
            else if (Properties.IsDateMask || old is DateTime)
            {
                if (text.Trim().Length == 0) value = null;
                else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var dt)) value = dt;
                else value = old;
            }
            else if (old != null && !(old is string) && text.Length > 0)
            {
                value = ConvertTo(text, old.GetType());
            }
            return Properties.RaiseParse(value);
        }
        static bool IsNumber(object v) => v is decimal || v is int || v is long || v is double || v is float || v is short || v is byte;
        bool IsPercentMask => Properties.IsNumericMask && Properties.MaskFormat?.StartsWith("p", StringComparison.OrdinalIgnoreCase) == true;

        protected virtual string EditTextOf(object value)
        {
            value = Properties.RaiseFormat(value);
            if (value == null) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(value);
            if (IsPercentMask && IsNumber(value)) return (Convert.ToDecimal(value) * 100).ToString("G29", CultureInfo.CurrentCulture);
            if (value is IFormattable f && !(value is string)) return f.ToString(null, CultureInfo.CurrentCulture);
            return value.ToString();
        }

        protected override void UpdateView()
        {
            if (Inner == null) return;
            var p = Properties;
            if (Inner is TextBox tb)
            {
                updatingView = true;
                try
                {
                    tb.ReadOnly = p.ReadOnly;
                    tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                    if (p.UseSystemPasswordChar) tb.UseSystemPasswordChar = true;
                    else if (p.PasswordChar != '\0') tb.PasswordChar = p.PasswordChar;
                    tb.CharacterCasing = p.CharacterCasing;
                    tb.TextAlign = p.Appearance.TextOptions.ToHorizontal();
                    string text = tb.Focused && !p.ReadOnly ? EditTextOf(EditValue) : DisplayText;
                    if (tb.Text != text) tb.Text = text;
                    tb.BorderStyle = p.BorderStyle == BorderStyles.NoBorder || BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                }
                finally { updatingView = false; }
            }
        }
    }

    /// <summary>The text box inside a text editor.</summary>
    public class TextBoxMaskBox : TextBox { }

    public class MemoEdit : TextEdit
    {
        /// <summary>Mono's text box takes a one-line height of its own when its window is made, after the
        /// editor laid it out: the editor lays it out again so the box fills it.</summary>
        public MemoEdit() { Inner.SizeChanged += (s, e) => { if (Inner.Size != ClientSize) PerformLayout(); }; }
        protected override Control CreateInner() => new TextBoxMaskBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override Size DefaultSize => new Size(100, 96);
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => Box.Lines; set => EditValue = string.Join(Environment.NewLine, value); }
        protected override void UpdateView()
        {
            base.UpdateView();
            if (Box != null && base.Properties is RepositoryItemMemoEdit p) { Box.ScrollBars = p.ScrollBars; Box.WordWrap = p.WordWrap; Box.AcceptsTab = p.AcceptsTab; }
        }
    }

    /// <summary>A text editor with buttons beside it; a click raises ButtonClick and ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.BringToFront();
            Inner.BringToFront();
            RebuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        /// <summary>Buttons that the inner control draws itself (a combo box's arrow) are not added again.</summary>
        protected virtual bool ShowsButton(EditorButton b) => b.Visible;

        internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); RebuildButtons(); }
        void RebuildButtons()
        {
            if (buttonPanel == null || !(base.Properties is RepositoryItemButtonEdit p)) return;
            buttonPanel.Controls.Clear();
            foreach (var b in p.Buttons)
            {
                if (!ShowsButton(b)) continue;
                var eb = b;
                var btn = new Button
                {
                    Text = b.GlyphText(), Image = b.ImageOptions.Image, Enabled = b.Enabled && !(p.ReadOnly && b.Kind != ButtonPredefines.Glyph && false),
                    Width = b.Width > 0 ? b.Width : (b.Kind == ButtonPredefines.Glyph && !string.IsNullOrEmpty(b.Caption) ? 60 : 22), Margin = Padding.Empty,
                    Height = Math.Max(18, Height), FlatStyle = FlatStyle.Standard, Padding = Padding.Empty, TabStop = false,
                };
                if (!string.IsNullOrEmpty(b.ToolTip)) new ToolTip().SetToolTip(btn, b.ToolTip);
                btn.Click += (s, e) => OnButtonClick(eb);
                buttonPanel.Controls.Add(btn);
            }
            if (Inner != null) Inner.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            if (Box != null && p.TextEditStyle == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
        }
        protected virtual void OnButtonClick(EditorButton b) => Properties.RaiseButtonClick(this, b);
        protected override void UpdateView()
        {
            base.UpdateView();
            if (Box != null && base.Properties is RepositoryItemButtonEdit p && p.TextEditStyle == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
        }
    }

    /// <summary>A numeric editor: text with up/down buttons and arrow keys stepping by Increment within MinValue..MaxValue.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        protected override bool ShowsButton(EditorButton b) => b.Visible;
    }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            base.EditValue = 0m;
            Spin += (s, e) => { if (!e.Handled) { DoSpin(e.IsSpinUp); e.Handled = true; } };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value
        {
            get { try { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); } catch { return 0m; } }
            set => EditValue = Clamp(value);
        }
        public override object EditValue
        {
            get => base.EditValue;
            set { if (value != null && value != DBNull.Value && !(value is string)) { try { value = Clamp(Convert.ToDecimal(value)); } catch { } } base.EditValue = value; }
        }
        decimal Clamp(decimal v)
        {
            var p = Properties;
            if (!p.IsFloatValue) v = Math.Round(v);
            if (p.MaxValue > p.MinValue || p.MaxValue != 0) { if (v < p.MinValue) v = p.MinValue; if (p.MaxValue > p.MinValue && v > p.MaxValue) v = p.MaxValue; }
            return v;
        }
        protected override object ParseText(string text)
        {
            string t = text.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace("%", "").Trim();
            if (t.Length == 0) return Properties.RaiseParse(null);
            return Properties.RaiseParse(decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : EditValue);
        }
        void DoSpin(bool up)
        {
            if (Properties.ReadOnly) return;
            Value = Value + (up ? Properties.Increment : -Properties.Increment);
        }
        protected override void OnButtonClick(EditorButton b)
        {
            if (b.Kind == ButtonPredefines.SpinUp || b.Kind == ButtonPredefines.Up || b.Kind == ButtonPredefines.SpinRight) { if (RaiseSpin(true)) DoSpin(true); }
            else if (b.Kind == ButtonPredefines.SpinDown || b.Kind == ButtonPredefines.Down || b.Kind == ButtonPredefines.SpinLeft) { if (RaiseSpin(false)) DoSpin(false); }
            else base.OnButtonClick(b);
        }
    }

    public class TimeSpanEdit : BaseSpinEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeSpanEdit();
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;
        public TimeSpan TimeSpan { get => EditValue is TimeSpan t ? t : TimeSpan.Zero; set => EditValue = value; }
        protected override object ParseText(string text) => TimeSpan.TryParse(text, out var t) ? t : EditValue;
    }

    /// <summary>A popup editor: a text editor whose inner control drops down a list.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CloseUpEventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
        public event EventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
        protected override bool ShowsButton(EditorButton b) => b.Visible && !((Inner is ComboBox || Inner is DateTimePicker) && (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown));
        /// <summary>
        /// This opens a drop-down only when the inner control is a combo box, so for a date editor
        /// or a memo-ex editor it does nothing, unlike DevExpress, where ShowPopup opens the
        /// editor's popup window (the calendar of a DateEdit, for example).
        /// </summary>
        public override void ShowPopup() { if (Inner is ComboBox cb && Properties.RaiseQueryPopUp(this)) { cb.DroppedDown = true; Properties.RaisePopup(this); } }
        /// <summary>
        /// This closes only a combo box's list, so other popup editors are left as they are, unlike
        /// DevExpress, where ClosePopup closes any editor's open popup.
        /// </summary>
        public override void ClosePopup() { if (Inner is ComboBox cb) cb.DroppedDown = false; }
        protected void HookCombo(ComboBox cb)
        {
            cb.DropDown += (s, e) => Properties.RaisePopup(this);
            cb.DropDownClosed += (s, e) => Properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue));
        }
    }

    /// <summary>A combo box editor on a WinForms ComboBox: free text or one of Properties.Items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)Inner;
        public ComboBoxEdit()
        {
            HookCombo(Combo);
            Combo.TextChanged += (s, e) => { if (!updatingView) OnInnerTextChanged(); };
            Combo.SelectedIndexChanged += (s, e) => { if (!updatingView) OnComboSelected(); };
            RefillItems();
        }
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }
        public int SelectedIndex
        {
            get => IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < ItemsList.Count ? ItemValue(ItemsList[value]) : null;
        }
        public object SelectedItem { get { int i = SelectedIndex; return i >= 0 ? ItemsList[i] : null; } set => EditValue = ItemValue(value); }
        protected virtual IList ItemsList => Properties.Items;
        protected virtual object ItemValue(object item) => item;
        protected int IndexOfValue(object v) { var l = ItemsList; for (int i = 0; i < l.Count; i++) if (Equals(ItemValue(l[i]), v) || (v != null && ItemValue(l[i])?.ToString() == v.ToString() && v is string)) return i; return -1; }
        protected virtual void OnComboSelected()
        {
            int i = Combo.SelectedIndex;
            if (i >= 0 && i < ItemsList.Count) SetEditValue(ItemValue(ItemsList[i]), false);
            Properties.RaiseSelectedIndexChanged(this);
        }
        protected override object ParseText(string text)
        {
            foreach (var item in ItemsList) if (item?.ToString() == text) return Properties.RaiseParse(ItemValue(item));
            return base.ParseText(text);
        }
        internal override void OnPropertiesChanged() { RefillItems(); base.OnPropertiesChanged(); }
        protected void RefillItems()
        {
            if (Inner == null) return;
            updatingView = true;
            try
            {
                Combo.Items.Clear();
                foreach (var item in ItemsList) Combo.Items.Add(item ?? "");
                Combo.DropDownStyle = base.Properties is RepositoryItemButtonEdit p && p.TextEditStyle != TextEditStyles.Standard || this is ImageComboBoxEdit ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
            finally { updatingView = false; }
            UpdateView();
        }
        protected override void UpdateView()
        {
            if (Inner == null || !(Inner is ComboBox cb)) return;
            updatingView = true;
            try
            {
                cb.Enabled = !base.Properties.ReadOnly;
                int idx = IndexOfValue(EditValue);
                if (cb.SelectedIndex != idx) cb.SelectedIndex = idx;
                if (idx < 0 && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = DisplayText;
            }
            finally { updatingView = false; }
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override IList ItemsList => base.Properties is RepositoryItemImageComboBox p ? (IList)p.Items : new object[0];
        protected override object ItemValue(object item) => item is ImageComboBoxItem i ? i.Value : item;
    }

    /// <summary>A date editor on a WinForms DateTimePicker; an empty value, or the null date DateTime.MinValue, shows blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        DateTimePicker Picker => (DateTimePicker)Inner;
        public DateEdit()
        {
            Picker.ValueChanged += (s, e) => { if (!updatingView) SetEditValue(Picker.Value, true); };
            Picker.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && !Properties.ReadOnly) EditValue = null; };
            UpdateView();
        }
        protected override Control CreateInner() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value is DateTime || value == null || value == DBNull.Value ? value : (DateTime.TryParse(value.ToString(), out var d) ? d : (object)null); }
        protected override void UpdateView()
        {
            if (!(Inner is DateTimePicker p)) return;
            updatingView = true;
            try
            {
                p.Enabled = !base.Properties.ReadOnly;
                var rp = base.Properties as RepositoryItemDateEdit;
                string fmt = rp?.DisplayFormat.FormatString;
                if (rp != null && rp.Mask.EditMask?.Length > 1 && rp.Mask.MaskType != DevExpress.XtraEditors.Mask.MaskType.None) fmt = rp.Mask.EditMask;
                if (EditValue is DateTime d && d != DateTime.MinValue)
                {
                    if (d < p.MinDate) d = p.MinDate; if (d > p.MaxDate) d = p.MaxDate;
                    if (string.IsNullOrEmpty(fmt) || fmt == "d") p.Format = DateTimePickerFormat.Short;
                    else if (fmt == "D") p.Format = DateTimePickerFormat.Long;
                    else if (fmt == "t" || fmt == "T") p.Format = DateTimePickerFormat.Time;
                    else { p.Format = DateTimePickerFormat.Custom; p.CustomFormat = fmt == "g" ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern : fmt.Length == 1 ? null : fmt; }
                    p.Value = d;
                }
                else { p.Format = DateTimePickerFormat.Custom; p.CustomFormat = " "; }
            }
            finally { updatingView = false; }
        }
    }

    public class MemoExEdit : PopupBaseEdit
    {
        protected override Control CreateInner() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoExEdit();
        public new RepositoryItemMemoExEdit Properties => (RepositoryItemMemoExEdit)base.Properties;
        /// <summary>
        /// This stub shows no button and edits the text in place in a multiline box, unlike
        /// DevExpress, whose MemoExEdit shows a drop-down button that opens the text in a popup
        /// memo.
        /// </summary>
        protected override bool ShowsButton(EditorButton b) => false;
    }

    /// <summary>A check box editor on a WinForms CheckBox; EditValue is ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };
        public CheckEdit()
        {
            Controls.Add(box);
            Forward(box);
            base.EditValue = false;
            box.CheckStateChanged += (s, e) =>
            {
                if (updatingView) return;
                if (Properties.ReadOnly) { UpdateView(); return; }
                object v = box.CheckState == CheckState.Checked ? Properties.ValueChecked : box.CheckState == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
                SetEditValue(v, false);
            };
            UpdateView();
        }
        protected override Size DefaultSize => new Size(75, 19);
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public bool Checked { get => CheckState == CheckState.Checked; set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState
        {
            get => Properties.IsChecked(EditValue) ? CheckState.Checked : (EditValue == null && Properties.AllowGrayed || Equals(EditValue, Properties.ValueGrayed) && Properties.ValueGrayed != null) ? CheckState.Indeterminate : CheckState.Unchecked;
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public override object EditValue
        {
            get => base.EditValue;
            set { if (value is bool b && !(Properties.ValueChecked is bool)) value = b ? Properties.ValueChecked : Properties.ValueUnchecked; base.EditValue = value; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }
        protected override void UpdateView()
        {
            if (box == null) return;
            updatingView = true;
            try
            {
                box.Text = Properties.Caption;
                box.ThreeState = Properties.AllowGrayed;
                box.CheckState = CheckState;
                box.AutoCheck = !Properties.ReadOnly;
                box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                box.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
            finally { updatingView = false; }
        }
    }

    /// <summary>A picture editor on a WinForms PictureBox; EditValue is an Image or its bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        public PictureEdit() { Controls.Add(pic); Forward(pic); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => pic.Image; set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value; }
        protected override void UpdateView()
        {
            if (pic == null) return;
            object v = EditValue;
            if (v is byte[] bytes && bytes.Length > 0) { try { pic.Image = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { pic.Image = null; } }
            else pic.Image = v as Image;
            var m = Properties.SizeMode;
            pic.SizeMode = m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
    }

    /// <summary>A group of WinForms radio buttons, one per item; EditValue is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill };
        public RadioGroup() { Controls.Add(panel); Rebuild(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        internal override void OnPropertiesChanged() { Rebuild(); base.OnPropertiesChanged(); }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); Properties.RaiseSelectedIndexChanged(this); }
        void Rebuild()
        {
            if (panel == null) return;
            panel.Controls.Clear();
            var items = Properties.Items;
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            panel.ColumnCount = cols; panel.ColumnStyles.Clear();
            for (int i = 0; i < cols; i++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            foreach (var item in items)
            {
                var it = item;
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoSize = true, Tag = item };
                rb.CheckedChanged += (s, e) => { if (!updatingView && rb.Checked) { if (Properties.ReadOnly) UpdateView(); else SetEditValue(it.Value, false); } };
                Forward(rb);
                panel.Controls.Add(rb);
            }
            UpdateView();
        }
        protected override void UpdateView()
        {
            if (panel == null) return;
            updatingView = true;
            try { foreach (RadioButton rb in panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue); }
            finally { updatingView = false; }
        }
    }

    /// <summary>A progress bar on a WinForms ProgressBar.</summary>
    public class BaseProgressBarControl : BaseEdit
    {
        protected readonly ProgressBar Bar = new ProgressBar { Dock = DockStyle.Fill };
        public BaseProgressBarControl() { Controls.Add(Bar); }
    }
    public class ProgressBarControl : BaseProgressBarControl
    {
        public ProgressBarControl() { base.EditValue = 0; UpdateView(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get { try { return Convert.ToInt32(EditValue ?? 0); } catch { return 0; } } set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        public void PerformStep() => Position += Properties.Step;
        public void Increment(int value) => Position += value;
        protected override void UpdateView()
        {
            if (Bar == null) return;
            var p = Properties;
            Bar.Minimum = Math.Min(p.Minimum, p.Maximum); Bar.Maximum = Math.Max(p.Minimum, p.Maximum);
            Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position));
        }
    }
    public class MarqueeProgressBarControl : BaseProgressBarControl
    {
        public MarqueeProgressBarControl() { UpdateView(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        public override string Text { get => base.Text; set => base.Text = value; }
        protected override void UpdateView()
        {
            if (Bar == null) return;
            Bar.Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            Bar.MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed;
        }
    }
}
