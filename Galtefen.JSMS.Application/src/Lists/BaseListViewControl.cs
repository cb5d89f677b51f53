/*
 * Binds one DevExpress grid or tree list to an XPO collection and keeps a set of detail views in
 * step with the focused record. When a grid or tree is managed, it is bound to serverDataSource if
 * that is set, otherwise to dataSource, so the source must be assigned before that call. Focus and
 * click events write selectedItem, whose setter translates the value and pushes it to every
 * managed detail view. Scrollable detail views ask through events whether a previous or next
 * record exists and ask the control to move focus, which comes back through the focus handlers as
 * a new selection. refreshData reloads the source and looks the selected object up again while
 * selection changes are ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Galtefen.JSMS.Application.Framework;
using Galtefen.JSMS.Application.Framework.Views;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Application.Lists;

public class BaseListViewControl : UserControlView, INotifyPropertyChanged
{
    public delegate void ListViewItemDoubleClickedEventHandler(object sender, object item);

    private delegate IScrollableDetailView createDetailFormDelegate();

    /// <summary>
    /// Every view that gets selectionChanged and refreshData calls; scrollable views are added here
    /// as well as to their own list.
    /// </summary>
    private List<IDetailView> managedDetailViews = new List<IDetailView>();

    private List<IScrollableDetailView> managedScrollableDetailViews = new List<IScrollableDetailView>();

    private DevExpress.Xpo.XPServerCollectionSource _sds;

    private DevExpress.Xpo.XPCollection _ds;

    private GridControl managedGrid;

    private TreeList managedTreeList;

    private object _selectedItem;

    /// <summary>
    /// Last value given to the setter before translation, used to detect a change because
    /// _selectedItem may hold a translated object.
    /// </summary>
    private object _origSelectedItem;

    /// <summary>
    /// True only inside refreshData, so focus events raised by Reload cannot replace the object
    /// looked up again there.
    /// </summary>
    private bool _isRefreshing;

    private System.ComponentModel.IContainer components = null;

    public SimpleButton btnExportExcel;

    public DevExpress.Xpo.XPServerCollectionSource serverDataSource
    {
        get
        {
            return _sds;
        }
        set
        {
            _sds = value;
        }
    }

    public DevExpress.Xpo.XPCollection dataSource
    {
        get
        {
            return _ds;
        }
        set
        {
            _ds = value;
        }
    }

    public object selectedItem
    {
        get
        {
            return _selectedItem;
        }
        set
        {
            // Compares the untranslated value by reference, so giving the same row twice does not
            // notify the detail views again.
            if (!_isRefreshing && _origSelectedItem != value)
            {
                _origSelectedItem = value;
                // _selectedItem is set before the notification so that onSelectedItemChanged
                // passes the new value to the detail views.
                _selectedItem = selectedItemTranslate(value);
                onSelectedItemChanged();
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("selectedItem"));
                }
            }
        }
    }

    public event ListViewItemDoubleClickedEventHandler ListViewItemDoubleClicked;

    public event PropertyChangedEventHandler PropertyChanged;

    public BaseListViewControl()
    {
        InitializeComponent();
    }

    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
    }

    /// <summary>
    /// Only one grid can be managed; a second call throws until unManageGrid is called. The data
    /// source is read once here, so assigning it later does not rebind the grid.
    /// </summary>
    public void manageGrid(GridControl gc)
    {
        if (managedGrid != null)
        {
            throw new ArgumentException("Already managing a grid");
        }
        managedGrid = gc;
        gc.BeginInit();
        if (serverDataSource != null)
        {
            gc.DataSource = serverDataSource;
            gc.ServerMode = true;
        }
        else
        {
            gc.DataSource = dataSource;
            gc.ServerMode = false;
        }
        GridStyler.styleGridForMainListView(gc);
        // This also assigns the currently focused row to selectedItem, so detail views show a
        // record at once.
        initializeGridView((GridView)gc.MainView);
        gc.EndInit();
    }

    public void manageTreeControl(TreeList xtl)
    {
        if (managedTreeList != null)
        {
            throw new ArgumentException("Already managing a tree list");
        }
        managedTreeList = xtl;
        xtl.BeginInit();
        if (serverDataSource != null)
        {
            xtl.DataSource = serverDataSource;
        }
        else
        {
            xtl.DataSource = dataSource;
        }
        GridStyler.styleTreeListForMainListView(xtl);
        initializeTreeList(xtl);
        xtl.EndInit();
    }

    /// <summary>
    /// Throws for a tree that is not the managed one before any handler is removed.
    /// </summary>
    public void unManageTreeControl(TreeList xtl)
    {
        if (managedTreeList == xtl)
        {
            managedTreeList = null;
        }
        else
        {
            throw new ArgumentException("Tree not managed");
        }
        xtl.DataSource = null;
        xtl.FocusedNodeChanged -= xtl_FocusedNodeChanged;
        xtl.DoubleClick -= xtl_DoubleClick;
    }

    public void unManageGrid(GridControl gc)
    {
        if (managedGrid == gc)
        {
            managedGrid = null;
        }
        else
        {
            throw new ArgumentException("Grid is not managed");
        }
        gc.DataSource = null;
        ((GridView)gc.MainView).FocusedRowChanged -= ListViewManager_FocusedRowChanged;
        ((GridView)gc.MainView).RowClick -= gv_RowClick;
    }

    /// <summary>
    /// onSelectedItemChanged notifies all managed views, not only the new one, so that the added
    /// view receives the current selection.
    /// </summary>
    public void manageDetailView(IDetailView dv)
    {
        managedDetailViews.Add(dv);
        UserControlView userControlView = dv as UserControlView;
        if (userControlView != null)
        {
            userControlView.was = was;
        }
        onSelectedItemChanged();
    }

    public void unManageDetailView(IDetailView dv)
    {
        managedDetailViews.Remove(dv);
    }

    /// <summary>
    /// Adding to managedDetailViews as well lets a scrollable view receive selection and refresh
    /// calls like a plain detail view.
    /// </summary>
    public void manageScrollableDetailView(IScrollableDetailView dv)
    {
        managedScrollableDetailViews.Add(dv);
        managedDetailViews.Add(dv);
        dv.ScrollAvailable += dv_ScrollAvailable;
        dv.RequestMoveNext += dv_RequestMoveNext;
        dv.RequestMovePrev += dv_RequestMovePrev;
        onSelectedItemChanged();
    }

    public void unManagerScrollableDetailView(IScrollableDetailView dv)
    {
        dv.ScrollAvailable -= dv_ScrollAvailable;
        dv.RequestMoveNext -= dv_RequestMoveNext;
        dv.RequestMovePrev -= dv_RequestMovePrev;
        managedDetailViews.Remove(dv);
        managedScrollableDetailViews.Remove(dv);
    }

    /// <summary>
    /// Setting FocusedRowHandle raises FocusedRowChanged, which updates selectedItem; the tree
    /// branch needs a focused node, since PrevVisibleNode is read from it.
    /// </summary>
    private void dv_RequestMovePrev(object sender, EventArgs e)
    {
        if (managedGrid != null)
        {
            GridView gridView = (GridView)managedGrid.MainView;
            int focusedRowHandle = gridView.FocusedRowHandle;
            gridView.UnselectRow(focusedRowHandle);
            gridView.FocusedRowHandle = gridView.GetPrevVisibleRow(focusedRowHandle);
            gridView.SelectRow(gridView.FocusedRowHandle);
        }
        if (managedTreeList != null)
        {
            managedTreeList.FocusedNode = managedTreeList.FocusedNode.PrevVisibleNode;
        }
    }

    private void dv_RequestMoveNext(object sender, EventArgs e)
    {
        if (managedGrid != null)
        {
            GridView gridView = (GridView)managedGrid.MainView;
            int focusedRowHandle = gridView.FocusedRowHandle;
            gridView.UnselectRow(focusedRowHandle);
            gridView.FocusedRowHandle = gridView.GetNextVisibleRow(focusedRowHandle);
            gridView.SelectRow(gridView.FocusedRowHandle);
        }
        if (managedTreeList != null)
        {
            managedTreeList.FocusedNode = managedTreeList.FocusedNode.NextVisibleNode;
        }
    }

    /// <summary>
    /// GetNextVisibleRow and GetPrevVisibleRow give int.MinValue, the grid's invalid row handle,
    /// when no such row exists. If a grid and a tree are both managed, the tree's answer overwrites
    /// the grid's.
    /// </summary>
    private void dv_ScrollAvailable(object sender, ScrollAvailableEventArgs e)
    {
        if (managedGrid != null)
        {
            GridView gridView = (GridView)managedGrid.MainView;
            e.canScrollNext = gridView.GetNextVisibleRow(gridView.FocusedRowHandle) != int.MinValue;
            e.canScrollPrev = gridView.GetPrevVisibleRow(gridView.FocusedRowHandle) != int.MinValue;
        }
        if (managedTreeList != null)
        {
            e.canScrollNext = managedTreeList.FocusedNode.NextVisibleNode != null;
            e.canScrollPrev = managedTreeList.FocusedNode.PrevVisibleNode != null;
        }
    }

    public void initializeGridView(GridView gv)
    {
        gv.FocusedRowChanged += ListViewManager_FocusedRowChanged;
        gv.RowClick += gv_RowClick;
        selectedItem = gv.GetRow(gv.FocusedRowHandle);
    }

    public void initializeTreeList(TreeList xtl)
    {
        xtl.FocusedNodeChanged += xtl_FocusedNodeChanged;
        xtl.DoubleClick += xtl_DoubleClick;
    }

    private void xtl_DoubleClick(object sender, EventArgs e)
    {
        // Mouse position is converted to tree coordinates for hit testing; a double click on empty
        // space gives no node and raises nothing.
        TreeListHitInfo treeListHitInfo = managedTreeList.CalcHitInfo(managedTreeList.PointToClient(Control.MousePosition));
        if (treeListHitInfo.Node != null)
        {
            selectedItem = managedTreeList.GetDataRecordByNode(treeListHitInfo.Node);
            if (this.ListViewItemDoubleClicked != null)
            {
                // The event carries selectedItem after translation, not the raw data record.
                this.ListViewItemDoubleClicked(this, selectedItem);
            }
        }
    }

    private void xtl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        selectedItem = managedTreeList.GetDataRecordByNode(e.Node);
    }

    private void gv_RowClick(object sender, RowClickEventArgs e)
    {
        // Only the second click of a double click counts. The row is read from FocusedView, which
        // can be a nested view, using the handle that was hit.
        if (e.Clicks == 2)
        {
            selectedItem = managedGrid?.FocusedView?.GetRow(e.HitInfo.RowHandle);
            // No event is raised when no row was hit or when the translated selection is null.
            if (selectedItem == null)
            {
                return;
            }
            if (this.ListViewItemDoubleClicked != null)
            {
                this.ListViewItemDoubleClicked(this, selectedItem);
            }
        }
    }

    private void ListViewManager_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        selectedItem = ((GridView)sender).GetRow(e.FocusedRowHandle);
    }

    /// <summary>
    /// Returns the value unchanged; subclasses can override it to map a row to the object that
    /// detail views should receive.
    /// </summary>
    public virtual object selectedItemTranslate(object value)
    {
        return value;
    }

    protected virtual void onSelectedItemChanged()
    {
        managedDetailViews.ForEach(delegate (IDetailView d)
        {
            d.selectionChanged(_selectedItem);
        });
    }

    /// <summary>
    /// The selected object is captured before reloading because Reload gives the collection new
    /// objects.
    /// </summary>
    public void refreshData()
    {
        _isRefreshing = true;
        BaseDO baseDO = _selectedItem as BaseDO;
        if (_sds != null)
        {
            // Clearing the identity map makes the session load fresh objects instead of returning
            // cached ones.
            _sds.Session.DropIdentityMap();
            _sds.Reload();
        }
        if (_ds != null)
        {
            _ds.Reload();
        }
        if (baseDO != null)
        {
            // Uses the server source's session when it exists, otherwise the plain collection's.
            // _selectedItem is written directly, bypassing the setter, so detail views get
            // refreshData below instead of selectionChanged and _origSelectedItem keeps the old
            // reference.
            _selectedItem = (_sds != null ? _sds.Session : _ds.Session).GetObjectByKey(baseDO.ClassInfo, baseDO.id);
        }
        managedDetailViews.ForEach(delegate (IDetailView d)
        {
            d.refreshData(_selectedItem);
        });
        _isRefreshing = false;
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // Exports the managed grid's main view, so a grid must be managed before the button is
        // used.
        GridHelper.ExportToExcel((GridView)managedGrid.MainView);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the export button with its image and localized layout from resources and wires its
    /// click to the Excel export.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseListViewControl));
        btnExportExcel = new DevExpress.XtraEditors.SimpleButton();
        SuspendLayout();
        // 
        // btnExportExcel
        // 
        btnExportExcel.ImageOptions.Image = Properties.Resources.ExcelExport_16;
        btnExportExcel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
        resources.ApplyResources(btnExportExcel, "btnExportExcel");
        btnExportExcel.Name = "btnExportExcel";
        btnExportExcel.Click += new System.EventHandler(simpleButton1_Click);
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(btnExportExcel);
        Name = "BaseListViewControl";
        ResumeLayout(false);
    }
}
