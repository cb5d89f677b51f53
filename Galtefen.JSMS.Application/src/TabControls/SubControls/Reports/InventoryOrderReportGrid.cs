/*
 * Shows a reorder report for one vendor over the inherited date range, with a switch for including
 * inactive items. Refreshing takes three steps. dataRefreshStart unbinds the grid.
 * dataRefreshProcess fetches the vendor list and the report rows into two fields.
 * dataRefreshComplete binds those fields to the vendor lookup and the grid. The vendor lookup and
 * the checkbox change the filter fields and start a refresh; double-clicking a row opens that
 * product's detail dialog and reloads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    /// <summary>
    /// Reorder report for one vendor over the inherited date range; vendorId and _itemsActives are
    /// the extra filters passed to the data provider.
    /// </summary>
    public class InventoryOrderReportGrid : BaseAsyncDateRangeFilteredReportControl
    {
        #region Public attributes

        // ------------------------------------------------------------------------
        private object _dataSource = null;
        /// <summary>
        /// Holds the vendor list between the two refresh steps: dataRefreshProcess fills it and
        /// dataRefreshComplete hands it to lkVendors. _dataSource works the same way for the grid
        /// rows.
        /// </summary>
        private object vendorDataSource = null;
        /// <summary>
        /// Passed as the vendor filter to getReorderReport on every refresh. Only
        /// lkVendors_EditValueChanged changes it, and only when the lookup holds a value.
        /// </summary>
        private int vendorId = 131;

        /// <summary>
        /// Stays true, and is sent to getReorderReport as true, until checkBox1 is first checked.
        /// </summary>
        private bool _itemsActives = true;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to _dataSource only in dataRefreshComplete, and shown through gridView1 as its
        /// main view.
        /// </summary>
        private JSMSGridControl gcDetails;
        /// <summary>
        /// Read-only view (Editable is false) with an auto filter row and footer summaries on the
        /// four quantity columns; each column reads the row field named in its FieldName.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colproduct_style;
        private DevExpress.XtraGrid.Columns.GridColumn colproduct_title;
        private DevExpress.XtraGrid.Columns.GridColumn colqty_onhand;
        private DevExpress.XtraGrid.Columns.GridColumn colqty_onorder;
        private DevExpress.XtraGrid.Columns.GridColumn colqty_sold;
        private DevExpress.XtraGrid.Columns.GridColumn colqty_to_order;
        private DevExpress.XtraGrid.Columns.GridColumn colvendor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// ValueMember is "id" and DisplayMember is "name", so EditValue holds a vendor id, which
        /// the change handler converts with Convert.ToInt32.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lkVendors;
        private DevExpress.XtraGrid.Columns.GridColumn colproduct_Release;
        private DevExpress.XtraGrid.Columns.GridColumn colproduct_cost;
        private CheckBox checkBox1;
        private DevExpress.XtraEditors.SimpleButton btn_CreatePO;
        private DevExpress.XtraGrid.Columns.GridColumn coldepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colcollection;

        /// <summary>
        /// Constructor.
        /// </summary>
        // ------------------------------------------------------------------------
        public InventoryOrderReportGrid()
        {
            // Creates the header controls, columns and event wiring; the grid has no rows until
            // the first refresh completes.
            InitializeComponent();
        }

        #region BaseAsyncReportControl Member

        // ------------------------------------------------------------------------
        protected override void dataRefreshStart()
        {
            gcDetails.DataSource = null;

            base.dataRefreshStart();
        }

        // ------------------------------------------------------------------------
        protected override void dataRefreshComplete()
        {
            // The grid stays unbound from the start of a refresh until here, so it never shows
            // rows from a half-finished load.
            gcDetails.DataSource = _dataSource;
            // The lookup's list is replaced on every refresh, while its EditValue, a vendor id, is
            // kept. The selection still shows when that id is in the new list.
            lkVendors.Properties.DataSource = vendorDataSource;

            // With nothing selected, the vendor lookup falls back to 131, matching the initial
            // vendorId, so the list and the loaded rows agree on the first load.
            if (lkVendors.EditValue == null)
                lkVendors.EditValue = 131;

            base.dataRefreshComplete();
        }

        // ------------------------------------------------------------------------
        protected override void dataRefreshProcess()
        {
            // Both results are only stored in fields here; no control is touched until
            // dataRefreshComplete runs.
            vendorDataSource =
                SalesReportDataProvider.getInstance(was).getAllVendors();

            // The vendor list and the report rows are both fetched on every refresh, so picking a
            // vendor reloads the vendor list as well.
            _dataSource =
                InventoryReportDataProvider.getInstance(was).getReorderReport(
                    _fromDate, _toDate, vendorId, _itemsActives);
            
            base.dataRefreshProcess();
        }

        /// <summary>
        /// Print the Inventory Reorder Report.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Arguments for the event.</param>
        // ------------------------------------------------------------------------
        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            // Only languages containing "en" or "es" get a preview; any other language setting
            // makes the button do nothing.
            if (Convert.ToString(was.settings.system["system.language"]).Contains("en"))
            {
                // The preview title is fixed per language, and the store name comes from system
                // settings, so it follows the configured store.
                gcDetails.ShowJSMSPrintPreview("Inventory Reorder Report",
                    was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
            }
            else if (Convert.ToString(was.settings.system["system.language"]).Contains("es"))
            {
                gcDetails.ShowJSMSPrintPreview("Informe de Reposición",
                    was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports from gridView1, not from _dataSource.
            GridHelper.ExportToExcel(gridView1);
        }

        private void lkVendors_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup keeps the previous vendorId, so the refresh repeats the last vendor
            // instead of showing all vendors.
            if (lkVendors.EditValue != null)
                 vendorId = Convert.ToInt32(lkVendors.EditValue);

            // Setting EditValue in dataRefreshComplete also raises this handler, so the first fill
            // of the lookup starts one more refresh.
            refreshData();
        }

        // ------------------------------------------------------------------------
        #endregion 
        
        // ------------------------------------------------------------------------
        #endregion

        private void gcDetails_DoubleClick(object sender, EventArgs e)
        {
            // Rows are matched by type, so a focused row that is not an InventoryReorderLineItem,
            // such as the auto filter row, opens nothing.
            InventoryReorderLineItem item =
                gridView1.GetRow(gridView1.FocusedRowHandle) as InventoryReorderLineItem;

            if (item != null)
            {
                Product.ProductDetailView productDetails = new Product.ProductDetailView(this._was);
                // The unit of work is disposed right after loadProduct, so the product is fetched
                // inside its scope, and the dialog opens only after the scope has closed.
                using (var uow = this._was.BeginUnitOfWork())
                {
                    // The product is looked up by the row's prdId key, so this depends on prdId
                    // matching a stored product.
                    productDetails.loadProduct(uow.GetObjectByKey<Business.Model.Product>(item.prdId));
                }

                productDetails.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here before the report reloads.
                productDetails.Dispose();

                // The report is reloaded after the detail dialog closes, because product edits
                // there can change the quantities shown.
                refreshData();
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box means inactive items are included, so the flag is the inverse of
            // Checked.
            _itemsActives = !checkBox1.Checked;
            // Each toggle reloads both the vendor list and the report rows with the new flag.
            refreshData();
        }

        private void btn_CreatePO_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the construction of the list; it is reset before the
            // modal dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            // The using block disposes the list after its modal dialog closes. The report is not
            // reloaded afterwards, unlike after the product dialog, so the grid keeps its current
            // rows until the next refresh.
            using (var purchaseOrders = new Product.PurchaseOrdersList(_was))
            {
                Cursor.Current = Cursors.Default;
                purchaseOrders.ShowDialog();
            }

        }


        #region Clean-up

        /// <summary>
        /// Releases the designer component container when it exists, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryOrderReportGrid));
            this.gcDetails = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colproduct_style = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproduct_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproduct_Release = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproduct_cost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty_onhand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty_onorder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty_sold = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty_to_order = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcollection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lkVendors = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btn_CreatePO = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendors.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblReportName, "lblReportName");
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.btn_CreatePO);
            this.pnlHeader.Controls.Add(this.checkBox1);
            this.pnlHeader.Controls.Add(this.labelControl1);
            this.pnlHeader.Controls.Add(this.lkVendors);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.SetChildIndex(this.lblReportName, 0);
            this.pnlHeader.Controls.SetChildIndex(this.sbPrintReport, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnExcel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.lkVendors, 0);
            this.pnlHeader.Controls.SetChildIndex(this.labelControl1, 0);
            this.pnlHeader.Controls.SetChildIndex(this.checkBox1, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btn_CreatePO, 0);
            // 
            // sbPrintReport
            // 
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // gcDetails
            // 
            resources.ApplyResources(this.gcDetails, "gcDetails");
            this.gcDetails.MainView = this.gridView1;
            this.gcDetails.margins = null;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.SetToAutoWidth = false;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gcDetails.DoubleClick += new System.EventHandler(this.gcDetails_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colproduct_style,
            this.colproduct_title,
            this.colproduct_Release,
            this.colproduct_cost,
            this.colqty_onhand,
            this.colqty_onorder,
            this.colqty_sold,
            this.colqty_to_order,
            this.colvendor,
            this.coldepartment,
            this.colcollection});
            this.gridView1.GridControl = this.gcDetails;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colproduct_style
            // 
            resources.ApplyResources(this.colproduct_style, "colproduct_style");
            this.colproduct_style.FieldName = "product_style";
            this.colproduct_style.Name = "colproduct_style";
            // 
            // colproduct_title
            // 
            resources.ApplyResources(this.colproduct_title, "colproduct_title");
            this.colproduct_title.FieldName = "product_title";
            this.colproduct_title.Name = "colproduct_title";
            this.colproduct_title.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colproduct_title.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // colproduct_Release
            // 
            resources.ApplyResources(this.colproduct_Release, "colproduct_Release");
            this.colproduct_Release.FieldName = "product_release";
            this.colproduct_Release.Name = "colproduct_Release";
            // 
            // colproduct_cost
            // 
            resources.ApplyResources(this.colproduct_cost, "colproduct_cost");
            this.colproduct_cost.DisplayFormat.FormatString = "c2";
            this.colproduct_cost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colproduct_cost.FieldName = "product_cost";
            this.colproduct_cost.Name = "colproduct_cost";
            // 
            // colqty_onhand
            // 
            resources.ApplyResources(this.colqty_onhand, "colqty_onhand");
            this.colqty_onhand.FieldName = "qty_onhand";
            this.colqty_onhand.Name = "colqty_onhand";
            this.colqty_onhand.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty_onhand.Summary"))), resources.GetString("colqty_onhand.Summary1"), resources.GetString("colqty_onhand.Summary2"))});
            // 
            // colqty_onorder
            // 
            resources.ApplyResources(this.colqty_onorder, "colqty_onorder");
            this.colqty_onorder.FieldName = "qty_onorder";
            this.colqty_onorder.Name = "colqty_onorder";
            this.colqty_onorder.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty_onorder.Summary"))), resources.GetString("colqty_onorder.Summary1"), resources.GetString("colqty_onorder.Summary2"))});
            // 
            // colqty_sold
            // 
            resources.ApplyResources(this.colqty_sold, "colqty_sold");
            this.colqty_sold.FieldName = "qty_sold";
            this.colqty_sold.Name = "colqty_sold";
            this.colqty_sold.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty_sold.Summary"))), resources.GetString("colqty_sold.Summary1"), resources.GetString("colqty_sold.Summary2"))});
            // 
            // colqty_to_order
            // 
            resources.ApplyResources(this.colqty_to_order, "colqty_to_order");
            this.colqty_to_order.FieldName = "qty_to_order";
            this.colqty_to_order.Name = "colqty_to_order";
            this.colqty_to_order.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty_to_order.Summary"))), resources.GetString("colqty_to_order.Summary1"), resources.GetString("colqty_to_order.Summary2"))});
            // 
            // colvendor
            // 
            resources.ApplyResources(this.colvendor, "colvendor");
            this.colvendor.FieldName = "vendor";
            this.colvendor.Name = "colvendor";
            // 
            // coldepartment
            // 
            resources.ApplyResources(this.coldepartment, "coldepartment");
            this.coldepartment.FieldName = "department";
            this.coldepartment.MinWidth = 25;
            this.coldepartment.Name = "coldepartment";
            // 
            // colcollection
            // 
            resources.ApplyResources(this.colcollection, "colcollection");
            this.colcollection.FieldName = "collection";
            this.colcollection.MinWidth = 25;
            this.colcollection.Name = "colcollection";
            // 
            // lkVendors
            // 
            resources.ApplyResources(this.lkVendors, "lkVendors");
            this.lkVendors.Name = "lkVendors";
            this.lkVendors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendors.Properties.Buttons"))))});
            this.lkVendors.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendors.Properties.Columns"), resources.GetString("lkVendors.Properties.Columns1"), ((int)(resources.GetObject("lkVendors.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendors.Properties.Columns3"))), resources.GetString("lkVendors.Properties.Columns4"), ((bool)(resources.GetObject("lkVendors.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendors.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendors.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendors.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendors.Properties.Columns9"), resources.GetString("lkVendors.Properties.Columns10"), ((int)(resources.GetObject("lkVendors.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendors.Properties.Columns12"))), resources.GetString("lkVendors.Properties.Columns13"), ((bool)(resources.GetObject("lkVendors.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendors.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendors.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendors.Properties.Columns17"))))});
            this.lkVendors.Properties.DisplayMember = "name";
            this.lkVendors.Properties.NullText = resources.GetString("lkVendors.Properties.NullText");
            this.lkVendors.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditValueIsNull)));
            this.lkVendors.Properties.ValueMember = "id";
            this.lkVendors.EditValueChanged += new System.EventHandler(this.lkVendors_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btn_CreatePO
            // 
            this.btn_CreatePO.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Edit_16;
            resources.ApplyResources(this.btn_CreatePO, "btn_CreatePO");
            this.btn_CreatePO.Name = "btn_CreatePO";
            this.btn_CreatePO.Click += new System.EventHandler(this.btn_CreatePO_Click);
            // 
            // InventoryOrderReportGrid
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gcDetails);
            this.Name = "InventoryOrderReportGrid";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gcDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendors.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        // --------------------------------------------------------------------------
        #endregion
    }
}
