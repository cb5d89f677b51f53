namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    partial class InvoiceTenderTypePropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSystemPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReconcile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAcceptedCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProducesPaymentReceipt = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.TenderType);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTitle,
            this.colCode,
            this.colSystemPaymentType,
            this.colActive,
            this.colReconcile,
            this.colSortOrder,
            this.colFiscalCode,
            this.colAcceptedCurrency,
            this.colProducesPaymentReceipt});
            // 
            // colTitle
            // 
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // colSystemPaymentType
            // 
            this.colSystemPaymentType.Caption = "Payment type";
            this.colSystemPaymentType.FieldName = "SystemPaymentType";
            this.colSystemPaymentType.Name = "colSystemPaymentType";
            this.colSystemPaymentType.Visible = true;
            this.colSystemPaymentType.VisibleIndex = 2;
            // 
            // colActive
            // 
            this.colActive.Caption = "Active";
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 3;
            // 
            // colReconcile
            // 
            this.colReconcile.Caption = "Reconcile";
            this.colReconcile.FieldName = "Reconcile";
            this.colReconcile.Name = "colReconcile";
            this.colReconcile.Visible = true;
            this.colReconcile.VisibleIndex = 4;
            // 
            // colSortOrder
            // 
            this.colSortOrder.Caption = "Sort order";
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Name = "colSortOrder";
            this.colSortOrder.Visible = true;
            this.colSortOrder.VisibleIndex = 5;
            // 
            // colFiscalCode
            // 
            this.colFiscalCode.Caption = "Fiscal code";
            this.colFiscalCode.FieldName = "FiscalCode";
            this.colFiscalCode.Name = "colFiscalCode";
            this.colFiscalCode.Visible = true;
            this.colFiscalCode.VisibleIndex = 6;
            // 
            // colAcceptedCurrency
            // 
            this.colAcceptedCurrency.Caption = "Currency";
            this.colAcceptedCurrency.FieldName = "AcceptedCurrency";
            this.colAcceptedCurrency.Name = "colAcceptedCurrency";
            this.colAcceptedCurrency.Visible = true;
            this.colAcceptedCurrency.VisibleIndex = 7;
            // 
            // colProducesPaymentReceipt
            // 
            this.colProducesPaymentReceipt.Caption = "Payment receipt";
            this.colProducesPaymentReceipt.FieldName = "ProducesPaymentReceipt";
            this.colProducesPaymentReceipt.Name = "colProducesPaymentReceipt";
            this.colProducesPaymentReceipt.Visible = true;
            this.colProducesPaymentReceipt.VisibleIndex = 8;
            // 
            // InvoiceTenderTypePropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InvoiceTenderTypePropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSystemPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colReconcile;
        private DevExpress.XtraGrid.Columns.GridColumn colSortOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAcceptedCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colProducesPaymentReceipt;
    }
}
