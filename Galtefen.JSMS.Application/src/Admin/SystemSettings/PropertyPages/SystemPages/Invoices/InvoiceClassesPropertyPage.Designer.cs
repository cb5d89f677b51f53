namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    partial class InvoiceClassesPropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colInvoiceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.Store.InvoiceClass);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceType,
            this.colCode,
            this.colName,
            this.colReceiptText,
            this.colReceiptCode,
            this.colSortOrder});
            // 
            // colInvoiceType
            // 
            this.colInvoiceType.Caption = "Invoice type";
            this.colInvoiceType.FieldName = "InvoiceType";
            this.colInvoiceType.Name = "colInvoiceType";
            this.colInvoiceType.Visible = true;
            this.colInvoiceType.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            // 
            // colReceiptText
            // 
            this.colReceiptText.Caption = "Receipt text";
            this.colReceiptText.FieldName = "ReceiptText";
            this.colReceiptText.Name = "colReceiptText";
            this.colReceiptText.Visible = true;
            this.colReceiptText.VisibleIndex = 3;
            // 
            // colReceiptCode
            // 
            this.colReceiptCode.Caption = "Receipt code";
            this.colReceiptCode.FieldName = "ReceiptCode";
            this.colReceiptCode.Name = "colReceiptCode";
            this.colReceiptCode.Visible = true;
            this.colReceiptCode.VisibleIndex = 4;
            // 
            // colSortOrder
            // 
            this.colSortOrder.Caption = "Sort order";
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Name = "colSortOrder";
            this.colSortOrder.Visible = true;
            this.colSortOrder.VisibleIndex = 5;
            // 
            // InvoiceClassesPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InvoiceClassesPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptText;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSortOrder;
    }
}
