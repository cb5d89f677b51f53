// Stand-in for DevExpress.XtraVerticalGrid: a vertical grid on a WinForms DataGridView, one grid row per editor row and one column per record; unbound rows ask CustomUnboundData.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.Data
{
    /// <summary>The get/set request for an unbound field's value.</summary>
    public class UnboundColumnDataEventArgs : EventArgs
    {
        public UnboundColumnDataEventArgs(int listSourceRowIndex, object value, bool isGetData) { ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal BaseRow row;
        string caption, fieldName;
        public string Caption { get => caption; set { caption = value; row?.Grid?.Rebuild(); } }
        public string FieldName { get => fieldName; set { fieldName = value; row?.Grid?.Rebuild(); } }
        public object Value { get; set; }
        /// <summary>
        /// ToolTip is only stored and never shown, while DevExpress shows it as the row's hint.
        /// </summary>
        public string ToolTip { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public RepositoryItem RowEdit { get; set; }
        public string CustomizationCaption { get; set; }
        public bool ReadOnly { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public UnboundColumnType UnboundType { get; set; }
        public string GetTextCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
    }
    public class BaseRow : Component
    {
        internal VGridControlBase grid;
        public BaseRow() { ChildRows = new VGridRows(this); Properties.row = this; }
        public string Name { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Height is only stored, and every grid row keeps the DataGridView's default height. In
        /// DevExpress a positive Height sizes the row.
        /// </summary>
        public int Height { get; set; } = -1;
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BaseRow ParentRow { get; internal set; }
        public VGridControlBase Grid => grid ?? ParentRow?.Grid;
        public int Index => (ParentRow?.ChildRows ?? (IList<BaseRow>)Grid?.Rows)?.IndexOf(this) ?? -1;
    }
    public class EditorRow : BaseRow { public EditorRow() { } public EditorRow(string fieldName) { Properties.FieldName = fieldName; } }
    public class CategoryRow : BaseRow { public CategoryRow() { } public CategoryRow(string caption) { Properties.Caption = caption; } }

    public class VGridRows : List<BaseRow>
    {
        readonly BaseRow parent; readonly VGridControlBase grid;
        internal VGridRows(BaseRow parent) { this.parent = parent; }
        internal VGridRows(VGridControlBase grid) { this.grid = grid; }
        public new void Add(BaseRow r) { r.ParentRow = parent; r.grid = grid; base.Add(r); (grid ?? parent?.Grid)?.Rebuild(); }
        public void AddRange(BaseRow[] rows) { foreach (var r in rows) Add(r); }
        public BaseRow GetRowByFieldName(string fieldName) => GetRowByFieldName(fieldName, false);
        public BaseRow GetRowByFieldName(string fieldName, bool recursive)
        {
            foreach (var r in this) { if (r.Properties.FieldName == fieldName) return r; if (recursive) { var c = r.ChildRows.GetRowByFieldName(fieldName, true); if (c != null) return c; } }
            return null;
        }
        public BaseRow this[string name] => this.FirstOrDefault(r => r.Name == name);
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>The request for an unbound row's value in one record.</summary>
    public class CustomDataEventArgs : UnboundColumnDataEventArgs
    {
        public CustomDataEventArgs(BaseRow row, int listSourceRowIndex, object value, bool isGetData) : base(listSourceRowIndex, value, isGetData) { Row = row; }
        public BaseRow Row { get; }
    }
    public delegate void CustomDataEventHandler(object sender, CustomDataEventArgs e);

    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, int recordIndex, object value, string text) { Row = row; RecordIndex = recordIndex; CellValue = value; CellText = text; }
        public BaseRow Row { get; }
        public int RecordIndex { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public Rectangle Bounds { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
    public class CellValueChangedEventArgs : EventArgs { public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) { Row = row; RecordIndex = recordIndex; Value = value; } public BaseRow Row { get; } public int RecordIndex { get; } public object Value { get; } }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    public class VGridOptionsView { public DefaultBoolean AllowReadOnlyRowAppearance { get; set; } }
    public class VGridOptionsBehavior { public bool Editable { get; set; } = true; }
    /// <summary>
    /// None of these appearances is applied to the grid, and Rebuild only gives category rows a
    /// fixed Control back color. DevExpress paints read-only, disabled and category rows with these
    /// appearances.
    /// </summary>
    public class VGridAppearances
    {
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject DisabledRecordValue { get; } = new AppearanceObject();
        public AppearanceObject Category { get; } = new AppearanceObject();
    }

    /// <summary>The vertical grid: rows are fields (captions in the row headers), columns are the data source's records.</summary>
    public class VGridControlBase : Control, ISupportInitialize, DevExpress.XtraPrinting.IPrintable, DevExpress.XtraPrinting.Native.ITextTable
    {
        protected readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 160, ColumnHeadersVisible = false, BackgroundColor = SystemColors.Window, SelectionMode = DataGridViewSelectionMode.CellSelect };
        object dataSource; bool initializing; IList records = new object[0];
        readonly List<BaseRow> flat = new List<BaseRow>();
        public VGridControlBase()
        {
            Size = new Size(300, 200);
            Rows = new VGridRows(this);
            Controls.Add(Grid);
            Grid.CellFormatting += OnCellFormatting;
            Grid.CellValuePushed += (s, e) => { };
            Grid.CellEndEdit += OnCellEndEdit;
            Grid.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < flat.Count) RowClicked?.Invoke(this, new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs(flat[e.RowIndex], e.ColumnIndex, null)); };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.Click += (s, e) => OnClick(e);
        }
        public VGridRows Rows { get; }
        public object DataSource { get => dataSource; set { dataSource = value; Rebuild(); } }
        public string DataMember { get; set; }
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridAppearances Appearance { get; } = new VGridAppearances();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public int RecordWidth { get; set; } = 100;
        public event CustomDataEventHandler CustomUnboundData;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler CellValueChanged;
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler RowClicked;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; Rebuild(); }
        public void RefreshDataSource() => Rebuild();
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (recordIndex < 0 || recordIndex >= records.Count) return;
            if (IsUnbound(row)) CustomUnboundData?.Invoke(this, new CustomDataEventArgs(row, recordIndex, value, false));
            else RowReader.SetValue(records[recordIndex], row.Properties.FieldName, value);
            CellValueChanged?.Invoke(this, new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs(row, recordIndex, value));
            Grid.InvalidateRow(flat.IndexOf(row));
        }
        public List<string[]> GetTextTable() { var t = new List<string[]>(); for (int i = 0; i < flat.Count; i++) t.Add(new[] { flat[i].Properties.GetTextCaption() }.Concat(Enumerable.Range(0, records.Count).Select(r => Text(flat[i], r))).ToArray()); return t; }

        bool IsUnbound(BaseRow row) => row.Properties.UnboundType != UnboundColumnType.Bound || (row.Properties.FieldName?.Contains(":") ?? false);
        object GetValue(BaseRow row, int recordIndex)
        {
            if (string.IsNullOrEmpty(row.Properties.FieldName) && !IsUnbound(row)) return row.Properties.Value;
            if (IsUnbound(row))
            {
                var e = new CustomDataEventArgs(row, recordIndex, null, true);
                CustomUnboundData?.Invoke(this, e);
                return e.Value;
            }
            return RowReader.GetValue(records[recordIndex], row.Properties.FieldName);
        }
        string Text(BaseRow row, int recordIndex)
        {
            object v = GetValue(row, recordIndex);
            var p = row.Properties;
            // RowEdit is used here only to format the shown text when Format is empty, and editing
            // always happens in a plain text cell. In DevExpress, RowEdit is the row's in-place
            // editor.
            return p.RowEdit != null && p.Format.IsEmpty ? p.RowEdit.GetDisplayText(v) : p.Format.GetDisplayText(v);
        }

        internal void Rebuild()
        {
            if (initializing) return;
            records = dataSource == null ? new object[0] : RowReader.GetList(dataSource, DataMember ?? "");
            if (dataSource == null && Rows.Any(r => r.Properties.Value != null || r.ChildRows.Any(c => c.Properties.Value != null))) records = new object[] { null };
            flat.Clear();
            void Walk(IEnumerable<BaseRow> rows) { foreach (var r in rows) { if (!r.Visible) continue; flat.Add(r); Walk(r.ChildRows); } }
            Walk(Rows);
            Grid.Columns.Clear();
            Grid.Rows.Clear();
            int cols = Math.Max(1, records.Count);
            for (int c = 0; c < cols; c++) Grid.Columns.Add("r" + c, "");
            foreach (DataGridViewColumn c in Grid.Columns) { c.Width = RecordWidth; c.SortMode = DataGridViewColumnSortMode.NotSortable; }
            for (int i = 0; i < flat.Count; i++)
            {
                int idx = Grid.Rows.Add();
                var gr = Grid.Rows[idx];
                gr.HeaderCell.Value = new string(' ', 2 * Depth(flat[i])) + flat[i].Properties.GetTextCaption();
                bool category = flat[i] is CategoryRow;
                gr.ReadOnly = category || flat[i].Properties.ReadOnly || !OptionsBehavior.Editable;
                if (category) gr.DefaultCellStyle.BackColor = SystemColors.Control;
                for (int c = 0; c < records.Count; c++) gr.Cells[c].Value = category ? "" : Text(flat[i], c);
            }
        }
        static int Depth(BaseRow r) { int d = 0; while (r.ParentRow != null) { d++; r = r.ParentRow; } return d; }
        /// <summary>
        /// The custom draw event is raised while the cell is formatted, not while it is painted.
        /// Bounds, Graphics and Cache stay unset and Handled is ignored, so a handler can change
        /// only the cell's text and appearance. In DevExpress the handler can paint the cell
        /// itself.
        /// </summary>
        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (CustomDrawRowValueCell == null || e.RowIndex < 0 || e.RowIndex >= flat.Count || e.ColumnIndex >= records.Count) return;
            var args = new CustomDrawRowValueCellEventArgs(flat[e.RowIndex], e.ColumnIndex, GetValue(flat[e.RowIndex], e.ColumnIndex), e.Value as string);
            CustomDrawRowValueCell(this, args);
            args.Appearance.ApplyTo(e.CellStyle);
            e.Value = args.CellText;
        }
        void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= flat.Count) return;
            var row = flat[e.RowIndex];
            object old = GetValue(row, e.ColumnIndex);
            object v = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (old != null && v is string s && !(old is string)) { try { v = TypeDescriptor.GetConverter(old.GetType()).ConvertFromString(s); } catch { v = old; } }
            SetCellValue(row, e.ColumnIndex, v);
        }
    }

    public class VGridControl : VGridControlBase { }

    /// <summary>A property grid: the rows show the selected object's properties (its own rows, or every browsable property).</summary>
    public class PropertyGridControl : VGridControlBase
    {
        object selected;
        public object SelectedObject
        {
            get => selected;
            set
            {
                selected = value;
                if (Rows.Count == 0 && value != null)
                {
                    BeginUpdate();
                    foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(value)) if (p.IsBrowsable) Rows.Add(new EditorRow(p.Name) { Properties = { Caption = p.DisplayName, ReadOnly = p.IsReadOnly } });
                    EndUpdate();
                }
                DataSource = value == null ? null : new[] { value };
            }
        }
    }
}
