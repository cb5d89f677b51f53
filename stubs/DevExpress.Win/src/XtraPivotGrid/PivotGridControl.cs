// Stand-in for DevExpress.XtraPivotGrid: a pivot grid shown as a WinForms DataGridView summing its data fields per row-field value, one column per column-field value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSummaryType { Count, Sum, Min, Max, Average }

    public class PivotGridField : Component
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }
    public class PivotGridFieldCollection : List<PivotGridField>
    {
        readonly PivotGridControl owner;
        internal PivotGridFieldCollection(PivotGridControl o) { owner = o; }
        public void AddRange(PivotGridField[] fields) { base.AddRange(fields); owner.Rebuild(); }
        public new void Add(PivotGridField f) { base.Add(f); owner.Rebuild(); }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName);
    }
    public class PivotGridOptionsView { public bool ShowColumnHeaders { get; set; } = true; }

    /// <summary>The pivot grid: one line per combination of row-field values, one column per column-field value and data field.</summary>
    public class PivotGridControl : DataGridView, ISupportInitialize, DevExpress.XtraPrinting.IPrintable, DevExpress.XtraPrinting.Native.ITextTable
    {
        object dataSource; bool initializing;
        public PivotGridControl() { Fields = new PivotGridFieldCollection(this); ReadOnly = true; AllowUserToAddRows = false; AllowUserToDeleteRows = false; RowHeadersVisible = false; }
        public PivotGridFieldCollection Fields { get; }
        public new object DataSource { get => dataSource; set { dataSource = value; Rebuild(); } }
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; Rebuild(); }
        public void ExportToXlsx(string path) => DevExpress.XtraPrinting.Native.TextOutput.WriteTable(path, GetTextTable());
        public List<string[]> GetTextTable()
        {
            var t = new List<string[]> { Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() };
            foreach (DataGridViewRow r in Rows) t.Add(r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue?.ToString() ?? "").ToArray());
            return t;
        }

        internal void Rebuild()
        {
            if (initializing) return;
            Columns.Clear(); Rows.Clear();
            var rows = RowReader.GetList(dataSource).Cast<object>().ToList();
            var rowFields = Fields.Where(f => f.Visible && f.Area == PivotArea.RowArea).OrderBy(f => f.AreaIndex).ToList();
            // Only the first visible column-area field in AreaIndex order is used, and any further
            // column fields are ignored in this stub, unlike DevExpress, where several column
            // fields nest into a column hierarchy.
            var colField = Fields.Where(f => f.Visible && f.Area == PivotArea.ColumnArea).OrderBy(f => f.AreaIndex).FirstOrDefault();
            var dataFields = Fields.Where(f => f.Visible && f.Area == PivotArea.DataArea).OrderBy(f => f.AreaIndex).ToList();
            var colValues = colField == null ? new List<object> { null } : rows.Select(r => RowReader.GetValue(r, colField.FieldName)).Distinct().OrderBy(v => v?.ToString()).ToList();
            foreach (var f in rowFields) Columns.Add(f.FieldName, f.GetCaption());
            foreach (var cv in colValues) foreach (var d in dataFields) Columns.Add("", (cv == null ? "" : cv + " ") + d.GetCaption());
            if (Columns.Count == 0) return;
            // Only grouped data rows are added here and no grand total row or column is produced,
            // unlike the DevExpress pivot grid, which shows row and column grand totals by
            // default.
            foreach (var g in rows.GroupBy(r => string.Join("\u0001", rowFields.Select(f => RowReader.GetValue(r, f.FieldName)?.ToString()))))
            {
                var cells = new List<object>();
                var first = g.First();
                foreach (var f in rowFields) cells.Add(f.ValueFormat.GetDisplayText(RowReader.GetValue(first, f.FieldName)));
                foreach (var cv in colValues)
                    foreach (var d in dataFields)
                    {
                        var vals = g.Where(r => colField == null || Equals(RowReader.GetValue(r, colField.FieldName), cv)).Select(r => RowReader.GetValue(r, d.FieldName)).Where(v => v != null).ToList();
                        decimal[] nums = vals.Select(v => { try { return Convert.ToDecimal(v); } catch { return 0m; } }).ToArray();
                        object agg = d.SummaryType == PivotSummaryType.Count ? nums.Length : nums.Length == 0 ? (object)null
                            : d.SummaryType == PivotSummaryType.Min ? nums.Min() : d.SummaryType == PivotSummaryType.Max ? nums.Max() : d.SummaryType == PivotSummaryType.Average ? nums.Average() : (object)nums.Sum();
                        cells.Add(d.CellFormat.GetDisplayText(agg));
                    }
                Rows.Add(cells.ToArray());
            }
        }
    }
}

namespace DevExpress.XtraPivotGrid.Data { internal static class Namespace { } }
