// Stand-in for DevExpress.XtraGrid.Views.Grid (and banded, card and layout views, shown as plain grids): options, appearances, hit info and row events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupDrawMode { Default, Standard, Office, Office2003 }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Column, Footer, Group, Summary, Row, AutoFilter }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : DevExpress.Utils.DXMouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public GridHitInfo HitInfo { get; internal set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : DevExpress.Utils.DXMouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, int rowHandle, GridColumn column, object value) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; Column = column; CellValue = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
        public void CombineAppearance(AppearanceObject a) => Appearance.Assign(a);
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, GridFocused = 4, Dirty = 8, FocusedCell = 16, Even = 32, Odd = 64 }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object value) { RowHandle = rowHandle; Column = column; Appearance = appearance; CellValue = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
        public GridRowCellState State { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo) { MenuType = type; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
        public Point Point => HitInfo?.HitPoint ?? Point.Empty;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object value, string text) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CalcPreviewTextEventArgs : EventArgs { public int RowHandle { get; set; } public string PreviewText { get; set; } }

    /// <summary>The grid view: columns over rows, with footer summaries and row events.</summary>
    public class GridView : ColumnView
    {
        public GridView() { GroupSummary = new GridGroupSummaryItemCollection(); }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int PreviewIndent { get; set; }
        public int LevelIndent { get; set; }
        public int DetailHeight { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public string GroupPanelText { get; set; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public int GroupRowHeight { get; set; } = -1;
        public string PreviewFieldName { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int TopRowIndex { get => GridControl?.TopRow ?? 0; set { if (GridControl != null) GridControl.TopRow = value; } }
        public GridColumn PressedColumn => null;

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event InitNewRowEventHandler InitNewRow;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event EventHandler<CalcPreviewTextEventArgs> CalcPreviewText;
        public event DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler MasterRowGetChildList;

        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
        internal void RaiseRowCellClick(RowCellClickEventArgs e) => RowCellClick?.Invoke(this, e);
        internal bool HasRowStyle => RowStyle != null || RowCellStyle != null || CustomDrawCell != null;
        internal void RaiseRowStyle(RowStyleEventArgs e) => RowStyle?.Invoke(this, e);
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal RepositoryItem RaiseCustomRowCellEdit(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }
        internal void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));
        internal bool RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { PopupMenuShowing?.Invoke(this, e); return e.Allow; }

        public GridHitInfo CalcHitInfo(Point pt) => GridControl?.HitTest(this, pt) ?? new GridHitInfo();
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public bool GetMasterRowExpanded(int rowHandle) => false;
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
    }

    public class MasterRowGetChildListEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public System.Collections.IList ChildList { get; set; } }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The grid's context menu: items shown in a WinForms ContextMenuStrip.</summary>
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnButton, Footer, GroupPanel, EmptyRow, RowIndicator, ColumnFilterButton, RowDetail, FilterPanel }

    /// <summary>What lies under a point of the grid: row, cell, column header or footer.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public Point HitPoint { get; internal set; }
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; internal set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column;
        public bool InGroupRow => false;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool IsValid => HitTest != GridHitTest.None;
    }
    public class GridViewInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandAppearances { public AppearanceObject Header { get; } = new AppearanceObject(); }
    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A band: a captioned group of columns.</summary>
    public class GridBand : Component
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null); }
        internal BandedGridView view;
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public FixedStyle Fixed { get; set; }
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public string CustomizationCaption { get; set; }
        public object ImageOptions { get; set; }
        public BandedGridView View => view;
    }
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand band;
        public GridBandColumnCollection(GridBand band) { this.band = band; }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, BandedGridColumn item) { item.OwnerBand = band; base.InsertItem(index, item); }
    }
    public class GridBandCollection : Collection<GridBand>
    {
        readonly BandedGridView view;
        public GridBandCollection(BandedGridView view) { this.view = view; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);
        protected override void InsertItem(int index, GridBand item) { item.view = view; base.InsertItem(index, item); }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
    }
    public class BandedGridColumnCollection : GridColumnCollection { public BandedGridColumnCollection(ColumnView v) : base(v) { } }

    /// <summary>A grid view whose columns belong to bands; shown as a plain grid with band captions kept.</summary>
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }
        public GridBandCollection Bands { get; }
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; } = 1;
    }
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; }
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
        public int FocusedCardTopFieldIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewOptionsView
    {
        public LayoutViewMode ViewMode { get; set; }
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowFieldHints { get; set; } = true;
        public bool ShowCardFieldBorders { get; set; }
        public bool AllowHotTrackFields { get; set; } = true;
    }

    public class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup
    {
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public DevExpress.XtraLayout.OptionsItemText OptionsItemText { get; } = new DevExpress.XtraLayout.OptionsItemText();
    }
    public class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem
    {
        public string ColumnName { get; set; }
        public int EditorPreferredWidth { get; set; }
        public LayoutViewField() { }
    }

    /// <summary>A card layout view; shown as a plain grid of its columns.</summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : base(grid) { }
        public LayoutViewCard TemplateCard { get; set; }
        public new LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public Size CardMinSize { get; set; }
        public string CardCaptionFormat { get; set; }
        public DevExpress.XtraLayout.Utils.LayoutGroupItemCollection HiddenItems { get; } = new DevExpress.XtraLayout.Utils.LayoutGroupItemCollection(null);
    }
}
