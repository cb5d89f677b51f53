// Stand-in for DevExpress.XtraGrid columns, summaries and format rules: kept settings that the grid view reads when it shows its rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Keeps the settings of grid columns, their sort entries, summaries, format rules and detail
    /// levels. Inserting a column sets its owning view, and inserting a summary sets its owning
    /// column and, when no field is given, that column's field. Several column setters call the
    /// view's OnColumnsChanged, and SortOrder calls OnSortChanged, so the view can redraw. A sort
    /// entry added to GridColumnSortInfoCollection writes its position and order back onto its
    /// column.
    /// </summary>
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public DefaultBoolean AllowFilterModeChanging { get; set; }
    }

    /// <summary>The header image of a grid column: an index into the view's images.</summary>
    public class GridColumnImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A column of a grid view: the field it shows, its caption, visibility, format, sort and summaries.</summary>
    public class GridColumn : Component
    {
        internal ColumnView view;
        string caption, fieldName = ""; bool visible; int visibleIndex = -1, width = 75;
        ColumnSortOrder sortOrder; RepositoryItem columnEdit;
        public GridColumn() { Summary = new GridColumnSummaryItemCollection(this); }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = view?.Columns.Count(c => c.visible && c != this) ?? 0; if (!value) visibleIndex = -1; Changed(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; if (value == ColumnSortOrder.None) SortIndex = -1; else if (SortIndex < 0) SortIndex = view?.Columns.Count(c => c.SortIndex >= 0) ?? 0; view?.OnSortChanged(); } }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public UnboundColumnType UnboundType { get; set; }
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public string CustomizationCaption { get; set; }
        public Image Image { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public ColumnView View => view;
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        public string GetCaption() => string.IsNullOrEmpty(caption) ? SplitName(fieldName) : caption;
        public string GetTextCaption() => GetCaption();
        static string SplitName(string s) { s = System.Text.RegularExpressions.Regex.Replace(s ?? "", "(?<=[a-z])(?=[A-Z])", " "); return s.Length == 0 ? s : char.ToUpper(s[0]) + s.Substring(1); }
        protected void Changed() => view?.OnColumnsChanged();
        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.view = view; base.InsertItem(index, item); if (item.Visible && item.VisibleIndex < 0) item.VisibleIndex = index; view?.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view?.OnColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); view?.OnColumnsChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var i = new GridColumnSortInfo(column, order); Add(i); return i; }
        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            if (item.Column != null) { item.Column.SortIndex = index; item.Column.SortOrder = item.SortOrder; }
        }
        protected override void ClearItems() { foreach (var i in this) if (i.Column != null) { i.Column.SortIndex = -1; i.Column.SortOrder = ColumnSortOrder.None; } base.ClearItems(); }
    }

    public class LayoutViewColumn : GridColumn
    {
        public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>A summary of a column's values (sum, count, average, min, max or custom).</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
        /// <summary>
        /// ignoreFormat is never read in this stub, so DisplayFormat is always applied; in
        /// DevExpress, true returns the value's text without the format.
        /// </summary>
        public string GetDisplayText(object value, bool ignoreFormat)
        {
            if (value == null) return "";
            string f = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            try { return f.Contains("{") ? string.Format(f, value) : (value is IFormattable x ? x.ToString(f, null) : value.ToString()); } catch (FormatException) { return value.ToString(); }
        }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat) { Tag = tag; }
        internal GridColumn column;
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        readonly GridColumn owner;
        public GridColumnSummaryItemCollection(GridColumn owner) { this.owner = owner; }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i as GridColumnSummaryItem ?? new GridColumnSummaryItem(i.SummaryType, i.FieldName, i.DisplayFormat)); }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(i); return i; }
        public GridColumnSummaryItem Add(SummaryItemType type) { var i = new GridColumnSummaryItem(type, owner.FieldName, null); Add(i); return i; }
        protected override void InsertItem(int index, GridColumnSummaryItem item) { item.column = owner; if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = owner.FieldName; base.InsertItem(index, item); owner.View?.OnColumnsChanged(); }
    }
    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn, string format) { var i = new GridGroupSummaryItem(type, fieldName, showIn, format); Add(i); return i; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn) => Add(type, fieldName, showIn, null);
    }

    /// <summary>A format rule: the appearance of its rule is applied to the column's cells whose value matches.</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// StopIfTrue is kept, but OnCellFormatting applies every enabled rule that matches.
        /// DevExpress stops checking the later rules once a rule with StopIfTrue matches.
        /// </summary>
        public bool StopIfTrue { get; set; }
        public object Tag { get; set; }
    }
    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }

    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Tag { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Matches never reads Expression, whereas DevExpress evaluates it for an Expression
        /// condition.
        /// </summary>
        public string Expression { get; set; }
        internal bool Matches(object value)
        {
            var r = new DevExpress.XtraEditors.FormatConditionRuleValue { Value1 = Value1, Value2 = Value2, Condition = (DevExpress.XtraEditors.FormatCondition)(int)Condition };
            return r.Matches(value);
        }
    }
    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) { foreach (var i in items) Add(i); }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public DevExpress.XtraGrid.Views.Base.BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
        public GridLevelNode Add(string relationName, DevExpress.XtraGrid.Views.Base.BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
    }
    public class GridLevelTree : GridLevelNode { }
}
