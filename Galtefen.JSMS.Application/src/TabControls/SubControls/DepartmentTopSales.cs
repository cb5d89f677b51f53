/*
 * Loads department sales rows and the vendor and department lookup lists, then shows them in a
 * grid with two filter lookups above it. Loading runs in three stages from the base class. The
 * start stage clears the grid. The process stage fills private fields from
 * SalesReportDataProvider. The complete stage binds those fields to the controls. Changing either
 * lookup updates its id and include flag and then calls refreshData, which starts the stages
 * again. Double-clicking a row opens its invoice, and the header buttons export or print the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model;
using Ninject;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Application.Store.InvoiceScreens;

namespace Galtefen.JSMS.Application.TabControls.SubControls {
    /// <summary>
    /// Top sales by department for the chosen date range, optionally narrowed by vendor and
    /// department, with Excel export, print preview and invoice drill-down.
    /// </summary>
    public class DepartmentTopSales : BaseAsyncDateRangeFilteredReportControl {
        /// <summary>
        /// Used only in dataRefreshComplete, to format the currency columns of gvSalesByDept after
        /// each rebind.
        /// </summary>
        [Inject]
        public ILocalizationHelper LocalizationHelper { get; set; }

        /// <summary>
        /// Selected lookup ids read by dataRefreshProcess; they persist across reloads, so a date
        /// change keeps the current vendor and department filter.
        /// </summary>
        int vendorId = 0;
        int deptId = 0;

        /// <summary>
        /// Kept in step with the ids by the EditValueChanged handlers: each flag is true exactly
        /// when its matching id is nonzero.
        /// </summary>
        bool includeVendor = false;
        bool includeDept = false;

        /// <summary>
        /// Written by dataRefreshProcess and read by dataRefreshComplete; the sales result is typed
        /// object because it goes straight to the grid's DataSource.
        /// </summary>
        object dataSource = null;
        List<ProductVendor> vendorDataSource = null;
        List<ProductDepartment> deptDataSource = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private JSMSGridControl gcSalesByDept;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalesByDept;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lkVendors;
        private DevExpress.XtraEditors.LookUpEdit lkDepartments;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colproductId;
        private DevExpress.XtraGrid.Columns.GridColumn colsalesAssociate;
        private DevExpress.XtraGrid.Columns.GridColumn colstyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn coltitle;
        private DevExpress.XtraGrid.Columns.GridColumn colinvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colvendorName;
        private DevExpress.XtraGrid.Columns.GridColumn colqty;
        private DevExpress.XtraGrid.Columns.GridColumn coltotal;
        private DevExpress.XtraGrid.Columns.GridColumn colprice;
        private DevExpress.XtraGrid.Columns.GridColumn colinvoiceId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        public DepartmentTopSales() {
            InitializeComponent();
            // LocalizationHelper is set only by this injection and is needed before
            // dataRefreshComplete runs.
            ServiceLocator.Inject(this);
        }

        protected override void dataRefreshStart() {
            // The grid is unbound first so rows from the previous filter are not shown while the
            // new load runs.
            gcSalesByDept.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshComplete() {
            // Fields filled in dataRefreshProcess are bound to the controls only here, after
            // loading finishes.
            gcSalesByDept.DataSource = dataSource;
            lkVendors.Properties.DataSource = vendorDataSource;
            lkDepartments.Properties.DataSource = deptDataSource;
            // Currency formatting is reapplied after every rebind of the grid.
            LocalizationHelper.FormatGridViewCurrency(gvSalesByDept);
            base.dataRefreshComplete();
        }

        /// <summary>
        /// Reads the filter fields and date range as they stand when this stage runs. For example,
        /// with vendor 12 picked and no department, it passes includeVendor true, vendorId 12,
        /// includeDept false and deptId 0.
        /// </summary>
        protected override void dataRefreshProcess() {
            // Vendor and department lists are fetched again on each refresh, together with the
            // sales rows.
            vendorDataSource = SalesReportDataProvider.getInstance(was).getAllVendors();
            deptDataSource = SalesReportDataProvider.getInstance(was).getAllDepartments();
            // Dates are widened to whole days, so picking the 3rd to the 3rd queries from the
            // start of the 3rd to the end of the 3rd rather than an empty instant.
            dataSource = SalesReportDataProvider.getInstance(was).getSalesForDepartments(
                DateTimeHelper.BeginningOfDay(_fromDate), DateTimeHelper.EndOfDay(_toDate), includeVendor, vendorId, includeDept, deptId);

            base.dataRefreshProcess();
        }

        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        protected override void onAppSessionSet() {
            base.onAppSessionSet();
        }

        private void btnExcel_Click(object sender, EventArgs e) {
            GridHelper.ExportToExcel(this.gvSalesByDept);
        }

	    private void sbPrintReport_Click(object sender, EventArgs e) {
            // The report title is fixed text, and the store name comes from the system settings.
            gcSalesByDept.ShowJSMSPrintPreview("Top Sales by Department Report",
                was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName),
                true
            );
	    }

        /// <summary>
        /// EditValue holds the vendor's id because the lookup's ValueMember is "id", and
        /// Convert.ToInt32 turns it into an int. A cleared lookup gives null, which maps to 0, so
        /// picking vendor 12 sets vendorId 12 and clearing it sets 0.
        /// </summary>
        private void lkVendors_EditValueChanged(object sender, EventArgs e) {
            if (lkVendors.EditValue != null) {
                vendorId = Convert.ToInt32(lkVendors.EditValue);
            } else {
                vendorId = 0;
            }

            // An id of 0 means no vendor filter; includeVendor tells the data provider whether to
            // apply vendorId at all.
            if (vendorId == 0) {
                includeVendor = false;
            } else {
                includeVendor = true;
            }

            // Every filter change reloads the whole report, including both lookup lists.
            refreshData();
        }

        /// <summary>
        /// Works like the vendor handler but for departments; the two filters are independent, so
        /// both can be active at once, and each change triggers one full refresh.
        /// </summary>
        private void lkDepartments_EditValueChanged(object sender, EventArgs e) {
            if (lkDepartments.EditValue != null) {
                deptId = Convert.ToInt32(lkDepartments.EditValue);
            } else {
                deptId = 0;
            }

            // An id of 0 means no department filter; includeDept tells the data provider whether
            // to apply deptId at all.
            if (deptId == 0) {
                includeDept = false;
            } else {
                includeDept = true;
            }

            refreshData();
        }

        /// <summary>
        /// Uses the focused row rather than the clicked point, so the invoice opened belongs to
        /// whichever row has focus when the double-click arrives.
        /// </summary>
        private void gv_DoubleClick(object sender, EventArgs e) {

            // The 'as' cast yields null when the focused row is not a SalesByDepartment, so the
            // null check below covers that case as well.
            SalesByDepartment row = gvSalesByDept.GetRow(gvSalesByDept.FocusedRowHandle) as SalesByDepartment;

            if (row != null) {
                InvoiceScreenController.LoadExisting(row.invoiceId);
            }
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, while base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pnlHeader, lblReportName, sbPrintReport and btnExcel are not declared
        /// in this class and come from the base class. This method places the lookups in the header
        /// and wires the click, double-click and EditValueChanged handlers. It binds grid columns
        /// by field name, including invoiceId for drill-down and fulfilledDate shown as a short
        /// date. Captions, summaries and lookup columns are read from the resource file.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepartmentTopSales));
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            gcSalesByDept = new JSMSGridControl();
            gvSalesByDept = new DevExpress.XtraGrid.Views.Grid.GridView();
            colproductId = new DevExpress.XtraGrid.Columns.GridColumn();
            colsalesAssociate = new DevExpress.XtraGrid.Columns.GridColumn();
            colstyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            colinvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            colvendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            colqty = new DevExpress.XtraGrid.Columns.GridColumn();
            coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colprice = new DevExpress.XtraGrid.Columns.GridColumn();
            colinvoiceId = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            lkVendors = new DevExpress.XtraEditors.LookUpEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lkDepartments = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(pnlHeader)).BeginInit();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcSalesByDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvSalesByDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lkVendors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lkDepartments.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lblReportName
            // 
            resources.ApplyResources(lblReportName, "lblReportName");
            lblReportName.Appearance.Options.UseTextOptions = true;
            lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // pnlHeader
            // 
            resources.ApplyResources(pnlHeader, "pnlHeader");
            pnlHeader.Controls.Add(lkDepartments);
            pnlHeader.Controls.Add(labelControl2);
            pnlHeader.Controls.Add(labelControl1);
            pnlHeader.Controls.Add(lkVendors);
            pnlHeader.Controls.SetChildIndex(lblReportName, 0);
            pnlHeader.Controls.SetChildIndex(lkVendors, 0);
            pnlHeader.Controls.SetChildIndex(labelControl1, 0);
            pnlHeader.Controls.SetChildIndex(labelControl2, 0);
            pnlHeader.Controls.SetChildIndex(lkDepartments, 0);
            pnlHeader.Controls.SetChildIndex(sbPrintReport, 0);
            pnlHeader.Controls.SetChildIndex(btnExcel, 0);
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(sbPrintReport, "sbPrintReport");
            sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            sbPrintReport.Click += new System.EventHandler(sbPrintReport_Click);
            // 
            // btnExcel
            // 
            resources.ApplyResources(btnExcel, "btnExcel");
            btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            btnExcel.Click += new System.EventHandler(btnExcel_Click);
            // 
            // panelControl2
            // 
            resources.ApplyResources(panelControl2, "panelControl2");
            panelControl2.Controls.Add(gcSalesByDept);
            panelControl2.Name = "panelControl2";
            // 
            // gcSalesByDept
            // 
            resources.ApplyResources(gcSalesByDept, "gcSalesByDept");
            gcSalesByDept.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcSalesByDept.EmbeddedNavigator.AccessibleDescription");
            gcSalesByDept.EmbeddedNavigator.AccessibleName = resources.GetString("gcSalesByDept.EmbeddedNavigator.AccessibleName");
            gcSalesByDept.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            gcSalesByDept.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.Anchor")));
            gcSalesByDept.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.BackgroundImage")));
            gcSalesByDept.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.BackgroundImageLayout")));
            gcSalesByDept.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.ImeMode")));
            gcSalesByDept.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.MaximumSize")));
            gcSalesByDept.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.TextLocation")));
            gcSalesByDept.EmbeddedNavigator.ToolTip = resources.GetString("gcSalesByDept.EmbeddedNavigator.ToolTip");
            gcSalesByDept.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcSalesByDept.EmbeddedNavigator.ToolTipIconType")));
            gcSalesByDept.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcSalesByDept.EmbeddedNavigator.ToolTipTitle");
            gcSalesByDept.MainView = gvSalesByDept;
            gcSalesByDept.margins = null;
            gcSalesByDept.Name = "gcSalesByDept";
            gcSalesByDept.SetToAutoWidth = false;
            gcSalesByDept.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gvSalesByDept});
            // 
            // gvSalesByDept
            // 
            resources.ApplyResources(gvSalesByDept, "gvSalesByDept");
            gvSalesByDept.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colproductId,
                colsalesAssociate,
                colstyleNumber,
                coltitle,
                colinvoiceNumber,
                colCustomerName,
                colvendorName,
                colqty,
                coltotal,
                colprice,
                colinvoiceId,
                gridColumn1});
            gvSalesByDept.GridControl = gcSalesByDept;
            gvSalesByDept.Name = "gvSalesByDept";
            gvSalesByDept.OptionsBehavior.Editable = false;
            gvSalesByDept.OptionsDetail.EnableMasterViewMode = false;
            gvSalesByDept.OptionsView.ShowFooter = true;
            gvSalesByDept.OptionsView.ShowGroupPanel = false;
            gvSalesByDept.DoubleClick += new System.EventHandler(gv_DoubleClick);
            // 
            // colproductId
            // 
            resources.ApplyResources(colproductId, "colproductId");
            colproductId.FieldName = "productId";
            colproductId.Name = "colproductId";
            // 
            // colsalesAssociate
            // 
            resources.ApplyResources(colsalesAssociate, "colsalesAssociate");
            colsalesAssociate.FieldName = "salesAssociate";
            colsalesAssociate.Name = "colsalesAssociate";
            colsalesAssociate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colstyleNumber
            // 
            resources.ApplyResources(colstyleNumber, "colstyleNumber");
            colstyleNumber.FieldName = "styleNumber";
            colstyleNumber.Name = "colstyleNumber";
            colstyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // coltitle
            // 
            resources.ApplyResources(coltitle, "coltitle");
            coltitle.FieldName = "title";
            coltitle.Name = "coltitle";
            coltitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colinvoiceNumber
            // 
            resources.ApplyResources(colinvoiceNumber, "colinvoiceNumber");
            colinvoiceNumber.FieldName = "invoiceNumber";
            colinvoiceNumber.Name = "colinvoiceNumber";
            colinvoiceNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colinvoiceNumber.Summary"))), resources.GetString("colinvoiceNumber.Summary1"), resources.GetString("colinvoiceNumber.Summary2"))});
            // 
            // colCustomerName
            // 
            resources.ApplyResources(colCustomerName, "colCustomerName");
            colCustomerName.FieldName = "CustomerName";
            colCustomerName.Name = "colCustomerName";
            // 
            // colvendorName
            // 
            resources.ApplyResources(colvendorName, "colvendorName");
            colvendorName.FieldName = "vendorName";
            colvendorName.Name = "colvendorName";
            // 
            // colqty
            // 
            resources.ApplyResources(colqty, "colqty");
            colqty.DisplayFormat.FormatString = "n0";
            colqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colqty.FieldName = "qty";
            colqty.Name = "colqty";
            colqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty.Summary"))))});
            // 
            // coltotal
            // 
            resources.ApplyResources(coltotal, "coltotal");
            coltotal.DisplayFormat.FormatString = "c2";
            coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            coltotal.FieldName = "total";
            coltotal.Name = "coltotal";
            coltotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotal.Summary"))), resources.GetString("coltotal.Summary1"), resources.GetString("coltotal.Summary2"))});
            // 
            // colprice
            // 
            resources.ApplyResources(colprice, "colprice");
            colprice.DisplayFormat.FormatString = "c2";
            colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colprice.FieldName = "price";
            colprice.Name = "colprice";
            // 
            // colinvoiceId
            // 
            resources.ApplyResources(colinvoiceId, "colinvoiceId");
            colinvoiceId.FieldName = "invoiceId";
            colinvoiceId.Name = "colinvoiceId";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.DisplayFormat.FormatString = "d";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn1.FieldName = "fulfilledDate";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // lkVendors
            // 
            resources.ApplyResources(lkVendors, "lkVendors");
            lkVendors.Name = "lkVendors";
            lkVendors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendors.Properties.Buttons"))))});
            lkVendors.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendors.Properties.Columns"), resources.GetString("lkVendors.Properties.Columns1"), ((int)(resources.GetObject("lkVendors.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendors.Properties.Columns3"))), resources.GetString("lkVendors.Properties.Columns4"), ((bool)(resources.GetObject("lkVendors.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendors.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendors.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendors.Properties.Columns8")))),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendors.Properties.Columns9"), resources.GetString("lkVendors.Properties.Columns10"), ((int)(resources.GetObject("lkVendors.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendors.Properties.Columns12"))), resources.GetString("lkVendors.Properties.Columns13"), ((bool)(resources.GetObject("lkVendors.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendors.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendors.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendors.Properties.Columns17"))))});
            lkVendors.Properties.DisplayMember = "name";
            lkVendors.Properties.NullText = resources.GetString("lkVendors.Properties.NullText");
            lkVendors.Properties.ValueMember = "id";
            lkVendors.EditValueChanged += new System.EventHandler(lkVendors_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // lkDepartments
            // 
            resources.ApplyResources(lkDepartments, "lkDepartments");
            lkDepartments.Name = "lkDepartments";
            lkDepartments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkDepartments.Properties.Buttons"))))});
            lkDepartments.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkDepartments.Properties.Columns"), resources.GetString("lkDepartments.Properties.Columns1"), ((int)(resources.GetObject("lkDepartments.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkDepartments.Properties.Columns3"))), resources.GetString("lkDepartments.Properties.Columns4"), ((bool)(resources.GetObject("lkDepartments.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkDepartments.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkDepartments.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkDepartments.Properties.Columns8")))),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkDepartments.Properties.Columns9"), resources.GetString("lkDepartments.Properties.Columns10"), ((int)(resources.GetObject("lkDepartments.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkDepartments.Properties.Columns12"))), resources.GetString("lkDepartments.Properties.Columns13"), ((bool)(resources.GetObject("lkDepartments.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkDepartments.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkDepartments.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkDepartments.Properties.Columns17"))))});
            lkDepartments.Properties.DisplayMember = "name";
            lkDepartments.Properties.NullText = resources.GetString("lkDepartments.Properties.NullText");
            lkDepartments.Properties.ValueMember = "id";
            lkDepartments.EditValueChanged += new System.EventHandler(lkDepartments_EditValueChanged);
            // 
            // DepartmentTopSales
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl2);
            Name = "DepartmentTopSales";
            Controls.SetChildIndex(pnlHeader, 0);
            Controls.SetChildIndex(panelControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(pnlHeader)).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gcSalesByDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvSalesByDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lkVendors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lkDepartments.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
