namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class SalesByVendorDetailGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesByVendorDetailGrid));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldateSold = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproductStyleNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproductDescript = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsoldBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetails = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.linqInstantFeedbackSource1 = new DevExpress.Data.Linq.LinqInstantFeedbackSource();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldateSold,
            this.colproductStyleNum,
            this.colproductDescript,
            this.colqty,
            this.colprice,
            this.coltotal,
            this.colsoldBy});
            this.gridView1.GridControl = this.gcDetails;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.coldateSold, DevExpress.Data.ColumnSortOrder.Ascending)});
            resources.ApplyResources(this.coldateSold, "coldateSold");
            this.coldateSold.DisplayFormat.FormatString = "g";
            this.coldateSold.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldateSold.FieldName = "DateSold";
            this.coldateSold.MinWidth = 120;
            this.coldateSold.Name = "coldateSold";
            resources.ApplyResources(this.colproductStyleNum, "colproductStyleNum");
            this.colproductStyleNum.FieldName = "ProductStyleNum";
            this.colproductStyleNum.Name = "colproductStyleNum";
            resources.ApplyResources(this.colproductDescript, "colproductDescript");
            this.colproductDescript.FieldName = "ProductDescript";
            this.colproductDescript.Name = "colproductDescript";
            resources.ApplyResources(this.colqty, "colqty");
            this.colqty.FieldName = "Qty";
            this.colqty.Name = "colqty";
            this.colqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqty.Summary"))))});
            resources.ApplyResources(this.colprice, "colprice");
            this.colprice.DisplayFormat.FormatString = "c2";
            this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprice.FieldName = "Price";
            this.colprice.Name = "colprice";
            resources.ApplyResources(this.coltotal, "coltotal");
            this.coltotal.DisplayFormat.FormatString = "c2";
            this.coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotal.FieldName = "Total";
            this.coltotal.Name = "coltotal";
            this.coltotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotal.Summary"))), resources.GetString("coltotal.Summary1"), resources.GetString("coltotal.Summary2"))});
            resources.ApplyResources(this.colsoldBy, "colsoldBy");
            this.colsoldBy.FieldName = "SoldBy";
            this.colsoldBy.Name = "colsoldBy";
            resources.ApplyResources(this.gcDetails, "gcDetails");
            this.gcDetails.DataSource = this.linqInstantFeedbackSource1;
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
            this.linqInstantFeedbackSource1.AreSourceRowsThreadSafe = true;
            this.linqInstantFeedbackSource1.KeyExpression = "Id";
            this.linqInstantFeedbackSource1.GetQueryable += new System.EventHandler<DevExpress.Data.Linq.GetQueryableEventArgs>(this.linqInstantFeedbackSource1_GetQueryable);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcDetails);
            this.Name = "SalesByVendorDetailGrid";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gcDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn coldateSold;
        private DevExpress.XtraGrid.Columns.GridColumn colproductStyleNum;
        private DevExpress.XtraGrid.Columns.GridColumn colproductDescript;
        private DevExpress.XtraGrid.Columns.GridColumn colqty;
        private DevExpress.XtraGrid.Columns.GridColumn colprice;
        private DevExpress.XtraGrid.Columns.GridColumn coltotal;
        private DevExpress.XtraGrid.Columns.GridColumn colsoldBy;
        private Galtefen.JSMS.Application.Controls.JSMSGridControl gcDetails;
        private DevExpress.Data.Linq.LinqInstantFeedbackSource linqInstantFeedbackSource1;
    }
}
