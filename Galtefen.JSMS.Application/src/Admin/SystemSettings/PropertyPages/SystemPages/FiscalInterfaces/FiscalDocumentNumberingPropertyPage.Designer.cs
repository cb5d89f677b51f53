namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    partial class FiscalDocumentNumberingPropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrefix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSuffix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeadingZero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextNumberToUse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxNumberToUse = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.FiscalDocuments.CharmInvoiceFiscalDocumentNumbering);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colPrefix,
            this.colSuffix,
            this.colLeadingZero,
            this.colNextNumberToUse,
            this.colMaxNumberToUse});
            // 
            // colCode
            // 
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            // 
            // colPrefix
            // 
            this.colPrefix.Caption = "Prefix";
            this.colPrefix.FieldName = "Prefix";
            this.colPrefix.Name = "colPrefix";
            this.colPrefix.Visible = true;
            this.colPrefix.VisibleIndex = 1;
            // 
            // colSuffix
            // 
            this.colSuffix.Caption = "Suffix";
            this.colSuffix.FieldName = "Suffix";
            this.colSuffix.Name = "colSuffix";
            this.colSuffix.Visible = true;
            this.colSuffix.VisibleIndex = 2;
            // 
            // colLeadingZero
            // 
            this.colLeadingZero.Caption = "Leading zeros";
            this.colLeadingZero.FieldName = "LeadingZero";
            this.colLeadingZero.Name = "colLeadingZero";
            this.colLeadingZero.Visible = true;
            this.colLeadingZero.VisibleIndex = 3;
            // 
            // colNextNumberToUse
            // 
            this.colNextNumberToUse.Caption = "Next number";
            this.colNextNumberToUse.FieldName = "NextNumberToUse";
            this.colNextNumberToUse.Name = "colNextNumberToUse";
            this.colNextNumberToUse.Visible = true;
            this.colNextNumberToUse.VisibleIndex = 4;
            // 
            // colMaxNumberToUse
            // 
            this.colMaxNumberToUse.Caption = "Max number";
            this.colMaxNumberToUse.FieldName = "MaxNumberToUse";
            this.colMaxNumberToUse.Name = "colMaxNumberToUse";
            this.colMaxNumberToUse.Visible = true;
            this.colMaxNumberToUse.VisibleIndex = 5;
            // 
            // FiscalDocumentNumberingPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FiscalDocumentNumberingPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPrefix;
        private DevExpress.XtraGrid.Columns.GridColumn colSuffix;
        private DevExpress.XtraGrid.Columns.GridColumn colLeadingZero;
        private DevExpress.XtraGrid.Columns.GridColumn colNextNumberToUse;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxNumberToUse;
    }
}
