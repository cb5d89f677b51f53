namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class EmployeeSalesDetailGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeSalesDetailGrid));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldateSold = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcommissionPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcommissionTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprofit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.employeeSaleDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSaleDetailBindingSource)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldateSold,
            this.colInvoiceNumber,
            this.colstyleNumber,
            this.coltitle,
            this.colqty,
            this.colprice,
            this.colcommissionPercentage,
            this.colcommissionTotal,
            this.colVendor,
            this.colprofit});
            this.gridView1.GridControl = this.gcDetails;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView1.GroupSummary"))), resources.GetString("gridView1.GroupSummary1"), this.colprofit, resources.GetString("gridView1.GroupSummary2")),
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView1.GroupSummary3"))), resources.GetString("gridView1.GroupSummary4"), this.colcommissionTotal, resources.GetString("gridView1.GroupSummary5"))});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.coldateSold, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            resources.ApplyResources(this.coldateSold, "coldateSold");
            this.coldateSold.DisplayFormat.FormatString = "g";
            this.coldateSold.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldateSold.FieldName = "dateSold";
            this.coldateSold.MaxWidth = 115;
            this.coldateSold.MinWidth = 115;
            this.coldateSold.Name = "coldateSold";
            this.coldateSold.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colInvoiceNumber, "colInvoiceNumber");
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            resources.ApplyResources(this.colstyleNumber, "colstyleNumber");
            this.colstyleNumber.FieldName = "styleNumber";
            this.colstyleNumber.Name = "colstyleNumber";
            resources.ApplyResources(this.coltitle, "coltitle");
            this.coltitle.FieldName = "title";
            this.coltitle.Name = "coltitle";
            resources.ApplyResources(this.colqty, "colqty");
            this.colqty.FieldName = "qty";
            this.colqty.MaxWidth = 30;
            this.colqty.MinWidth = 30;
            this.colqty.Name = "colqty";
            this.colqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty.Summary"))), resources.GetString("colqty.Summary1"), resources.GetString("colqty.Summary2"))});
            resources.ApplyResources(this.colprice, "colprice");
            this.colprice.DisplayFormat.FormatString = "c2";
            this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprice.FieldName = "price";
            this.colprice.MaxWidth = 80;
            this.colprice.MinWidth = 80;
            this.colprice.Name = "colprice";
            resources.ApplyResources(this.colcommissionPercentage, "colcommissionPercentage");
            this.colcommissionPercentage.DisplayFormat.FormatString = "p2";
            this.colcommissionPercentage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcommissionPercentage.FieldName = "commissionPercentage";
            this.colcommissionPercentage.MaxWidth = 80;
            this.colcommissionPercentage.MinWidth = 80;
            this.colcommissionPercentage.Name = "colcommissionPercentage";
            resources.ApplyResources(this.colcommissionTotal, "colcommissionTotal");
            this.colcommissionTotal.DisplayFormat.FormatString = "c2";
            this.colcommissionTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcommissionTotal.FieldName = "commissionTotal";
            this.colcommissionTotal.MaxWidth = 100;
            this.colcommissionTotal.MinWidth = 100;
            this.colcommissionTotal.Name = "colcommissionTotal";
            this.colcommissionTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colcommissionTotal.Summary"))), resources.GetString("colcommissionTotal.Summary1"), resources.GetString("colcommissionTotal.Summary2"))});
            resources.ApplyResources(this.colVendor, "colVendor");
            this.colVendor.FieldName = "vendorName";
            this.colVendor.Name = "colVendor";
            resources.ApplyResources(this.colprofit, "colprofit");
            this.colprofit.DisplayFormat.FormatString = "c2";
            this.colprofit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprofit.FieldName = "profit";
            this.colprofit.Name = "colprofit";
            this.colprofit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colprofit.Summary"))), resources.GetString("colprofit.Summary1"), resources.GetString("colprofit.Summary2"))});
            resources.ApplyResources(this.gcDetails, "gcDetails");
            this.gcDetails.DataSource = this.employeeSaleDetailBindingSource;
            this.gcDetails.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcDetails.EmbeddedNavigator.AccessibleDescription");
            this.gcDetails.EmbeddedNavigator.AccessibleName = resources.GetString("gcDetails.EmbeddedNavigator.AccessibleName");
            this.gcDetails.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcDetails.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcDetails.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcDetails.EmbeddedNavigator.Anchor")));
            this.gcDetails.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcDetails.EmbeddedNavigator.BackgroundImage")));
            this.gcDetails.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcDetails.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcDetails.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcDetails.EmbeddedNavigator.ImeMode")));
            this.gcDetails.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcDetails.EmbeddedNavigator.MaximumSize")));
            this.gcDetails.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcDetails.EmbeddedNavigator.TextLocation")));
            this.gcDetails.EmbeddedNavigator.ToolTip = resources.GetString("gcDetails.EmbeddedNavigator.ToolTip");
            this.gcDetails.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcDetails.EmbeddedNavigator.ToolTipIconType")));
            this.gcDetails.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcDetails.EmbeddedNavigator.ToolTipTitle");
            this.gcDetails.MainView = this.gridView1;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.employeeSaleDetailBindingSource.DataSource = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Sales.ReportEmployeeSaleDetail);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcDetails);
            this.Name = "EmployeeSalesDetailGrid";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gcDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeSaleDetailBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private System.Windows.Forms.BindingSource employeeSaleDetailBindingSource;
        public DevExpress.XtraGrid.Columns.GridColumn coldateSold;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colstyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn coltitle;
        private DevExpress.XtraGrid.Columns.GridColumn colqty;
        private DevExpress.XtraGrid.Columns.GridColumn colprice;
        private DevExpress.XtraGrid.Columns.GridColumn colcommissionPercentage;
        private DevExpress.XtraGrid.Columns.GridColumn colcommissionTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colprofit;
    }
}
