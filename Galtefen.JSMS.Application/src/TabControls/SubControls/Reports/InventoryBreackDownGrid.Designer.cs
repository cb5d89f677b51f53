namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class InventoryBreackDownGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryBreackDownGrid));
            this.gridControl1 = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPiecesOnDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPiecesInStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDamagedPieces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReservedPieces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnToExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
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
            this.pnlHeader.Controls.Add(this.btnToExcel);
            this.pnlHeader.Controls.Add(this.btnPrint);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.SetChildIndex(this.lblReportName, 0);
            this.pnlHeader.Controls.SetChildIndex(this.sbPrintReport, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnExcel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnToExcel, 0);
            // 
            // sbPrintReport
            // 
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            resources.ApplyResources(this.btnExcel, "btnExcel");
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.margins = null;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.SetToAutoWidth = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStyleNumber,
            this.colDescription,
            this.colCost,
            this.colPiecesOnDisplay,
            this.colPiecesInStock,
            this.colDamagedPieces,
            this.colReservedPieces,
            this.colTotalStock});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            // 
            // colStyleNumber
            // 
            resources.ApplyResources(this.colStyleNumber, "colStyleNumber");
            this.colStyleNumber.FieldName = "styleNumber";
            this.colStyleNumber.MinWidth = 25;
            this.colStyleNumber.Name = "colStyleNumber";
            this.colStyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colStyleNumber.Summary"))), resources.GetString("colStyleNumber.Summary1"), resources.GetString("colStyleNumber.Summary2"))});
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "description";
            this.colDescription.MinWidth = 25;
            this.colDescription.Name = "colDescription";
            this.colDescription.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colDescription.Summary"))), resources.GetString("colDescription.Summary1"), resources.GetString("colDescription.Summary2"))});
            // 
            // colCost
            // 
            resources.ApplyResources(this.colCost, "colCost");
            this.colCost.DisplayFormat.FormatString = "c2";
            this.colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost.FieldName = "cost";
            this.colCost.MinWidth = 25;
            this.colCost.Name = "colCost";
            this.colCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCost.Summary"))), resources.GetString("colCost.Summary1"), resources.GetString("colCost.Summary2"))});
            // 
            // colPiecesOnDisplay
            // 
            resources.ApplyResources(this.colPiecesOnDisplay, "colPiecesOnDisplay");
            this.colPiecesOnDisplay.FieldName = "piecesOnDisplay";
            this.colPiecesOnDisplay.MinWidth = 25;
            this.colPiecesOnDisplay.Name = "colPiecesOnDisplay";
            this.colPiecesOnDisplay.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPiecesOnDisplay.Summary"))), resources.GetString("colPiecesOnDisplay.Summary1"), resources.GetString("colPiecesOnDisplay.Summary2"))});
            // 
            // colPiecesInStock
            // 
            resources.ApplyResources(this.colPiecesInStock, "colPiecesInStock");
            this.colPiecesInStock.FieldName = "piecesInStock";
            this.colPiecesInStock.MinWidth = 25;
            this.colPiecesInStock.Name = "colPiecesInStock";
            this.colPiecesInStock.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPiecesInStock.Summary"))), resources.GetString("colPiecesInStock.Summary1"), resources.GetString("colPiecesInStock.Summary2"))});
            // 
            // colDamagedPieces
            // 
            resources.ApplyResources(this.colDamagedPieces, "colDamagedPieces");
            this.colDamagedPieces.FieldName = "damagedPieces";
            this.colDamagedPieces.MinWidth = 25;
            this.colDamagedPieces.Name = "colDamagedPieces";
            this.colDamagedPieces.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colDamagedPieces.Summary"))), resources.GetString("colDamagedPieces.Summary1"), resources.GetString("colDamagedPieces.Summary2"))});
            // 
            // colReservedPieces
            // 
            resources.ApplyResources(this.colReservedPieces, "colReservedPieces");
            this.colReservedPieces.FieldName = "reservedPieces";
            this.colReservedPieces.MinWidth = 25;
            this.colReservedPieces.Name = "colReservedPieces";
            this.colReservedPieces.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colReservedPieces.Summary"))), resources.GetString("colReservedPieces.Summary1"), resources.GetString("colReservedPieces.Summary2"))});
            // 
            // colTotalStock
            // 
            resources.ApplyResources(this.colTotalStock, "colTotalStock");
            this.colTotalStock.FieldName = "totalStock";
            this.colTotalStock.MinWidth = 25;
            this.colTotalStock.Name = "colTotalStock";
            this.colTotalStock.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalStock.Summary"))), resources.GetString("colTotalStock.Summary1"), resources.GetString("colTotalStock.Summary2"))});
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.print_24;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnToExcel
            // 
            resources.ApplyResources(this.btnToExcel, "btnToExcel");
            this.btnToExcel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_24;
            this.btnToExcel.Name = "btnToExcel";
            this.btnToExcel.Click += new System.EventHandler(this.btnToExcel_Click);
            // 
            // InventoryBreackDownGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "InventoryBreackDownGrid";
            this.Controls.SetChildIndex(this.gridControl1, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private Galtefen.JSMS.Application.Controls.JSMSGridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colPiecesOnDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colPiecesInStock;
        private DevExpress.XtraGrid.Columns.GridColumn colDamagedPieces;
        private DevExpress.XtraGrid.Columns.GridColumn colReservedPieces;
        private DevExpress.XtraEditors.SimpleButton btnToExcel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalStock;
    }
}
