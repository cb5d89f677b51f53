namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.CompliancePages
{
    partial class ComplianceTriggersPropertyPage
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTriggerAppliesTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTriggerAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTriggerAmountIsUSD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncludeCustomerHistory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncludeCustomerHistoryDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionSummaryText = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcItems
            // 
            this.xpcItems.ObjectType = typeof(Galtefen.JSMS.Business.Model.Compliance.ComplianceTriggerDefinition);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colActive,
            this.colCode,
            this.colTitle,
            this.colTriggerAppliesTo,
            this.colTriggerAmount,
            this.colTriggerAmountIsUSD,
            this.colIncludeCustomerHistory,
            this.colIncludeCustomerHistoryDays,
            this.colActionType,
            this.colActionSummaryText});
            // 
            // colActive
            // 
            this.colActive.Caption = "Active";
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 2;
            // 
            // colTriggerAppliesTo
            // 
            this.colTriggerAppliesTo.Caption = "Applies to";
            this.colTriggerAppliesTo.FieldName = "TriggerAppliesTo";
            this.colTriggerAppliesTo.Name = "colTriggerAppliesTo";
            this.colTriggerAppliesTo.Visible = true;
            this.colTriggerAppliesTo.VisibleIndex = 3;
            // 
            // colTriggerAmount
            // 
            this.colTriggerAmount.Caption = "Amount";
            this.colTriggerAmount.FieldName = "TriggerAmount";
            this.colTriggerAmount.Name = "colTriggerAmount";
            this.colTriggerAmount.Visible = true;
            this.colTriggerAmount.VisibleIndex = 4;
            // 
            // colTriggerAmountIsUSD
            // 
            this.colTriggerAmountIsUSD.Caption = "Amount in USD";
            this.colTriggerAmountIsUSD.FieldName = "TriggerAmountIsUSD";
            this.colTriggerAmountIsUSD.Name = "colTriggerAmountIsUSD";
            this.colTriggerAmountIsUSD.Visible = true;
            this.colTriggerAmountIsUSD.VisibleIndex = 5;
            // 
            // colIncludeCustomerHistory
            // 
            this.colIncludeCustomerHistory.Caption = "Include customer history";
            this.colIncludeCustomerHistory.FieldName = "IncludeCustomerHistory";
            this.colIncludeCustomerHistory.Name = "colIncludeCustomerHistory";
            this.colIncludeCustomerHistory.Visible = true;
            this.colIncludeCustomerHistory.VisibleIndex = 6;
            // 
            // colIncludeCustomerHistoryDays
            // 
            this.colIncludeCustomerHistoryDays.Caption = "History days";
            this.colIncludeCustomerHistoryDays.FieldName = "IncludeCustomerHistoryDays";
            this.colIncludeCustomerHistoryDays.Name = "colIncludeCustomerHistoryDays";
            this.colIncludeCustomerHistoryDays.Visible = true;
            this.colIncludeCustomerHistoryDays.VisibleIndex = 7;
            // 
            // colActionType
            // 
            this.colActionType.Caption = "Action";
            this.colActionType.FieldName = "ActionType";
            this.colActionType.Name = "colActionType";
            this.colActionType.Visible = true;
            this.colActionType.VisibleIndex = 8;
            // 
            // colActionSummaryText
            // 
            this.colActionSummaryText.Caption = "Summary text";
            this.colActionSummaryText.FieldName = "ActionSummaryText";
            this.colActionSummaryText.Name = "colActionSummaryText";
            this.colActionSummaryText.Visible = true;
            this.colActionSummaryText.VisibleIndex = 9;
            // 
            // ComplianceTriggersPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ComplianceTriggersPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colTriggerAppliesTo;
        private DevExpress.XtraGrid.Columns.GridColumn colTriggerAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTriggerAmountIsUSD;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeCustomerHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeCustomerHistoryDays;
        private DevExpress.XtraGrid.Columns.GridColumn colActionType;
        private DevExpress.XtraGrid.Columns.GridColumn colActionSummaryText;
    }
}
