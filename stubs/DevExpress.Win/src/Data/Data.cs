// Stand-in for DevExpress.Data: sort/summary enums, the summary events, row reading helpers and mask settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SelectionChangedAction { Add, Remove, Refresh }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process)
        { RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; }
        public int RowHandle { get; set; }
        public object FieldValue { get; set; }
        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public object Row { get; set; }
        public object GetValue(string fieldName) => Row == null ? null : DevExpress.Data.Helpers.RowReader.GetValue(Row, fieldName);
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedAction Action { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Helpers
{
    /// <summary>Reads a field, or a dotted path of fields, from a data row (object, DataRowView, dictionary).</summary>
    public static class RowReader
    {
        public static object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            object cur = row;
            foreach (string part in fieldName.Split('.'))
            {
                if (cur == null) return null;
                if (cur is System.Data.DataRowView drv)
                {
                    cur = drv.Row.Table.Columns.Contains(part) ? drv[part] : null;
                    if (cur == DBNull.Value) cur = null;
                    continue;
                }
                var pd = TypeDescriptor.GetProperties(cur).Find(part, true) ?? TypeDescriptor.GetProperties(cur).Find(part.TrimEnd('!'), true);
                if (pd != null) { cur = pd.GetValue(cur); continue; }
                if (cur is IDictionary dict) { cur = dict.Contains(part) ? dict[part] : null; continue; }
                var fi = cur.GetType().GetField(part);
                cur = fi?.GetValue(cur);
                if (fi == null) return null;
            }
            return cur;
        }

        public static bool SetValue(object row, string fieldName, object value)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return false;
            int dot = fieldName.LastIndexOf('.');
            object target = dot < 0 ? row : GetValue(row, fieldName.Substring(0, dot));
            string name = dot < 0 ? fieldName : fieldName.Substring(dot + 1);
            if (target is System.Data.DataRowView drv) { drv[name] = value ?? DBNull.Value; return true; }
            var pd = target == null ? null : TypeDescriptor.GetProperties(target).Find(name, true);
            if (pd == null || pd.IsReadOnly) return false;
            if (value != null && !pd.PropertyType.IsInstanceOfType(value))
            {
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                try { value = t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t); } catch { return false; }
            }
            pd.SetValue(target, value);
            return true;
        }

        /// <summary>The rows of a data source (list, list source, data table, enumerable).</summary>
        public static IList GetList(object dataSource, string dataMember = "")
        {
            if (dataSource == null) return new object[0];
            object list = System.Windows.Forms.ListBindingHelper.GetList(dataSource, dataMember ?? "");
            if (list is IList l) return l;
            if (list is IEnumerable e) return e.Cast<object>().ToList();
            return new object[0];
        }
    }
}

namespace DevExpress.Data.Mask
{
    public class MaskManager { }
    public class NumericMaskManager : MaskManager { }
    public class DateTimeMaskManager : MaskManager { }
    public class RegExpMaskManager : MaskManager { }
}

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>Mask settings: named values the editor reads (mask, manager type).</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        public string MaskExpression { get => Get("mask") as string; set => Set("mask", value); }
        public void Configure<T>(Action<T> configure) where T : new()
        {
            var t = new T();
            configure(t);
            if (t is MaskSettings<DevExpress.XtraEditors.Mask.MaskType>.RegExp r) { Set("mask", r.MaskExpression); Set("MaskManagerType", typeof(RegExpMaskManager)); }
        }
    }
    public class MaskSettings<T>
    {
        public class RegExp
        {
            public string MaskExpression { get; set; }
            public bool AllowBlankInput { get; set; }
            public bool IgnoreMaskBlank { get; set; }
        }
        public class Numeric { public string MaskExpression { get; set; } }
    }
}

namespace DevExpress.Data.Utils
{
    public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}
