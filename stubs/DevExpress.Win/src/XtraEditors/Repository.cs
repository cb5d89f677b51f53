// Stand-in for DevExpress.XtraEditors.Repository: the settings of each editor, shared by a stand-alone editor and by grid columns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        bool readOnly;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public DefaultBoolean AllowNullInput { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public event CancelEventHandler Validating;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Enter;
        public event EventHandler Leave;

        protected void Changed() => OwnerEdit?.OnPropertiesChanged();
        /// <summary>
        /// BeginInit and BeginUpdate do nothing in this stub. Every setter that calls Changed still
        /// refreshes the owner editor at once inside such a block, and EndInit or EndUpdate only
        /// adds one more refresh. In DevExpress, both pairs hold back updates until the closing
        /// call.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { Changed(); }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { Changed(); }
        /// <summary>
        /// In this stub, Assign copies only the read-only flag, NullText and the two formats, and
        /// it does not call Changed. DevExpress's Assign copies all of the item's settings.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { readOnly = item.readOnly; NullText = item.NullText; DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat); }

        /// <summary>The text shown for a value: the custom display text, else the display format.</summary>
        public virtual string GetDisplayText(object value)
        {
            string text = (value == null || value == DBNull.Value) ? "" : FormatValue(value);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        protected virtual string FormatValue(object value) => DisplayFormat.GetDisplayText(value);
        public virtual string GetDisplayText(FormatInfo format, object value) => format.GetDisplayText(value);

        internal object RaiseParse(object value)
        {
            if (ParseEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            ParseEditValue(this, e);
            return e.Value;
        }
        internal object RaiseFormat(object value)
        {
            if (FormatEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            FormatEditValue(this, e);
            return e.Value;
        }
        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); return !e.Cancel; }
        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        internal void RaiseKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);
        internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { Mask.Changed = Changed; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public DevExpress.Data.Mask.Internal.MaskSettings MaskSettings { get; } = new DevExpress.Data.Mask.Internal.MaskSettings();
        int maxLength; char passwordChar; bool useSystemPasswordChar;
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; Changed(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; Changed(); } }
        public System.Windows.Forms.CharacterCasing CharacterCasing { get; set; }
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool AutoComplete { get; set; }

        internal string MaskFormat
        {
            get
            {
                string m = Mask.EditMask;
                if (string.IsNullOrEmpty(m)) m = MaskSettings.MaskExpression;
                return m;
            }
        }
        internal bool IsNumericMask => Mask.MaskType == MaskType.Numeric || (MaskSettings.Get("MaskManagerType") as Type) == typeof(DevExpress.Data.Mask.NumericMaskManager);
        internal bool IsDateMask => Mask.MaskType == MaskType.DateTime || Mask.MaskType == MaskType.DateTimeAdvancingCaret || (MaskSettings.Get("MaskManagerType") as Type) == typeof(DevExpress.Data.Mask.DateTimeMaskManager);

        protected override string FormatValue(object value)
        {
            if (DisplayFormat.IsEmpty && (IsNumericMask || IsDateMask) && !string.IsNullOrEmpty(MaskFormat) && value is IFormattable f)
            {
                try { return f.ToString(MaskFormat, Mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            return base.FormatValue(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis)); Buttons.CollectionChanged += (s, e) => Changed(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        TextEditStyles style;
        public TextEditStyles TextEditStyle { get => style; set { style = value; Changed(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, EditorButton b)
        {
            var e = new ButtonPressedEventArgs(b);
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public bool PopupSizeable { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Closed;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); Closed?.Invoke(sender, EventArgs.Empty); }
        internal bool RaiseQueryPopUp(object sender) { var e = new CancelEventArgs(); QueryPopUp?.Invoke(sender, e); return !e.Cancel; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => Changed(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public RepositoryItemImageComboBox() { Items.CollectionChanged += (s, e) => Changed(); }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        protected override string FormatValue(object value) => Items.GetItem(value)?.Description ?? base.FormatValue(value);
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Changed(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Changed(); } }
        public BestFitMode BestFitMode { get; set; }
        public bool ImmediatePopup { get; set; }
        public event EventHandler ListChanged;

        /// <summary>The rows of the data source.</summary>
        public virtual IList GetRows() => DevExpress.Data.Helpers.RowReader.GetList(DataSource);
        // ValueMember "this" makes the row itself the value, as an empty one does.
        public object GetRowValue(object row) => string.IsNullOrEmpty(ValueMember) || ValueMember == "this" ? row : DevExpress.Data.Helpers.RowReader.GetValue(row, ValueMember);
        public string GetRowDisplay(object row)
        {
            object v = string.IsNullOrEmpty(DisplayMember) ? row : DevExpress.Data.Helpers.RowReader.GetValue(row, DisplayMember);
            return v?.ToString() ?? "";
        }
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            if (keyValue == null) return null;
            foreach (var row in GetRows()) if (ValuesEqual(GetRowValue(row), keyValue)) return row;
            return null;
        }
        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is Enum || b is Enum || a is IConvertible && b is IConvertible)
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { }
                return a.ToString() == b.ToString();
            }
            return false;
        }
        protected override string FormatValue(object value)
        {
            if (DataSource == null) return base.FormatValue(value);
            var row = GetDataSourceRowByKeyValue(value);
            return row == null ? NullText ?? "" : GetRowDisplay(row);
        }
        /// <summary>
        /// NullText defaults to an empty string here, as set on RepositoryItem, so a null value
        /// shows as blank. In DevExpress, the lookup editors default NullText to "[EditValue is
        /// null]".
        /// </summary>
        public override string GetDisplayText(object value) => (value == null || value == DBNull.Value) ? (NullText ?? "") : base.GetDisplayText(value);
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int SortColumnIndex { get; set; }
        /// <summary>
        /// ForceInitialize does nothing in this stub, unlike DevExpress, where it makes the item
        /// finish its initialization at once.
        /// </summary>
        public void ForceInitialize() { }
        /// <summary>Adds a column for each public property of the data source's rows.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            PropertyDescriptorCollection props = null;
            object src = DataSource;
            if (src != null)
            {
                var rows = GetRows();
                props = System.Windows.Forms.ListBindingHelper.GetListItemProperties(src);
                if ((props == null || props.Count == 0) && rows.Count > 0) props = TypeDescriptor.GetProperties(rows[0]);
            }
            if (props == null) return;
            foreach (PropertyDescriptor p in props) if (p.IsBrowsable) Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }
        public void SetDataSourceToEnumDescriptions(Type enumType)
        {
            DataSource = Enum.GetValues(enumType).Cast<object>().Select(v => new System.Collections.Generic.KeyValuePair<object, string>(v, v.ToString())).ToList();
            ValueMember = "Key"; DisplayMember = "Value";
        }
        public void SetDataSourceToEnumDescriptions<TEnum>() => SetDataSourceToEnumDescriptions(typeof(TEnum));
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        public DevExpress.XtraGrid.Views.Grid.GridView View { get => view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView()); set => view = value; }
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get => View; set => View = value; }
        public bool ShowFooter { get; set; }
    }
    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }
    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase { }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraTreeList.TreeList treeList;
        public DevExpress.XtraTreeList.TreeList TreeList { get => treeList ?? (treeList = new DevExpress.XtraTreeList.TreeList()); set => treeList = value; }
        public override IList GetRows() => DataSource == null && treeList?.DataSource != null ? DevExpress.Data.Helpers.RowReader.GetList(treeList.DataSource) : base.GetRows();
    }

    public class CheckEditImageOptions
    {
        public DevExpress.Utils.Svg.SvgImage SvgImageChecked { get; set; }
        public Size SvgImageSize { get; set; }
    }
    public class CheckBoxOptions { public CheckBoxStyle Style { get; set; } }

    /// <summary>The check editors' common settings (the base of RepositoryItemCheckEdit).</summary>
    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set { caption = value; Changed(); } }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public object DisplayValueChecked { get; set; }
        public object DisplayValueUnchecked { get; set; }
        public object DisplayValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public bool AllowGrayed { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
        public bool IsChecked(object value) => value != null && (Equals(value, ValueChecked) || (value is bool b && b && ValueChecked is bool));
        protected override string FormatValue(object value)
        {
            bool c = IsChecked(value);
            object d = c ? DisplayValueChecked : DisplayValueUnchecked;
            return d?.ToString() ?? (c ? "Checked" : "Unchecked");
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); Buttons.Add(new EditorButton(ButtonPredefines.SpinDown)); }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d"; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
    }
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "t"; }
    }
    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public System.Windows.Forms.ScrollBars ScrollBars { get; set; } = System.Windows.Forms.ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
    }
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public System.Windows.Forms.ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => Changed(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public System.Windows.Forms.Orientation Orientation { get; set; }
    }
    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int max = 100, min, step = 10;
        public int Maximum { get => max; set { max = value; Changed(); } }
        public int Minimum { get => min; set { min = value; Changed(); } }
        public int Step { get => step; set { step = value; Changed(); } }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        bool stopped;
        public bool Stopped { get => stopped; set { stopped = value; Changed(); } }
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public DevExpress.XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
}
