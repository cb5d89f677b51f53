namespace Galtefen.JSMS.Application.TabControls.SubControls {
    partial class PaymentSummaryGridView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource paymentSummaryBindingSource;
        private Controls.JSMSVGridControl vGridControl1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcheck;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcash;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditAMEX;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditVISA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditMC;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditDISCOVER;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditDINERS;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditExternal;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowcreditUnknown;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdebit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowtotalCreditDebitExternal;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowunknown;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowgiftCertificate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erOtherTotal;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow6;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStoreCredit;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSummaryGridView));
            this.paymentSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vGridControl1 = new Galtefen.JSMS.Application.Controls.JSMSVGridControl();
            this.editorRow2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRow4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRow3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcheck = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcash = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowtotalCreditDebitExternal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRow6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditAMEX = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditVISA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditMC = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditDISCOVER = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditDINERS = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditUnknown = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdebit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowcreditExternal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erOtherTotal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowunknown = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowgiftCertificate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStoreCredit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentSummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            // 
            // paymentSummaryBindingSource
            // 
            this.paymentSummaryBindingSource.DataSource = typeof(Business.DataAccess.Reports.Sales.ReportPaymentSummary);
            // 
            // vGridControl1
            // 
            resources.ApplyResources(this.vGridControl1, "vGridControl1");
            this.vGridControl1.Appearance.DisabledRecordValue.Font = ((System.Drawing.Font)(resources.GetObject("vGridControl1.Appearance.DisabledRecordValue.Font")));
            this.vGridControl1.Appearance.DisabledRecordValue.Options.UseFont = true;
            this.vGridControl1.Appearance.DisabledRow.Font = ((System.Drawing.Font)(resources.GetObject("vGridControl1.Appearance.DisabledRow.Font")));
            this.vGridControl1.Appearance.DisabledRow.Options.UseFont = true;
            this.vGridControl1.Appearance.ReadOnlyRecordValue.Font = ((System.Drawing.Font)(resources.GetObject("vGridControl1.Appearance.ReadOnlyRecordValue.Font")));
            this.vGridControl1.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            this.vGridControl1.Appearance.ReadOnlyRow.Font = ((System.Drawing.Font)(resources.GetObject("vGridControl1.Appearance.ReadOnlyRow.Font")));
            this.vGridControl1.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
            this.vGridControl1.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.vGridControl1.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.vGridControl1.DataSource = this.paymentSummaryBindingSource;
            this.vGridControl1.margins = null;
            this.vGridControl1.Name = "vGridControl1";
            this.vGridControl1.OptionsBehavior.Editable = false;
            this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow2,
            this.editorRow4});
            this.vGridControl1.SetToAutoWidth = false;
            this.vGridControl1.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vGridControl1_CustomDrawRowValueCell);
            // 
            // editorRow2
            // 
            resources.ApplyResources(this.editorRow2, "editorRow2");
            this.editorRow2.Name = "editorRow2";
            this.editorRow2.Properties.Caption = resources.GetString("editorRow2.Properties.Caption");
            this.editorRow2.Properties.CustomizationCaption = resources.GetString("editorRow2.Properties.CustomizationCaption");
            this.editorRow2.Properties.FieldName = "type";
            this.editorRow2.Properties.ReadOnly = false;
            this.editorRow2.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("editorRow2.Properties.RowEdit")));
            this.editorRow2.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editorRow2.Properties.SortOrder")));
            this.editorRow2.Properties.ToolTip = resources.GetString("editorRow2.Properties.ToolTip");
            this.editorRow2.Properties.Value = resources.GetObject("editorRow2.Properties.Value");
            // 
            // editorRow4
            // 
            this.editorRow4.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow3,
            this.rowtotalCreditDebitExternal,
            this.erOtherTotal});
            resources.ApplyResources(this.editorRow4, "editorRow4");
            this.editorRow4.Name = "editorRow4";
            this.editorRow4.Properties.Caption = resources.GetString("editorRow4.Properties.Caption");
            this.editorRow4.Properties.CustomizationCaption = resources.GetString("editorRow4.Properties.CustomizationCaption");
            this.editorRow4.Properties.FieldName = "total";
            this.editorRow4.Properties.ReadOnly = true;
            this.editorRow4.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("editorRow4.Properties.RowEdit")));
            this.editorRow4.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editorRow4.Properties.SortOrder")));
            this.editorRow4.Properties.ToolTip = resources.GetString("editorRow4.Properties.ToolTip");
            this.editorRow4.Properties.Value = resources.GetObject("editorRow4.Properties.Value");
            // 
            // editorRow3
            // 
            this.editorRow3.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowcheck,
            this.rowcash});
            resources.ApplyResources(this.editorRow3, "editorRow3");
            this.editorRow3.Name = "editorRow3";
            this.editorRow3.Properties.Caption = resources.GetString("editorRow3.Properties.Caption");
            this.editorRow3.Properties.CustomizationCaption = resources.GetString("editorRow3.Properties.CustomizationCaption");
            this.editorRow3.Properties.FieldName = "totalCashCheck";
            this.editorRow3.Properties.ReadOnly = true;
            this.editorRow3.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("editorRow3.Properties.RowEdit")));
            this.editorRow3.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editorRow3.Properties.SortOrder")));
            this.editorRow3.Properties.ToolTip = resources.GetString("editorRow3.Properties.ToolTip");
            this.editorRow3.Properties.Value = resources.GetObject("editorRow3.Properties.Value");
            // 
            // rowcheck
            // 
            resources.ApplyResources(this.rowcheck, "rowcheck");
            this.rowcheck.Name = "rowcheck";
            this.rowcheck.Properties.Caption = resources.GetString("rowcheck.Properties.Caption");
            this.rowcheck.Properties.CustomizationCaption = resources.GetString("rowcheck.Properties.CustomizationCaption");
            this.rowcheck.Properties.FieldName = "check";
            this.rowcheck.Properties.ReadOnly = false;
            this.rowcheck.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcheck.Properties.RowEdit")));
            this.rowcheck.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcheck.Properties.SortOrder")));
            this.rowcheck.Properties.ToolTip = resources.GetString("rowcheck.Properties.ToolTip");
            this.rowcheck.Properties.Value = resources.GetObject("rowcheck.Properties.Value");
            // 
            // rowcash
            // 
            resources.ApplyResources(this.rowcash, "rowcash");
            this.rowcash.Name = "rowcash";
            this.rowcash.Properties.Caption = resources.GetString("rowcash.Properties.Caption");
            this.rowcash.Properties.CustomizationCaption = resources.GetString("rowcash.Properties.CustomizationCaption");
            this.rowcash.Properties.FieldName = "cash";
            this.rowcash.Properties.ReadOnly = false;
            this.rowcash.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcash.Properties.RowEdit")));
            this.rowcash.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcash.Properties.SortOrder")));
            this.rowcash.Properties.ToolTip = resources.GetString("rowcash.Properties.ToolTip");
            this.rowcash.Properties.Value = resources.GetObject("rowcash.Properties.Value");
            // 
            // rowtotalCreditDebitExternal
            // 
            this.rowtotalCreditDebitExternal.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow6,
            this.rowcreditExternal});
            resources.ApplyResources(this.rowtotalCreditDebitExternal, "rowtotalCreditDebitExternal");
            this.rowtotalCreditDebitExternal.Name = "rowtotalCreditDebitExternal";
            this.rowtotalCreditDebitExternal.Properties.Caption = resources.GetString("rowtotalCreditDebitExternal.Properties.Caption");
            this.rowtotalCreditDebitExternal.Properties.CustomizationCaption = resources.GetString("rowtotalCreditDebitExternal.Properties.CustomizationCaption");
            this.rowtotalCreditDebitExternal.Properties.FieldName = "totalCreditDebitExternal";
            this.rowtotalCreditDebitExternal.Properties.ReadOnly = true;
            this.rowtotalCreditDebitExternal.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowtotalCreditDebitExternal.Properties.RowEdit")));
            this.rowtotalCreditDebitExternal.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowtotalCreditDebitExternal.Properties.SortOrder")));
            this.rowtotalCreditDebitExternal.Properties.ToolTip = resources.GetString("rowtotalCreditDebitExternal.Properties.ToolTip");
            this.rowtotalCreditDebitExternal.Properties.Value = resources.GetObject("rowtotalCreditDebitExternal.Properties.Value");
            // 
            // editorRow6
            // 
            this.editorRow6.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow1,
            this.rowdebit});
            resources.ApplyResources(this.editorRow6, "editorRow6");
            this.editorRow6.Name = "editorRow6";
            this.editorRow6.Properties.Caption = resources.GetString("editorRow6.Properties.Caption");
            this.editorRow6.Properties.CustomizationCaption = resources.GetString("editorRow6.Properties.CustomizationCaption");
            this.editorRow6.Properties.FieldName = "totalCreditInternal";
            this.editorRow6.Properties.ReadOnly = true;
            this.editorRow6.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("editorRow6.Properties.RowEdit")));
            this.editorRow6.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editorRow6.Properties.SortOrder")));
            this.editorRow6.Properties.ToolTip = resources.GetString("editorRow6.Properties.ToolTip");
            this.editorRow6.Properties.Value = resources.GetObject("editorRow6.Properties.Value");
            // 
            // editorRow1
            // 
            this.editorRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowcreditAMEX,
            this.rowcreditVISA,
            this.rowcreditMC,
            this.rowcreditDISCOVER,
            this.rowcreditDINERS,
            this.rowcreditUnknown});
            resources.ApplyResources(this.editorRow1, "editorRow1");
            this.editorRow1.Name = "editorRow1";
            this.editorRow1.Properties.Caption = resources.GetString("editorRow1.Properties.Caption");
            this.editorRow1.Properties.CustomizationCaption = resources.GetString("editorRow1.Properties.CustomizationCaption");
            this.editorRow1.Properties.FieldName = "totalCredit";
            this.editorRow1.Properties.ReadOnly = true;
            this.editorRow1.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("editorRow1.Properties.RowEdit")));
            this.editorRow1.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editorRow1.Properties.SortOrder")));
            this.editorRow1.Properties.ToolTip = resources.GetString("editorRow1.Properties.ToolTip");
            this.editorRow1.Properties.Value = resources.GetObject("editorRow1.Properties.Value");
            // 
            // rowcreditAMEX
            // 
            resources.ApplyResources(this.rowcreditAMEX, "rowcreditAMEX");
            this.rowcreditAMEX.Name = "rowcreditAMEX";
            this.rowcreditAMEX.Properties.Caption = resources.GetString("rowcreditAMEX.Properties.Caption");
            this.rowcreditAMEX.Properties.CustomizationCaption = resources.GetString("rowcreditAMEX.Properties.CustomizationCaption");
            this.rowcreditAMEX.Properties.FieldName = "creditAMEX";
            this.rowcreditAMEX.Properties.ReadOnly = false;
            this.rowcreditAMEX.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditAMEX.Properties.RowEdit")));
            this.rowcreditAMEX.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditAMEX.Properties.SortOrder")));
            this.rowcreditAMEX.Properties.ToolTip = resources.GetString("rowcreditAMEX.Properties.ToolTip");
            this.rowcreditAMEX.Properties.Value = resources.GetObject("rowcreditAMEX.Properties.Value");
            // 
            // rowcreditVISA
            // 
            resources.ApplyResources(this.rowcreditVISA, "rowcreditVISA");
            this.rowcreditVISA.Name = "rowcreditVISA";
            this.rowcreditVISA.Properties.Caption = resources.GetString("rowcreditVISA.Properties.Caption");
            this.rowcreditVISA.Properties.CustomizationCaption = resources.GetString("rowcreditVISA.Properties.CustomizationCaption");
            this.rowcreditVISA.Properties.FieldName = "creditVISA";
            this.rowcreditVISA.Properties.ReadOnly = false;
            this.rowcreditVISA.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditVISA.Properties.RowEdit")));
            this.rowcreditVISA.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditVISA.Properties.SortOrder")));
            this.rowcreditVISA.Properties.ToolTip = resources.GetString("rowcreditVISA.Properties.ToolTip");
            this.rowcreditVISA.Properties.Value = resources.GetObject("rowcreditVISA.Properties.Value");
            // 
            // rowcreditMC
            // 
            resources.ApplyResources(this.rowcreditMC, "rowcreditMC");
            this.rowcreditMC.Name = "rowcreditMC";
            this.rowcreditMC.Properties.Caption = resources.GetString("rowcreditMC.Properties.Caption");
            this.rowcreditMC.Properties.CustomizationCaption = resources.GetString("rowcreditMC.Properties.CustomizationCaption");
            this.rowcreditMC.Properties.FieldName = "creditMC";
            this.rowcreditMC.Properties.ReadOnly = false;
            this.rowcreditMC.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditMC.Properties.RowEdit")));
            this.rowcreditMC.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditMC.Properties.SortOrder")));
            this.rowcreditMC.Properties.ToolTip = resources.GetString("rowcreditMC.Properties.ToolTip");
            this.rowcreditMC.Properties.Value = resources.GetObject("rowcreditMC.Properties.Value");
            // 
            // rowcreditDISCOVER
            // 
            resources.ApplyResources(this.rowcreditDISCOVER, "rowcreditDISCOVER");
            this.rowcreditDISCOVER.Name = "rowcreditDISCOVER";
            this.rowcreditDISCOVER.Properties.Caption = resources.GetString("rowcreditDISCOVER.Properties.Caption");
            this.rowcreditDISCOVER.Properties.CustomizationCaption = resources.GetString("rowcreditDISCOVER.Properties.CustomizationCaption");
            this.rowcreditDISCOVER.Properties.FieldName = "creditDISCOVER";
            this.rowcreditDISCOVER.Properties.ReadOnly = false;
            this.rowcreditDISCOVER.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditDISCOVER.Properties.RowEdit")));
            this.rowcreditDISCOVER.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditDISCOVER.Properties.SortOrder")));
            this.rowcreditDISCOVER.Properties.ToolTip = resources.GetString("rowcreditDISCOVER.Properties.ToolTip");
            this.rowcreditDISCOVER.Properties.Value = resources.GetObject("rowcreditDISCOVER.Properties.Value");
            // 
            // rowcreditDINERS
            // 
            resources.ApplyResources(this.rowcreditDINERS, "rowcreditDINERS");
            this.rowcreditDINERS.Name = "rowcreditDINERS";
            this.rowcreditDINERS.Properties.Caption = resources.GetString("rowcreditDINERS.Properties.Caption");
            this.rowcreditDINERS.Properties.CustomizationCaption = resources.GetString("rowcreditDINERS.Properties.CustomizationCaption");
            this.rowcreditDINERS.Properties.FieldName = "creditDINERS";
            this.rowcreditDINERS.Properties.ReadOnly = false;
            this.rowcreditDINERS.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditDINERS.Properties.RowEdit")));
            this.rowcreditDINERS.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditDINERS.Properties.SortOrder")));
            this.rowcreditDINERS.Properties.ToolTip = resources.GetString("rowcreditDINERS.Properties.ToolTip");
            this.rowcreditDINERS.Properties.Value = resources.GetObject("rowcreditDINERS.Properties.Value");
            // 
            // rowcreditUnknown
            // 
            resources.ApplyResources(this.rowcreditUnknown, "rowcreditUnknown");
            this.rowcreditUnknown.Name = "rowcreditUnknown";
            this.rowcreditUnknown.Properties.Caption = resources.GetString("rowcreditUnknown.Properties.Caption");
            this.rowcreditUnknown.Properties.CustomizationCaption = resources.GetString("rowcreditUnknown.Properties.CustomizationCaption");
            this.rowcreditUnknown.Properties.FieldName = "creditUnknown";
            this.rowcreditUnknown.Properties.ReadOnly = false;
            this.rowcreditUnknown.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditUnknown.Properties.RowEdit")));
            this.rowcreditUnknown.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditUnknown.Properties.SortOrder")));
            this.rowcreditUnknown.Properties.ToolTip = resources.GetString("rowcreditUnknown.Properties.ToolTip");
            this.rowcreditUnknown.Properties.Value = resources.GetObject("rowcreditUnknown.Properties.Value");
            // 
            // rowdebit
            // 
            resources.ApplyResources(this.rowdebit, "rowdebit");
            this.rowdebit.Name = "rowdebit";
            this.rowdebit.Properties.Caption = resources.GetString("rowdebit.Properties.Caption");
            this.rowdebit.Properties.CustomizationCaption = resources.GetString("rowdebit.Properties.CustomizationCaption");
            this.rowdebit.Properties.FieldName = "debit";
            this.rowdebit.Properties.ReadOnly = false;
            this.rowdebit.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowdebit.Properties.RowEdit")));
            this.rowdebit.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowdebit.Properties.SortOrder")));
            this.rowdebit.Properties.ToolTip = resources.GetString("rowdebit.Properties.ToolTip");
            this.rowdebit.Properties.Value = resources.GetObject("rowdebit.Properties.Value");
            // 
            // rowcreditExternal
            // 
            resources.ApplyResources(this.rowcreditExternal, "rowcreditExternal");
            this.rowcreditExternal.Name = "rowcreditExternal";
            this.rowcreditExternal.Properties.Caption = resources.GetString("rowcreditExternal.Properties.Caption");
            this.rowcreditExternal.Properties.CustomizationCaption = resources.GetString("rowcreditExternal.Properties.CustomizationCaption");
            this.rowcreditExternal.Properties.FieldName = "creditExternal";
            this.rowcreditExternal.Properties.ReadOnly = false;
            this.rowcreditExternal.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowcreditExternal.Properties.RowEdit")));
            this.rowcreditExternal.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowcreditExternal.Properties.SortOrder")));
            this.rowcreditExternal.Properties.ToolTip = resources.GetString("rowcreditExternal.Properties.ToolTip");
            this.rowcreditExternal.Properties.Value = resources.GetObject("rowcreditExternal.Properties.Value");
            // 
            // erOtherTotal
            // 
            this.erOtherTotal.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowunknown,
            this.rowgiftCertificate,
            this.rowStoreCredit});
            resources.ApplyResources(this.erOtherTotal, "erOtherTotal");
            this.erOtherTotal.Name = "erOtherTotal";
            this.erOtherTotal.Properties.Caption = resources.GetString("erOtherTotal.Properties.Caption");
            this.erOtherTotal.Properties.CustomizationCaption = resources.GetString("erOtherTotal.Properties.CustomizationCaption");
            this.erOtherTotal.Properties.FieldName = "totalOther";
            this.erOtherTotal.Properties.ReadOnly = true;
            this.erOtherTotal.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("erOtherTotal.Properties.RowEdit")));
            this.erOtherTotal.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("erOtherTotal.Properties.SortOrder")));
            this.erOtherTotal.Properties.ToolTip = resources.GetString("erOtherTotal.Properties.ToolTip");
            this.erOtherTotal.Properties.Value = resources.GetObject("erOtherTotal.Properties.Value");
            // 
            // rowunknown
            // 
            resources.ApplyResources(this.rowunknown, "rowunknown");
            this.rowunknown.Name = "rowunknown";
            this.rowunknown.Properties.Caption = resources.GetString("rowunknown.Properties.Caption");
            this.rowunknown.Properties.CustomizationCaption = resources.GetString("rowunknown.Properties.CustomizationCaption");
            this.rowunknown.Properties.FieldName = "unknown";
            this.rowunknown.Properties.ReadOnly = false;
            this.rowunknown.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowunknown.Properties.RowEdit")));
            this.rowunknown.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowunknown.Properties.SortOrder")));
            this.rowunknown.Properties.ToolTip = resources.GetString("rowunknown.Properties.ToolTip");
            this.rowunknown.Properties.Value = resources.GetObject("rowunknown.Properties.Value");
            // 
            // rowgiftCertificate
            // 
            resources.ApplyResources(this.rowgiftCertificate, "rowgiftCertificate");
            this.rowgiftCertificate.Name = "rowgiftCertificate";
            this.rowgiftCertificate.Properties.Caption = resources.GetString("rowgiftCertificate.Properties.Caption");
            this.rowgiftCertificate.Properties.CustomizationCaption = resources.GetString("rowgiftCertificate.Properties.CustomizationCaption");
            this.rowgiftCertificate.Properties.FieldName = "giftCertificate";
            this.rowgiftCertificate.Properties.ReadOnly = false;
            this.rowgiftCertificate.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowgiftCertificate.Properties.RowEdit")));
            this.rowgiftCertificate.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowgiftCertificate.Properties.SortOrder")));
            this.rowgiftCertificate.Properties.ToolTip = resources.GetString("rowgiftCertificate.Properties.ToolTip");
            this.rowgiftCertificate.Properties.Value = resources.GetObject("rowgiftCertificate.Properties.Value");
            // 
            // rowStoreCredit
            // 
            resources.ApplyResources(this.rowStoreCredit, "rowStoreCredit");
            this.rowStoreCredit.Name = "rowStoreCredit";
            this.rowStoreCredit.Properties.Caption = resources.GetString("rowStoreCredit.Properties.Caption");
            this.rowStoreCredit.Properties.CustomizationCaption = resources.GetString("rowStoreCredit.Properties.CustomizationCaption");
            this.rowStoreCredit.Properties.FieldName = "storeCredit";
            this.rowStoreCredit.Properties.ReadOnly = false;
            this.rowStoreCredit.Properties.RowEdit = ((DevExpress.XtraEditors.Repository.RepositoryItem)(resources.GetObject("rowStoreCredit.Properties.RowEdit")));
            this.rowStoreCredit.Properties.SortOrder = ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rowStoreCredit.Properties.SortOrder")));
            this.rowStoreCredit.Properties.ToolTip = resources.GetString("rowStoreCredit.Properties.ToolTip");
            this.rowStoreCredit.Properties.Value = resources.GetObject("rowStoreCredit.Properties.Value");
            // 
            // PaymentSummaryGridView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vGridControl1);
            this.Name = "PaymentSummaryGridView";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.vGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentSummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
