namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports {
	partial class SalesByVendorGrid {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesByVendorGrid));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gcDetails = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colvendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalSales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpercentSales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpercentProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpercentCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprofitPerLinearInch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsalesPerLinearInch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collinearInch = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Sales.ReportVendorSalesTotal);
            // 
            // gcDetails
            // 
            resources.ApplyResources(this.gcDetails, "gcDetails");
            this.gcDetails.DataSource = this.bindingSource1;
            // 
            // 
            // 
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
            this.gcDetails.margins = null;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.SetToAutoWidth = false;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colvendorName,
            this.coltotalSales,
            this.coltotalProfit,
            this.coltotalCost,
            this.colpercentSales,
            this.colpercentProfit,
            this.colpercentCost,
            this.colprofitPerLinearInch,
            this.colsalesPerLinearInch,
            this.collinearInch});
            this.gridView1.GridControl = this.gcDetails;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.CheckedFilterPopup;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.coltotalSales, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colvendorName
            // 
            resources.ApplyResources(this.colvendorName, "colvendorName");
            this.colvendorName.FieldName = "vendorName";
            this.colvendorName.MinWidth = 120;
            this.colvendorName.Name = "colvendorName";
            // 
            // coltotalSales
            // 
            resources.ApplyResources(this.coltotalSales, "coltotalSales");
            this.coltotalSales.DisplayFormat.FormatString = "c2";
            this.coltotalSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalSales.FieldName = "totalSales";
            this.coltotalSales.MaxWidth = 100;
            this.coltotalSales.MinWidth = 100;
            this.coltotalSales.Name = "coltotalSales";
            this.coltotalSales.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.coltotalSales.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotalSales.Summary"))), resources.GetString("coltotalSales.Summary1"), resources.GetString("coltotalSales.Summary2"))});
            // 
            // coltotalProfit
            // 
            resources.ApplyResources(this.coltotalProfit, "coltotalProfit");
            this.coltotalProfit.DisplayFormat.FormatString = "c2";
            this.coltotalProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalProfit.FieldName = "totalProfit";
            this.coltotalProfit.MaxWidth = 100;
            this.coltotalProfit.MinWidth = 100;
            this.coltotalProfit.Name = "coltotalProfit";
            this.coltotalProfit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotalProfit.Summary"))), resources.GetString("coltotalProfit.Summary1"), resources.GetString("coltotalProfit.Summary2"))});
            // 
            // coltotalCost
            // 
            resources.ApplyResources(this.coltotalCost, "coltotalCost");
            this.coltotalCost.DisplayFormat.FormatString = "c2";
            this.coltotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalCost.FieldName = "totalCost";
            this.coltotalCost.Name = "coltotalCost";
            // 
            // colpercentSales
            // 
            resources.ApplyResources(this.colpercentSales, "colpercentSales");
            this.colpercentSales.DisplayFormat.FormatString = "p2";
            this.colpercentSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpercentSales.FieldName = "percentSales";
            this.colpercentSales.MaxWidth = 80;
            this.colpercentSales.MinWidth = 80;
            this.colpercentSales.Name = "colpercentSales";
            // 
            // colpercentProfit
            // 
            resources.ApplyResources(this.colpercentProfit, "colpercentProfit");
            this.colpercentProfit.DisplayFormat.FormatString = "p2";
            this.colpercentProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpercentProfit.FieldName = "percentProfit";
            this.colpercentProfit.MaxWidth = 80;
            this.colpercentProfit.MinWidth = 80;
            this.colpercentProfit.Name = "colpercentProfit";
            // 
            // colpercentCost
            // 
            resources.ApplyResources(this.colpercentCost, "colpercentCost");
            this.colpercentCost.DisplayFormat.FormatString = "p2";
            this.colpercentCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpercentCost.FieldName = "percentCost";
            this.colpercentCost.Name = "colpercentCost";
            // 
            // colprofitPerLinearInch
            // 
            resources.ApplyResources(this.colprofitPerLinearInch, "colprofitPerLinearInch");
            this.colprofitPerLinearInch.DisplayFormat.FormatString = "c2";
            this.colprofitPerLinearInch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprofitPerLinearInch.FieldName = "profitPerLinearInch";
            this.colprofitPerLinearInch.Name = "colprofitPerLinearInch";
            // 
            // colsalesPerLinearInch
            // 
            resources.ApplyResources(this.colsalesPerLinearInch, "colsalesPerLinearInch");
            this.colsalesPerLinearInch.DisplayFormat.FormatString = "c2";
            this.colsalesPerLinearInch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colsalesPerLinearInch.FieldName = "salesPerLinearInch";
            this.colsalesPerLinearInch.Name = "colsalesPerLinearInch";
            // 
            // collinearInch
            // 
            resources.ApplyResources(this.collinearInch, "collinearInch");
            this.collinearInch.DisplayFormat.FormatString = "n2";
            this.collinearInch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collinearInch.FieldName = "linearInch";
            this.collinearInch.Name = "collinearInch";
            // 
            // SalesByVendorGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcDetails);
            this.Name = "SalesByVendorGrid";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gcDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.BindingSource bindingSource1;
		private Galtefen.JSMS.Application.Controls.JSMSGridControl gcDetails;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colvendorName;
		private DevExpress.XtraGrid.Columns.GridColumn coltotalSales;
		private DevExpress.XtraGrid.Columns.GridColumn coltotalProfit;
		private DevExpress.XtraGrid.Columns.GridColumn coltotalCost;
		private DevExpress.XtraGrid.Columns.GridColumn colpercentSales;
		private DevExpress.XtraGrid.Columns.GridColumn colpercentProfit;
		private DevExpress.XtraGrid.Columns.GridColumn colpercentCost;
		private DevExpress.XtraGrid.Columns.GridColumn colprofitPerLinearInch;
		private DevExpress.XtraGrid.Columns.GridColumn colsalesPerLinearInch;
		private DevExpress.XtraGrid.Columns.GridColumn collinearInch;
	}
}
