namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    partial class InvoiceNumberingPropertyPage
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
            this.colUseNumbering = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrefix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSuffix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeadingZero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextNumberToUse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarnThreshold = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.Store.InvoiceNumber);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceType,
            this.colInvoiceClass,
            this.colUseNumbering,
            this.colPrefix,
            this.colSuffix,
            this.colLeadingZero,
            this.colNextNumberToUse,
            this.colMaxNumber,
            this.colWarnThreshold});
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
            // colUseNumbering
            // 
            this.colUseNumbering.Caption = "Use numbering";
            this.colUseNumbering.FieldName = "UseNumbering";
            this.colUseNumbering.Name = "colUseNumbering";
            this.colUseNumbering.Visible = true;
            this.colUseNumbering.VisibleIndex = 2;
            // 
            // colPrefix
            // 
            this.colPrefix.Caption = "Prefix";
            this.colPrefix.FieldName = "Prefix";
            this.colPrefix.Name = "colPrefix";
            this.colPrefix.Visible = true;
            this.colPrefix.VisibleIndex = 3;
            // 
            // colSuffix
            // 
            this.colSuffix.Caption = "Suffix";
            this.colSuffix.FieldName = "Suffix";
            this.colSuffix.Name = "colSuffix";
            this.colSuffix.Visible = true;
            this.colSuffix.VisibleIndex = 4;
            // 
            // colLeadingZero
            // 
            this.colLeadingZero.Caption = "Leading zeros";
            this.colLeadingZero.FieldName = "LeadingZero";
            this.colLeadingZero.Name = "colLeadingZero";
            this.colLeadingZero.Visible = true;
            this.colLeadingZero.VisibleIndex = 5;
            // 
            // colNextNumberToUse
            // 
            this.colNextNumberToUse.Caption = "Next number";
            this.colNextNumberToUse.FieldName = "NextNumberToUse";
            this.colNextNumberToUse.Name = "colNextNumberToUse";
            this.colNextNumberToUse.Visible = true;
            this.colNextNumberToUse.VisibleIndex = 6;
            // 
            // colMaxNumber
            // 
            this.colMaxNumber.Caption = "Max number";
            this.colMaxNumber.FieldName = "MaxNumber";
            this.colMaxNumber.Name = "colMaxNumber";
            this.colMaxNumber.Visible = true;
            this.colMaxNumber.VisibleIndex = 7;
            // 
            // colWarnThreshold
            // 
            this.colWarnThreshold.Caption = "Warn threshold";
            this.colWarnThreshold.FieldName = "WarnThreshold";
            this.colWarnThreshold.Name = "colWarnThreshold";
            this.colWarnThreshold.Visible = true;
            this.colWarnThreshold.VisibleIndex = 8;
            // 
            // InvoiceNumberingPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InvoiceNumberingPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceClass;
        private DevExpress.XtraGrid.Columns.GridColumn colUseNumbering;
        private DevExpress.XtraGrid.Columns.GridColumn colPrefix;
        private DevExpress.XtraGrid.Columns.GridColumn colSuffix;
        private DevExpress.XtraGrid.Columns.GridColumn colLeadingZero;
        private DevExpress.XtraGrid.Columns.GridColumn colNextNumberToUse;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarnThreshold;
    }
}
