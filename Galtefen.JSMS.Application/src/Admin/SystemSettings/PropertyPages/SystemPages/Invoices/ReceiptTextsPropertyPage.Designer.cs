namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    partial class ReceiptTextsPropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colInvoiceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.Store.InvoiceTypeReceiptText);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceType,
            this.colInvoiceClass,
            this.colText1,
            this.colText2,
            this.colText3,
            this.colText4,
            this.colText5,
            this.colText6});
            // 
            // colInvoiceType
            // 
            this.colInvoiceType.Caption = "Invoice type";
            this.colInvoiceType.FieldName = "InvoiceType";
            this.colInvoiceType.Name = "colInvoiceType";
            this.colInvoiceType.Visible = true;
            this.colInvoiceType.VisibleIndex = 0;
            // 
            // colInvoiceClass
            // 
            this.colInvoiceClass.Caption = "Invoice class";
            this.colInvoiceClass.FieldName = "InvoiceClass";
            this.colInvoiceClass.Name = "colInvoiceClass";
            this.colInvoiceClass.Visible = true;
            this.colInvoiceClass.VisibleIndex = 1;
            this.colInvoiceClass.OptionsColumn.AllowEdit = false;
            // 
            // colText1
            // 
            this.colText1.Caption = "Text 1";
            this.colText1.FieldName = "Text1";
            this.colText1.Name = "colText1";
            this.colText1.Visible = true;
            this.colText1.VisibleIndex = 2;
            // 
            // colText2
            // 
            this.colText2.Caption = "Text 2";
            this.colText2.FieldName = "Text2";
            this.colText2.Name = "colText2";
            this.colText2.Visible = true;
            this.colText2.VisibleIndex = 3;
            // 
            // colText3
            // 
            this.colText3.Caption = "Text 3";
            this.colText3.FieldName = "Text3";
            this.colText3.Name = "colText3";
            this.colText3.Visible = true;
            this.colText3.VisibleIndex = 4;
            // 
            // colText4
            // 
            this.colText4.Caption = "Text 4";
            this.colText4.FieldName = "Text4";
            this.colText4.Name = "colText4";
            this.colText4.Visible = true;
            this.colText4.VisibleIndex = 5;
            // 
            // colText5
            // 
            this.colText5.Caption = "Text 5";
            this.colText5.FieldName = "Text5";
            this.colText5.Name = "colText5";
            this.colText5.Visible = true;
            this.colText5.VisibleIndex = 6;
            // 
            // colText6
            // 
            this.colText6.Caption = "Text 6";
            this.colText6.FieldName = "Text6";
            this.colText6.Name = "colText6";
            this.colText6.Visible = true;
            this.colText6.VisibleIndex = 7;
            // 
            // ReceiptTextsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReceiptTextsPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceClass;
        private DevExpress.XtraGrid.Columns.GridColumn colText1;
        private DevExpress.XtraGrid.Columns.GridColumn colText2;
        private DevExpress.XtraGrid.Columns.GridColumn colText3;
        private DevExpress.XtraGrid.Columns.GridColumn colText4;
        private DevExpress.XtraGrid.Columns.GridColumn colText5;
        private DevExpress.XtraGrid.Columns.GridColumn colText6;
    }
}
