namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    partial class ReceiptTemplatesPropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colreceiptType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrpt = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.ReceiptReportTemplate);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colreceiptType,
            this.colrpt});
            // 
            // colreceiptType
            // 
            this.colreceiptType.Caption = "Receipt type";
            this.colreceiptType.FieldName = "receiptType";
            this.colreceiptType.Name = "colreceiptType";
            this.colreceiptType.Visible = true;
            this.colreceiptType.VisibleIndex = 0;
            // 
            // colrpt
            // 
            this.colrpt.Caption = "Report template";
            this.colrpt.FieldName = "rpt";
            this.colrpt.Name = "colrpt";
            this.colrpt.Visible = true;
            this.colrpt.VisibleIndex = 1;
            this.colrpt.OptionsColumn.AllowEdit = false;
            // 
            // ReceiptTemplatesPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReceiptTemplatesPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colreceiptType;
        private DevExpress.XtraGrid.Columns.GridColumn colrpt;
    }
}
