// Stand-in for DevExpress.XtraGrid views: a view holds columns and options; its grid control shows the rows in a WinForms DataGridView.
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
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view keeps its rows as a list plus an order list that maps each row handle, meaning a
    /// position among the sorted rows, to a list index, and cell reads, writes, focus and summaries
    /// go through that mapping. Some option setters call back through their Changed actions, so the
    /// grid rebuilds unless the view is initializing. Most row actions pass straight on to the
    /// attached GridControl and do nothing when no grid is set.
    /// </summary>
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) : base(rowHandle) { Column = column; Value = value; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int listSourceRowIndex, GridColumn column, object value, string displayText) { ListSourceRowIndex = listSourceRowIndex; Column = column; Value = value; DisplayText = displayText; }
        public int ListSourceRowIndex { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGet) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGet; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        public PrintInitializeEventArgs(object ps, object link) { PrintingSystem = ps; Link = link; }
        public object PrintingSystem { get; }
        public object Link { get; }
    }
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);


    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        internal Action Changed;
        bool showFooter, showIndicator = true, autoWidth = true, showColumnHeaders = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get => showFooter; set { showFooter = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get => autoWidth; set { autoWidth = value; Changed?.Invoke(); } }
        public bool ShowColumnHeaders { get => showColumnHeaders; set { showColumnHeaders = value; Changed?.Invoke(); } }
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowPreview { get; set; }
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool multi;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get => multi; set { multi = value; Changed?.Invoke(); } }
    }
    public class OptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
    }
    public class OptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }
    public class ColumnViewOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
    }
    public class ViewPrintOptions
    {
        public bool EnableAppearanceEvenRow { get; set; }
    }

    /// <summary>The base of the grid's views: a component with its grid control and input events.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public object Tag { get; set; }
        public GridControl GridControl { get => grid; set { if (grid == value) return; grid = value; OnGridChanged(); } }
        public bool IsInitializing { get; private set; }
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DataSourceChanged;
        public event PrintInitializeEventHandler PrintInitialize;
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        internal void RaiseMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
        internal void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);
        internal void RaiseLostFocus(EventArgs e) => LostFocus?.Invoke(this, e);
        internal void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);
        internal void RaisePrintInitialize(object ps) => PrintInitialize?.Invoke(this, new PrintInitializeEventArgs(ps, null));
        protected virtual void OnGridChanged() { }
        public virtual void BeginInit() { IsInitializing = true; }
        internal void EndInitQuiet() { IsInitializing = false; }
        public virtual void EndInit() { IsInitializing = false; grid?.Rebuild(); }
        public virtual void BeginUpdate() { IsInitializing = true; }
        public virtual void EndUpdate() { IsInitializing = false; grid?.Rebuild(); }
        public void Focus() => grid?.Focus();
        public void Invalidate() => grid?.Invalidate();
        public virtual void Print() => grid?.Print();
        public virtual void ExportToXlsx(string path) => grid?.ExportToXlsx(path);
        /// <summary>
        /// The options argument is ignored in this stub, unlike the library, which applies the
        /// XlsxExportOptions to the exported file.
        /// </summary>
        public virtual void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => grid?.ExportToXlsx(path);
        public virtual void ExportToPdf(string path) => grid?.ExportToPdf(path);
        public virtual void PopulateColumns() { }
        public virtual object GetRow(int rowHandle) => null;
    }

    /// <summary>A view with columns over the grid's rows: row handles are positions in the sorted rows.</summary>
    public class ColumnView : BaseView
    {
        internal IList rows = new object[0];
        internal List<int> order = new List<int>();
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsBehavior.Changed = OnColumnsChanged;
            OptionsView.Changed = OnColumnsChanged;
            OptionsSelection.Changed = OnColumnsChanged;
        }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ViewPrintOptions OptionsPrint { get; } = new ViewPrintOptions();
        public OptionsDetail OptionsDetail { get; } = new OptionsDetail();
        public OptionsNavigation OptionsNavigation { get; } = new OptionsNavigation();
        public bool ActiveFilterEnabled { get; set; } = true;
        public IEnumerable<GridColumn> VisibleColumnsSeq => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(VisibleColumnsSeq.ToList());
        public bool IsEditing => GridControl?.IsEditing ?? false;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event RowObjectEventHandler RowUpdated;
        public event ValidateRowEventHandler ValidateRow;
        public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event EventHandler EndSorting;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler RowCountChanged;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;

        internal void OnColumnsChanged() { if (!IsInitializing) GridControl?.Rebuild(); }
        internal void OnSortChanged() { if (!IsInitializing) { GridControl?.Resort(); EndSorting?.Invoke(this, EventArgs.Empty); } }

        // rows
        public int RowCount => order.Count;
        /// <summary>
        /// DataRowCount is the same number as RowCount here, unlike the library, where RowCount
        /// also counts group rows and DataRowCount counts data rows only.
        /// </summary>
        public int DataRowCount => order.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count;
        /// <summary>
        /// A data source index that is not in the order list gives -1 here, from IndexOf, unlike
        /// the library, which returns GridControl.InvalidRowHandle.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => order.IndexOf(dataSourceIndex);
        public int GetNextVisibleRow(int rowVisibleIndex) => rowVisibleIndex + 1 < order.Count ? rowVisibleIndex + 1 : GridControl.InvalidRowHandle;
        public int GetPrevVisibleRow(int rowVisibleIndex) => rowVisibleIndex - 1 >= 0 && rowVisibleIndex - 1 < order.Count ? rowVisibleIndex - 1 : GridControl.InvalidRowHandle;
        public override object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[order[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (!IsValidRowHandle(value) && value != GridControl.InvalidRowHandle) value = order.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(order.Count - 1, value));
                if (value == focusedRowHandle) return;
                int prev = focusedRowHandle;
                focusedRowHandle = value;
                GridControl?.ShowFocusedRow();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            }
        }
        internal void SetFocusedFromGrid(int handle)
        {
            if (handle == focusedRowHandle) return;
            int prev = focusedRowHandle;
            focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }
        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set { if (focusedColumn == value) return; var prev = focusedColumn; focusedColumn = value; GridControl?.ShowFocusedRow(); FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value)); }
        }
        internal void SetFocusedColumnFromGrid(GridColumn c) { if (focusedColumn == c) return; var prev = focusedColumn; focusedColumn = c; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, c)); }

        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName });
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return null;
            return GetValue(row, order[rowHandle], column);
        }
        internal object GetValue(object row, int listIndex, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound || (RowReader.GetValue(row, column.FieldName) == null && CustomUnboundColumnData != null && !HasProperty(row, column.FieldName)))
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return RowReader.GetValue(row, column.FieldName);
        }
        static bool HasProperty(object row, string field) => row is System.Data.DataRowView drv ? drv.Row.Table.Columns.Contains(field) : TypeDescriptor.GetProperties(row).Find(field?.Split('.')[0] ?? "", true) != null;
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => IsValidRowHandle(rowHandle) ? GetDisplayText(order[rowHandle], column, GetRowCellValue(rowHandle, column)) : "";

        /// <summary>The cell text: the column editor's or format's text, then CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int listIndex, GridColumn column, object value)
        {
            if (column == null) return value?.ToString() ?? "";
            string text;
            if (column.ColumnEdit != null && column.DisplayFormat.IsEmpty) text = column.ColumnEdit.GetDisplayText(value);
            else text = column.DisplayFormat.IsEmpty ? (value is IFormattable f && !(value is string) ? f.ToString(null, null) : value?.ToString() ?? "") : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(listIndex, column, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.UnboundType != UnboundColumnType.Bound) CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, order[rowHandle], row, value, false));
            else RowReader.SetValue(row, column.FieldName, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            GridControl?.RefreshRowView(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value);
        internal void RaiseCellEdited(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column, value);
        internal bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); if (!e.Cancel) ShownEditor?.Invoke(this, EventArgs.Empty); return !e.Cancel; }
        internal void RaiseHiddenEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);
        internal bool RaiseValidateRow(int rowHandle)
        {
            if (ValidateRow == null) return true;
            var e = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow(this, e);
            if (!e.Valid && !string.IsNullOrEmpty(e.ErrorText)) MessageBox.Show(e.ErrorText);
            return e.Valid;
        }
        internal void RaiseRowUpdated(int rowHandle) => RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, GetRow(rowHandle)));
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
        internal void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The value of a summary over all rows; custom summaries run through CustomSummaryCalculate.</summary>
        public object CalcSummary(GridSummaryItem item)
        {
            var values = new List<object>();
            var column = Columns.ColumnByFieldName(item.FieldName);
            for (int h = 0; h < order.Count; h++) values.Add(column != null ? GetRowCellValue(h, column) : RowReader.GetValue(GetRow(h), item.FieldName));
            object result = null;
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: result = values.Count; break;
                case SummaryItemType.Sum: result = Nums(values).Sum(); break;
                case SummaryItemType.Average: var n = Nums(values).ToList(); result = n.Count == 0 ? 0m : n.Average(); break;
                case SummaryItemType.Min: result = values.Where(v => v != null).DefaultIfEmpty().Min(); break;
                case SummaryItemType.Max: result = values.Where(v => v != null).DefaultIfEmpty().Max(); break;
                case SummaryItemType.Custom:
                    var e = new CustomSummaryEventArgs(0, null, item, CustomSummaryProcess.Start);
                    CustomSummaryCalculate?.Invoke(this, e);
                    for (int h = 0; h < order.Count; h++)
                    {
                        e.SummaryProcess = CustomSummaryProcess.Calculate; e.RowHandle = h; e.FieldValue = values[h]; e.Row = GetRow(h);
                        CustomSummaryCalculate?.Invoke(this, e);
                    }
                    e.SummaryProcess = CustomSummaryProcess.Finalize; e.Row = null;
                    CustomSummaryCalculate?.Invoke(this, e);
                    result = e.TotalValue; break;
            }
            item.SummaryValue = result;
            return result;
        }
        static IEnumerable<decimal> Nums(IEnumerable<object> values)
        {
            foreach (var v in values) { if (v == null) continue; decimal d; try { d = Convert.ToDecimal(v); } catch { continue; } yield return d; }
        }

        public void PopulateColumns(object dataSource)
        {
            Columns.Clear();
            PropertyDescriptorCollection props = dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in props)
                if (p.IsBrowsable && !typeof(IList).IsAssignableFrom(p.PropertyType)) Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName == p.Name ? "" : p.DisplayName, Visible = true, VisibleIndex = i++ });
        }
        public override void PopulateColumns() => PopulateColumns(GridControl?.DataSource);
        public void RefreshRow(int rowHandle) => GridControl?.RefreshRowView(rowHandle);
        /// <summary>
        /// This always returns true here, unlike the library, where UpdateCurrentRow returns false
        /// when the row fails validation.
        /// </summary>
        public bool UpdateCurrentRow() { GridControl?.EndEdit(); return true; }
        public void CloseEditor() => GridControl?.EndEdit();
        /// <summary>
        /// This always returns true here, unlike the library, where PostEditor returns false when
        /// the editor's value is not accepted.
        /// </summary>
        public bool PostEditor() { GridControl?.EndEdit(); return true; }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) =>
            listSourceRowIndex >= 0 && listSourceRowIndex < rows.Count ? GetValue(rows[listSourceRowIndex], listSourceRowIndex, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }) : null;
        public void ShowEditor() => GridControl?.BeginEdit();
        public void CancelUpdateCurrentRow() => GridControl?.CancelEdit();
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = order.Count - 1;
        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
        public void MovePrev() => FocusedRowHandle = FocusedRowHandle - 1;
        public void MoveBy(int delta) => FocusedRowHandle = FocusedRowHandle + delta;
        public void AddNewRow() => GridControl?.AddNewRow();
        public void DeleteRow(int rowHandle) { object r = GetRow(rowHandle); if (r != null && GridControl != null) GridControl.DeleteRow(r); }
        public void DeleteSelectedRows() { foreach (var r in GetSelectedRows().Select(GetRow).ToList()) if (r != null) GridControl?.DeleteRow(r); }
        public int[] GetSelectedRows() => GridControl?.SelectedHandles() ?? new int[0];
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) => GridControl?.SelectHandle(rowHandle, true);
        public void UnselectRow(int rowHandle) => GridControl?.SelectHandle(rowHandle, false);
        public void SelectAll() { for (int i = 0; i < order.Count; i++) SelectRow(i); }
        public void ClearSelection() { foreach (var h in GetSelectedRows()) UnselectRow(h); }
        public void MakeRowVisible(int rowHandle) { if (IsValidRowHandle(rowHandle)) GridControl?.ScrollTo(rowHandle); }
        /// <summary>
        /// The invalidate argument is ignored in this stub, which only scrolls to the row.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);
        internal void RaiseInvalidValueException(DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) => InvalidValueException?.Invoke(this, e);
        internal void RaiseValidatingEditor(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) => ValidatingEditor?.Invoke(this, e);
    }

    public class GridColumnReadOnlyCollection : System.Collections.ObjectModel.ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> list) : base(list) { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
