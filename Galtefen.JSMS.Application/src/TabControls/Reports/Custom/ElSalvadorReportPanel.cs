/*
 * Shows a date-filtered sales grid over RptElSalvadorSales rows, with Excel export and print
 * preview. The main constructor opens _session and styles the grid. Each refresh call swaps in a
 * fresh instant feedback source, whose fixed filter uses the base panel's selected dates and whose
 * queries resolve to _session, then re-applies the custom-field column settings. The panel owns
 * _session and releases it in Dispose. The export and print buttons act on gridView1 and
 * gridControl1 as they are bound at click time.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    /// <summary>
    /// Sales report panel for the selected date range. Rows come from RptElSalvadorSales through an
    /// instant feedback source bound to this panel's own XPO session.
    /// </summary>
    public class ElSalvadorReportPanel : DateRangeFilteredReportPanel
    {
        /// <summary>
        /// Opens _session in the main constructor and is handed to SettingsManager in CustomFields.
        /// </summary>
        private IAppSession _appSession;
        private ILocalizationHelper _localizationHelper;
        /// <summary>
        /// Opened in the main constructor and disposed in Dispose. The designer handler and the
        /// refresh lambda both return it, and refresh also builds its filter expression with it.
        /// </summary>
        private Session _session;
        private System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.SimpleButton btnExcel;
        public DevExpress.XtraEditors.SimpleButton sbPrintReport;
        public DevExpress.XtraEditors.LabelControl lblReportName;
        public DevExpress.XtraEditors.PanelControl pnlHeader;
        private JSMSGridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// The designer binds this as the grid's first data source, so the first refresh call
        /// unbinds and disposes it like any later source.
        /// </summary>
        private DevExpress.Xpo.XPInstantFeedbackSource xpInstantFeedbackSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFulfilledDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientId;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNum1;
        private DevExpress.XtraGrid.Columns.GridColumn colEMail;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colSoldBy;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colListPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        /// <summary>
        /// Bound to SecondaryClientId and, unlike the other columns, gets no resource caption.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerDocumentType;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        /// <summary>
        /// The three custom-field columns get their designer captions first, and CustomFields then
        /// overwrites those captions from settings.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCustomField1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomField2;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomField3;
        private DevExpress.XtraGrid.Columns.GridColumn colSecondaryDocumentTypeCode;

        /// <summary>
        /// Opens a dedicated session that both feedback sources resolve to. It must exist before
        /// refresh runs, because the parameterless constructor leaves it null.
        /// </summary>
        public ElSalvadorReportPanel(IAppSession appSession, ILocalizationHelper localizationHelper)
        {
            _localizationHelper = localizationHelper;
            _appSession = appSession;
            // Opened before InitializeComponent binds the designer source, so its ResolveSession
            // handler has a session to return.
            _session = _appSession.BeginNewSession();
            InitializeComponent();
            // Runs after InitializeComponent, because styling and currency formatting need the
            // grid and view it creates.
            GridStyler.styleGridForReportView(gridControl1);
            _localizationHelper.FormatGridViewCurrency(gridView1);
        }
        /// <summary>
        /// Besides _session, this also leaves _appSession and _localizationHelper null and skips
        /// grid styling and currency formatting.
        /// </summary>
        public ElSalvadorReportPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the data source on every refresh so the fixed filter picks up the current date
        /// selection.
        /// </summary>
        public override void refresh()
        {
            // Base refresh runs before the filter below reads selectedStartDate and
            // selectedEndDate.
            base.refresh();
            // Unbinds the old source first, so the grid never shows rows from the previous range
            // while the new one is attached.
            IDisposable previousSource = gridControl1.DataSource as IDisposable;
            gridControl1.DataSource = null;
            if (previousSource != null)
            {
                previousSource.Dispose();
            }
            // Typed like the designer source, so the column field names set in InitializeComponent
            // still match.
            DevExpress.Xpo.XPInstantFeedbackSource source = new DevExpress.Xpo.XPInstantFeedbackSource(typeof(RptElSalvadorSales));
            // Both ends compare whole dates, so the end day is included. For example, 1 to 3 March
            // keeps sales fulfilled at 23:59 on the 3rd.
            source.FixedFilterCriteria = DevExpress.Xpo.XPQuery<RptElSalvadorSales>.TransformExpression(_session, f => f.FulfilledDate.Date >= selectedStartDate && f.FulfilledDate.Date <= selectedEndDate.Date);
            // Every query runs in _session, so the rows stay in the same session that built the
            // criteria.
            source.ResolveSession += (sender, args) =>
            {
                args.Session = _session;
            };
            gridControl1.DataSource = source;
            // Runs after binding, because it looks up the CustomField columns by field name.
            CustomFields();
        }

        /// <summary>
        /// Applies store settings to the three invoice custom-field columns. Visibility only
        /// decides whether a column is offered in the customization form.
        /// </summary>
        protected virtual void CustomFields()
        {
            // Column names are read through a SettingsManager over a new unit of work on the data
            // layer. Visibility flags come from the cached system settings, which default to
            // hidden.
            DevExpress.Xpo.UnitOfWork settingsUow = new DevExpress.Xpo.UnitOfWork(was.dataLayer);
            // The manager reads names through settingsUow, so every name lookup must happen before
            // settingsUow is disposed at the end of this method.
            SettingsManager settingsManager = new SettingsManager(_appSession, new UowSystemSettingProvider(settingsUow));
            // Each column is looked up by its FieldName string, so renaming a FieldName in
            // InitializeComponent also requires changing these lookups.
            gridView1.Columns["CustomField1"].OptionsColumn.ShowInCustomizationForm = was.settings.system.getSettingAsBool("system.invoice.customField1Visible", false);
            gridView1.Columns["CustomField2"].OptionsColumn.ShowInCustomizationForm = was.settings.system.getSettingAsBool("system.invoice.customField2Visible", false);
            gridView1.Columns["CustomField3"].OptionsColumn.ShowInCustomizationForm = was.settings.system.getSettingAsBool("system.invoice.customField3Visible", false);
            // An unset or empty name setting falls back through ColumnustomName, so these captions
            // are never empty.
            gridView1.Columns["CustomField1"].Caption = ColumnustomName(settingsManager["system.invoice.customField1Name"],1);
            gridView1.Columns["CustomField2"].Caption = ColumnustomName(settingsManager["system.invoice.customField2Name"], 2); ;
            gridView1.Columns["CustomField3"].Caption = ColumnustomName(settingsManager["system.invoice.customField3Name"], 3); ;
            settingsUow.Dispose();
        }
        
        /// <summary>
        /// Falls back to a generic caption when no name is configured. For example, null or "" with
        /// id 2 gives "CustomField2".
        /// </summary>
        protected string ColumnustomName(string name, int id)
        {
            // A whitespace-only name counts as configured and is returned as it stands.
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }
            return ("CustomField"+ id);
        }


        /// <summary>
        /// Serves the designer-bound source until the first refresh replaces it.
        /// </summary>
        private void xpInstantFeedbackSource1_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            e.Session = _session;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports gridView1 as currently bound, so the file reflects the date range of the
            // last refresh.
            GridHelper.ExportToExcel(gridView1);
        }

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            // The printout carries the report title plus the configured store name.
            gridControl1.ShowJSMSPrintPreview(Properties.Resources.SVReportTitle,
                _was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The null check covers the parameterless constructor. The session goes last, after
            // components and the base controls that may still hold sources using it.
            if (disposing && _session != null)
            {
                _session.Dispose();
            }
        }

        /// <summary>
        /// Builds the header with the export and print buttons and binds the grid to
        /// xpInstantFeedbackSource1 with 23 columns, sorted by FulfilledDate ascending. It applies
        /// localized resources and sets the child order of the header, the grid and the base filter
        /// group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElSalvadorReportPanel));
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new JSMSGridControl();
            this.xpInstantFeedbackSource1 = new DevExpress.Xpo.XPInstantFeedbackSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFulfilledDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoldBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomField1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomField2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomField3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecondaryDocumentTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // rptDateSelection1
            // 
            resources.ApplyResources(this.rptDateSelection1, "rptDateSelection1");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = Properties.Resources.Excel_16;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = Properties.Resources.printer;
            this.sbPrintReport.Name = "sbPrintReport";
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReportName.Name = "lblReportName";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.btnExcel);
            this.pnlHeader.Controls.Add(this.sbPrintReport);
            this.pnlHeader.Controls.Add(this.lblReportName);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpInstantFeedbackSource1;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.margins = null;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.SetToAutoWidth = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // xpInstantFeedbackSource1
            // 
            this.xpInstantFeedbackSource1.ObjectType = typeof(RptElSalvadorSales);
            this.xpInstantFeedbackSource1.ResolveSession += new System.EventHandler<DevExpress.Xpo.ResolveSessionEventArgs>(this.xpInstantFeedbackSource1_ResolveSession);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceNumber,
            this.colFulfilledDate,
            this.colFullName,
            this.colClientId,
            this.colCustomerDocumentType,
            this.gridColumn1,
            this.colPhoneNum1,
            this.colEMail,
            this.colStyleNumber,
            this.colQty,
            this.colTotal,
            this.colSoldBy,
            this.colPaymentType,
            this.colUnitCost,
            this.colTotalCost,
            this.colListPrice,
            this.colDiscountAmount,
            this.colPrice,
            this.colTitle,
            this.colCustomField1,
            this.colCustomField2,
            this.colCustomField3,
            this.colSecondaryDocumentTypeCode});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFulfilledDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colInvoiceNumber
            // 
            resources.ApplyResources(this.colInvoiceNumber, "colInvoiceNumber");
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colFulfilledDate
            // 
            resources.ApplyResources(this.colFulfilledDate, "colFulfilledDate");
            this.colFulfilledDate.DisplayFormat.FormatString = "d";
            this.colFulfilledDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFulfilledDate.FieldName = "FulfilledDate";
            this.colFulfilledDate.Name = "colFulfilledDate";
            // 
            // colFullName
            // 
            resources.ApplyResources(this.colFullName, "colFullName");
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            // 
            // colClientId
            // 
            resources.ApplyResources(this.colClientId, "colClientId");
            this.colClientId.FieldName = "ClientId";
            this.colClientId.Name = "colClientId";
            // 
            // colCustomerDocumentType
            // 
            resources.ApplyResources(this.colCustomerDocumentType, "colCustomerDocumentType");
            this.colCustomerDocumentType.FieldName = "PrimaryDocumentTypeCode";
            this.colCustomerDocumentType.Name = "colCustomerDocumentType";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "SecondaryClientId";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // colPhoneNum1
            // 
            resources.ApplyResources(this.colPhoneNum1, "colPhoneNum1");
            this.colPhoneNum1.FieldName = "PhoneNum1";
            this.colPhoneNum1.Name = "colPhoneNum1";
            // 
            // colEMail
            // 
            resources.ApplyResources(this.colEMail, "colEMail");
            this.colEMail.FieldName = "EMail";
            this.colEMail.Name = "colEMail";
            // 
            // colStyleNumber
            // 
            resources.ApplyResources(this.colStyleNumber, "colStyleNumber");
            this.colStyleNumber.FieldName = "StyleNumber";
            this.colStyleNumber.Name = "colStyleNumber";
            // 
            // colQty
            // 
            resources.ApplyResources(this.colQty, "colQty");
            this.colQty.DisplayFormat.FormatString = "n0";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            // 
            // colTotal
            // 
            resources.ApplyResources(this.colTotal, "colTotal");
            this.colTotal.DisplayFormat.FormatString = "c2";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            // 
            // colSoldBy
            // 
            resources.ApplyResources(this.colSoldBy, "colSoldBy");
            this.colSoldBy.FieldName = "SoldBy";
            this.colSoldBy.Name = "colSoldBy";
            // 
            // colPaymentType
            // 
            resources.ApplyResources(this.colPaymentType, "colPaymentType");
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            // 
            // colUnitCost
            // 
            resources.ApplyResources(this.colUnitCost, "colUnitCost");
            this.colUnitCost.DisplayFormat.FormatString = "c2";
            this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost.FieldName = "UnitCost";
            this.colUnitCost.Name = "colUnitCost";
            // 
            // colTotalCost
            // 
            resources.ApplyResources(this.colTotalCost, "colTotalCost");
            this.colTotalCost.DisplayFormat.FormatString = "c2";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            // 
            // colListPrice
            // 
            resources.ApplyResources(this.colListPrice, "colListPrice");
            this.colListPrice.DisplayFormat.FormatString = "c2";
            this.colListPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colListPrice.FieldName = "ListPrice";
            this.colListPrice.Name = "colListPrice";
            // 
            // colDiscountAmount
            // 
            resources.ApplyResources(this.colDiscountAmount, "colDiscountAmount");
            this.colDiscountAmount.DisplayFormat.FormatString = "c2";
            this.colDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Name = "colDiscountAmount";
            // 
            // colPrice
            // 
            resources.ApplyResources(this.colPrice, "colPrice");
            this.colPrice.DisplayFormat.FormatString = "c2";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            // 
            // colTitle
            // 
            resources.ApplyResources(this.colTitle, "colTitle");
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colCustomField1
            // 
            resources.ApplyResources(this.colCustomField1, "colCustomField1");
            this.colCustomField1.FieldName = "CustomField1";
            this.colCustomField1.Name = "colCustomField1";
            // 
            // colCustomField2
            // 
            resources.ApplyResources(this.colCustomField2, "colCustomField2");
            this.colCustomField2.FieldName = "CustomField2";
            this.colCustomField2.Name = "colCustomField2";
            // 
            // colCustomField3
            // 
            resources.ApplyResources(this.colCustomField3, "colCustomField3");
            this.colCustomField3.FieldName = "CustomField3";
            this.colCustomField3.Name = "colCustomField3";
            // 
            // colSecondaryDocumentTypeCode
            // 
            resources.ApplyResources(this.colSecondaryDocumentTypeCode, "colSecondaryDocumentTypeCode");
            this.colSecondaryDocumentTypeCode.FieldName = "SecondaryDocumentTypeCode";
            this.colSecondaryDocumentTypeCode.Name = "colSecondaryDocumentTypeCode";
            // 
            // ElSalvadorReportPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ElSalvadorReportPanel";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
