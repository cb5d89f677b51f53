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
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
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

    /// <summary>The grid view: columns over rows, with footer summaries and row events.</summary>
    public class GridView : ColumnView
    {
        public GridView() { GroupSummary = new GridGroupSummaryItemCollection(); }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int PreviewIndent { get; set; }
        public int LevelIndent { get; set; }
        public int DetailHeight { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public int RowHeight { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public ScrollVisibility HorzScrollVisibility { get; set; }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        /// <summary>Asked for the editor of the cell the user starts to edit.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event InitNewRowEventHandler InitNewRow;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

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
        /// <summary>
        /// The args are raised here but the RepositoryItem a handler assigns is thrown away, so the
        /// editing cell keeps the column's ColumnEdit; in DevExpress the editor set in this event
        /// is the one opened for editing.
        /// </summary>
        internal void RaiseCustomRowCellEditForEditing(int rowHandle, GridColumn column) => CustomRowCellEditForEditing?.Invoke(this, new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit));
        internal void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));
        internal bool RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { PopupMenuShowing?.Invoke(this, e); return e.Allow; }

        public GridHitInfo CalcHitInfo(Point pt) => GridControl?.HitTest(this, pt) ?? new GridHitInfo();
    }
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
        public bool InColumn => HitTest == GridHitTest.Column;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class OptionsBand
    {
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>A band: a captioned group of columns.</summary>
    public class GridBand : Component
    {
        /// <summary>
        /// Children is built with a null view, so bands added under another band keep a null View
        /// in this stub, unlike DevExpress, where nested bands belong to the same view as their
        /// parent.
        /// </summary>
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
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);
        protected override void InsertItem(int index, GridBand item) { item.view = view; base.InsertItem(index, item); }
    }

    public class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// A plain auto-property here: setting OwnerBand does not add the column to that band's
        /// Columns, and only GridBandColumnCollection.InsertItem sets it; in DevExpress, assigning
        /// OwnerBand moves the column into that band.
        /// </summary>
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
    }

    /// <summary>A grid view whose columns belong to bands; shown as a plain grid with band captions kept.</summary>
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; }
    }
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public CardView() { }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewOptionsView
    {
        public LayoutViewMode ViewMode { get; set; }
        public bool ShowHeaderPanel { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
    }

    public class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup
    {
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public DevExpress.XtraLayout.OptionsItemText OptionsItemText { get; } = new DevExpress.XtraLayout.OptionsItemText();
    }
    public class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
        public LayoutViewField() { }
    }

    /// <summary>A card layout view; shown as a plain grid of its columns.</summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public LayoutView() { }
        public LayoutViewCard TemplateCard { get; set; }
        public new LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public Size CardMinSize { get; set; }
        public DevExpress.XtraLayout.Utils.LayoutGroupItemCollection HiddenItems { get; } = new DevExpress.XtraLayout.Utils.LayoutGroupItemCollection(null);
    }
}
