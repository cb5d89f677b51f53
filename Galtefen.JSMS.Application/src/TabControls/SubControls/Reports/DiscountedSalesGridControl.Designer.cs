namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class DiscountedSalesGridControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountedSalesGridControl));
            this.gridControl1 = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.discountedSalesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvoiceDetailId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFulfilledDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPromoCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoldBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromoTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesPriceForUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountedSalesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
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
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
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
            // gridControl1
            // 
            this.gridControl1.DataSource = this.discountedSalesBindingSource;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.margins = null;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.SetToAutoWidth = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // discountedSalesBindingSource
            // 
            this.discountedSalesBindingSource.DataSource = typeof(Galtefen.JSMS.Business.Model.ReportViews.ViewDiscountedSales);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceDetailId,
            this.colInvoiceId,
            this.colInvoiceNumber,
            this.colFulfilledDate,
            this.colStyleNumber,
            this.colTitle,
            this.colListPrice,
            this.colSalesPrice,
            this.colInvoiceSubTotal,
            this.colInvoiceItems,
            this.gridColumn1,
            this.gcolPromoCode,
            this.colSoldBy,
            this.colQtyItems,
            this.colPromoTitle,
            this.colSalesPriceForUnits});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            // 
            // colInvoiceDetailId
            // 
            this.colInvoiceDetailId.FieldName = "InvoiceDetailId";
            this.colInvoiceDetailId.Name = "colInvoiceDetailId";
            // 
            // colInvoiceId
            // 
            this.colInvoiceId.FieldName = "InvoiceId";
            this.colInvoiceId.Name = "colInvoiceId";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoiceNumber.Summary"))), resources.GetString("colInvoiceNumber.Summary1"), resources.GetString("colInvoiceNumber.Summary2"), resources.GetString("colInvoiceNumber.Summary3"))});
            resources.ApplyResources(this.colInvoiceNumber, "colInvoiceNumber");
            // 
            // colFulfilledDate
            // 
            this.colFulfilledDate.FieldName = "FulfilledDate";
            this.colFulfilledDate.Name = "colFulfilledDate";
            this.colFulfilledDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colFulfilledDate.Summary"))), resources.GetString("colFulfilledDate.Summary1"), resources.GetString("colFulfilledDate.Summary2")),
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colFulfilledDate.Summary3"))), resources.GetString("colFulfilledDate.Summary4"), resources.GetString("colFulfilledDate.Summary5"))});
            resources.ApplyResources(this.colFulfilledDate, "colFulfilledDate");
            // 
            // colStyleNumber
            // 
            this.colStyleNumber.FieldName = "StyleNumber";
            this.colStyleNumber.Name = "colStyleNumber";
            this.colStyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colStyleNumber.Summary"))), resources.GetString("colStyleNumber.Summary1"), resources.GetString("colStyleNumber.Summary2"), resources.GetString("colStyleNumber.Summary3"))});
            resources.ApplyResources(this.colStyleNumber, "colStyleNumber");
            // 
            // colTitle
            // 
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTitle.Summary"))), resources.GetString("colTitle.Summary1"), resources.GetString("colTitle.Summary2"), resources.GetString("colTitle.Summary3"))});
            resources.ApplyResources(this.colTitle, "colTitle");
            // 
            // colListPrice
            // 
            this.colListPrice.DisplayFormat.FormatString = "c2";
            this.colListPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colListPrice.FieldName = "ListPrice";
            this.colListPrice.Name = "colListPrice";
            this.colListPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colListPrice.Summary"))), resources.GetString("colListPrice.Summary1"), resources.GetString("colListPrice.Summary2"))});
            resources.ApplyResources(this.colListPrice, "colListPrice");
            // 
            // colSalesPrice
            // 
            this.colSalesPrice.DisplayFormat.FormatString = "c2";
            this.colSalesPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesPrice.FieldName = "SalesPrice";
            this.colSalesPrice.Name = "colSalesPrice";
            this.colSalesPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colSalesPrice.Summary"))), resources.GetString("colSalesPrice.Summary1"), resources.GetString("colSalesPrice.Summary2"))});
            resources.ApplyResources(this.colSalesPrice, "colSalesPrice");
            // 
            // colInvoiceSubTotal
            // 
            this.colInvoiceSubTotal.DisplayFormat.FormatString = "c2";
            this.colInvoiceSubTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceSubTotal.FieldName = "InvoiceSubTotal";
            this.colInvoiceSubTotal.Name = "colInvoiceSubTotal";
            this.colInvoiceSubTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoiceSubTotal.Summary"))), resources.GetString("colInvoiceSubTotal.Summary1"), resources.GetString("colInvoiceSubTotal.Summary2"), resources.GetString("colInvoiceSubTotal.Summary3"))});
            resources.ApplyResources(this.colInvoiceSubTotal, "colInvoiceSubTotal");
            // 
            // colInvoiceItems
            // 
            this.colInvoiceItems.FieldName = "InvoiceItems";
            this.colInvoiceItems.Name = "colInvoiceItems";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.DisplayFormat.FormatString = "p0";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "DiscountPct";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn1.Summary"))), resources.GetString("gridColumn1.Summary1"), resources.GetString("gridColumn1.Summary2"))});
            // 
            // gcolPromoCode
            // 
            resources.ApplyResources(this.gcolPromoCode, "gcolPromoCode");
            this.gcolPromoCode.FieldName = "PromoCode";
            this.gcolPromoCode.Name = "gcolPromoCode";
            this.gcolPromoCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gcolPromoCode.Summary"))), resources.GetString("gcolPromoCode.Summary1"), resources.GetString("gcolPromoCode.Summary2"), resources.GetString("gcolPromoCode.Summary3"))});
            // 
            // colSoldBy
            // 
            this.colSoldBy.FieldName = "SoldBy";
            this.colSoldBy.Name = "colSoldBy";
            this.colSoldBy.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colSoldBy.Summary"))), resources.GetString("colSoldBy.Summary1"), resources.GetString("colSoldBy.Summary2"), resources.GetString("colSoldBy.Summary3"))});
            resources.ApplyResources(this.colSoldBy, "colSoldBy");
            // 
            // colQtyItems
            // 
            resources.ApplyResources(this.colQtyItems, "colQtyItems");
            this.colQtyItems.FieldName = "QtyItems";
            this.colQtyItems.Name = "colQtyItems";
            this.colQtyItems.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colQtyItems.Summary"))), resources.GetString("colQtyItems.Summary1"), resources.GetString("colQtyItems.Summary2"))});
            // 
            // colPromoTitle
            // 
            resources.ApplyResources(this.colPromoTitle, "colPromoTitle");
            this.colPromoTitle.FieldName = "PromoTitle";
            this.colPromoTitle.Name = "colPromoTitle";
            this.colPromoTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPromoTitle.Summary"))), resources.GetString("colPromoTitle.Summary1"), resources.GetString("colPromoTitle.Summary2"), resources.GetString("colPromoTitle.Summary3"))});
            // 
            // colSalesPriceForUnits
            // 
            resources.ApplyResources(this.colSalesPriceForUnits, "colSalesPriceForUnits");
            this.colSalesPriceForUnits.DisplayFormat.FormatString = "c2";
            this.colSalesPriceForUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesPriceForUnits.FieldName = "SalesPriceForUnits";
            this.colSalesPriceForUnits.MinWidth = 25;
            this.colSalesPriceForUnits.Name = "colSalesPriceForUnits";
            this.colSalesPriceForUnits.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colSalesPriceForUnits.Summary"))), resources.GetString("colSalesPriceForUnits.Summary1"), resources.GetString("colSalesPriceForUnits.Summary2"))});
            // 
            // DiscountedSalesGridControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "DiscountedSalesGridControl";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountedSalesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private Galtefen.JSMS.Application.Controls.JSMSGridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource discountedSalesBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDetailId;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceId;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFulfilledDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colListPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceItems;
        private DevExpress.XtraGrid.Columns.GridColumn colSoldBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPromoCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyItems;
        private DevExpress.XtraGrid.Columns.GridColumn colPromoTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesPriceForUnits;
    }
}
