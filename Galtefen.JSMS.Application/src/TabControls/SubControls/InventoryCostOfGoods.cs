/*
 * Shows inventory totals for one date range on a summary screen and lets the user print or export
 * them. The base class runs a refresh in steps: dataRefreshProcess asks
 * InventoryReportDataProvider for seven totals over _fromDate and _toDate and stores them in
 * member fields, then dataRefreshComplete copies those fields into read-only editors. The member
 * fields carry data between the two steps, so the process step must finish before the complete
 * step reads them. The print and Excel buttons both build an InventorySummaryReport from the
 * editor values plus the label texts, so they reflect the last completed refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;
using Galtefen.JSMS.Business.Reports;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Summary screen whose totals are loaded by the async date-range base class and then shown,
    /// printed or exported.
    /// </summary>
    public class InventoryCostOfGoods : BaseAsyncDateRangeFilteredReportControl
    {
        #region Member Variables

        /// <summary>
        /// Counts are int and money values decimal; the editors use an "n0" mask for counts and a
        /// "c" currency mask for money.
        /// </summary>
        int onOrderItems;
        int totalNumberOfItems;
        decimal totalCostOfGoods;
        decimal totalRetailValue;
        decimal totalMerchandiseDamaged;
        decimal totalMissingPartsValue;
        decimal totalNetValue;

        #endregion

        #region Constructor
        public InventoryCostOfGoods()
        {
            InitializeComponent();
        }

        #endregion Constructor 

        #region Abstract Methods

        protected override void onAppSessionSet()
        { 
            base.onAppSessionSet();
            // Stamps the time the session was set, not the time of each refresh, so the label
            // stays fixed across later data refreshes.
            lbDate.Text = string.Format("{0:M/d/yyyy h:mm:ss tt}", DateTime.Now);
        }

        /// <summary>
        /// Adds no work of its own and only defers to the base start step.
        /// </summary>
        protected override void dataRefreshStart() { base.dataRefreshStart(); }

        /// <summary>
        /// Runs after dataRefreshProcess, so the fields already hold the new totals; editors are
        /// written here, not in the process step, because that step fills fields only and touches
        /// no controls.
        /// </summary>
        protected override void dataRefreshComplete() 
        {
            // Each field goes to its own editor. onOrderItems and totalNumberOfItems are stored
            // here as boxed ints, and GetReport later converts them with Convert.ToDecimal like
            // the money values.
            txtCostOfGoods.EditValue = totalCostOfGoods;
            txtTotalNumberOfItems.EditValue = totalNumberOfItems;
            txtTotalRetail.EditValue = totalRetailValue;
            txtOnOrderItems.EditValue = onOrderItems;
            txtMerchandiseDamaged.EditValue = totalMerchandiseDamaged;
            txtMissingPartsValue.EditValue = totalMissingPartsValue;
            txtNetValue.EditValue = totalNetValue;
            // The base completion runs only after every editor holds its new value.
            base.dataRefreshComplete();
        }
        /// <summary>
        /// Fills only the member fields, never controls. Every total uses the same _fromDate and
        /// _toDate so the figures describe one range.
        /// </summary>
        protected override void dataRefreshProcess()
        {
            // One provider instance, obtained from was, serves all seven queries below.
            InventoryReportDataProvider prov = InventoryReportDataProvider.getInstance(was);
            // This result is assigned with no cast, unlike the six queries that follow.
            totalCostOfGoods = prov.getCostOfGoods(_fromDate, _toDate);
            // The provider results are cast; an int cast truncates any fraction and throws or
            // wraps on values beyond int range depending on the source type.
            totalNumberOfItems = (int)prov.getTotalNumberOfItems(_fromDate, _toDate);
            totalRetailValue = (decimal)prov.getTotalRetailValue(_fromDate, _toDate);
            onOrderItems = (int)prov.getTotalNumberOfItemsOnOrder(_fromDate, _toDate);
            totalMerchandiseDamaged = (decimal)prov.getMerchandiseDamaged(_fromDate, _toDate);
            totalMissingPartsValue = (decimal)prov.getMerchandiseDiscrepancies(_fromDate, _toDate);
            totalNetValue = (decimal)prov.getNetValue(_fromDate, _toDate);
            // The base process step is called last, after all seven fields are set.
            base.dataRefreshProcess();
        }

        #endregion Abstract Methods 
        
        #region Button and menu event methods

        /// <summary>
        /// Printing and Excel export both go through GetReport, so both output the same figures.
        /// </summary>
        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            GetReport().showIt();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            GetReport().ExportToExcel();
        }
        /// <summary>
        /// Builds a new report on every call and does not reuse one. The arguments are positional:
        /// retail comes first, then cost, on-order count, item count, damaged, missing parts and
        /// net. This order differs from the order the editors are filled in, so swapping two
        /// arguments would silently move a figure to the wrong place in the report.
        /// </summary>
        protected InventorySummaryReport GetReport()
        {
            // Label texts go to the report in this order, title first, as its filter criteria;
            // reordering them changes what the report shows in each position.
            var filterCriteria = new[] { lbTitle.Text, lbText1.Text, lbText2.Text, lbText3.Text, lbText4.Text, lbText5.Text, lbText6.Text, lbText7.Text };
            // Totals are read back from the editors, not the fields, so the printed or exported
            // report matches what is on screen; before the first refresh completes these editors
            // hold no value and Convert.ToDecimal turns a null into 0.
            return new InventorySummaryReport(
                 was,
                 Convert.ToDecimal(txtTotalRetail.EditValue),
                 Convert.ToDecimal(txtCostOfGoods.EditValue),
                 Convert.ToDecimal(txtOnOrderItems.EditValue),
                 Convert.ToDecimal(txtTotalNumberOfItems.EditValue),
                 Convert.ToDecimal(txtMerchandiseDamaged.EditValue),
                 Convert.ToDecimal(txtMissingPartsValue.EditValue),
                 Convert.ToDecimal(txtNetValue.EditValue),
                 filterCriteria);
        }
        #endregion

        #region Controls and initialization methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This class never assigns components, so it stays null and the check skips its
            // Dispose. Base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the editors and labels and applies layout, text and fonts from resources. It
        /// sets each editor's numeric mask, makes it read-only and wires the two button click
        /// handlers. pnlHeader, lblReportName, sbPrintReport and btnExcel are configured here but
        /// not created here. Every BeginInit and SuspendLayout near the top is matched by an
        /// EndInit or ResumeLayout at the end. Adding an editor without that pairing leaves its
        /// initialization unfinished.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryCostOfGoods));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtNetValue = new DevExpress.XtraEditors.TextEdit();
            this.txtMissingPartsValue = new DevExpress.XtraEditors.TextEdit();
            this.lbText6 = new DevExpress.XtraEditors.LabelControl();
            this.txtMerchandiseDamaged = new DevExpress.XtraEditors.TextEdit();
            this.lbText7 = new DevExpress.XtraEditors.LabelControl();
            this.lbText4 = new DevExpress.XtraEditors.LabelControl();
            this.lbDate = new DevExpress.XtraEditors.LabelControl();
            this.txtOnOrderItems = new DevExpress.XtraEditors.TextEdit();
            this.lbText5 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalNumberOfItems = new DevExpress.XtraEditors.TextEdit();
            this.txtCostOfGoods = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalRetail = new DevExpress.XtraEditors.TextEdit();
            this.lbText3 = new DevExpress.XtraEditors.LabelControl();
            this.lbText2 = new DevExpress.XtraEditors.LabelControl();
            this.lbText1 = new DevExpress.XtraEditors.LabelControl();
            this.lbTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMissingPartsValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchandiseDamaged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnOrderItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberOfItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRetail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblReportName.Appearance.Font")));
            this.lblReportName.Appearance.Options.UseFont = true;
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.Add(this.lbTitle);
            this.pnlHeader.Controls.SetChildIndex(this.lblReportName, 0);
            this.pnlHeader.Controls.SetChildIndex(this.sbPrintReport, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnExcel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.lbTitle, 0);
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
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.txtNetValue);
            this.panelControl2.Controls.Add(this.txtMissingPartsValue);
            this.panelControl2.Controls.Add(this.lbText6);
            this.panelControl2.Controls.Add(this.txtMerchandiseDamaged);
            this.panelControl2.Controls.Add(this.lbText7);
            this.panelControl2.Controls.Add(this.lbText4);
            this.panelControl2.Controls.Add(this.lbDate);
            this.panelControl2.Controls.Add(this.txtOnOrderItems);
            this.panelControl2.Controls.Add(this.lbText5);
            this.panelControl2.Controls.Add(this.txtTotalNumberOfItems);
            this.panelControl2.Controls.Add(this.txtCostOfGoods);
            this.panelControl2.Controls.Add(this.txtTotalRetail);
            this.panelControl2.Controls.Add(this.lbText3);
            this.panelControl2.Controls.Add(this.lbText2);
            this.panelControl2.Controls.Add(this.lbText1);
            this.panelControl2.Name = "panelControl2";
            // 
            // txtNetValue
            // 
            resources.ApplyResources(this.txtNetValue, "txtNetValue");
            this.txtNetValue.Name = "txtNetValue";
            this.txtNetValue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtNetValue.Properties.Appearance.Font")));
            this.txtNetValue.Properties.Appearance.Options.UseFont = true;
            this.txtNetValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNetValue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNetValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtNetValue.Properties.MaskSettings.Set("mask", "c");
            this.txtNetValue.Properties.ReadOnly = true;
            this.txtNetValue.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // txtMissingPartsValue
            // 
            resources.ApplyResources(this.txtMissingPartsValue, "txtMissingPartsValue");
            this.txtMissingPartsValue.Name = "txtMissingPartsValue";
            this.txtMissingPartsValue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMissingPartsValue.Properties.Appearance.Font")));
            this.txtMissingPartsValue.Properties.Appearance.Options.UseFont = true;
            this.txtMissingPartsValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMissingPartsValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMissingPartsValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMissingPartsValue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMissingPartsValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtMissingPartsValue.Properties.MaskSettings.Set("mask", "c");
            this.txtMissingPartsValue.Properties.ReadOnly = true;
            this.txtMissingPartsValue.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // lbText6
            // 
            resources.ApplyResources(this.lbText6, "lbText6");
            this.lbText6.Name = "lbText6";
            // 
            // txtMerchandiseDamaged
            // 
            resources.ApplyResources(this.txtMerchandiseDamaged, "txtMerchandiseDamaged");
            this.txtMerchandiseDamaged.Name = "txtMerchandiseDamaged";
            this.txtMerchandiseDamaged.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMerchandiseDamaged.Properties.Appearance.Font")));
            this.txtMerchandiseDamaged.Properties.Appearance.Options.UseFont = true;
            this.txtMerchandiseDamaged.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMerchandiseDamaged.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMerchandiseDamaged.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMerchandiseDamaged.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMerchandiseDamaged.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtMerchandiseDamaged.Properties.MaskSettings.Set("mask", "c");
            this.txtMerchandiseDamaged.Properties.ReadOnly = true;
            this.txtMerchandiseDamaged.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // lbText7
            // 
            resources.ApplyResources(this.lbText7, "lbText7");
            this.lbText7.Name = "lbText7";
            // 
            // lbText4
            // 
            resources.ApplyResources(this.lbText4, "lbText4");
            this.lbText4.Name = "lbText4";
            // 
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // txtOnOrderItems
            // 
            resources.ApplyResources(this.txtOnOrderItems, "txtOnOrderItems");
            this.txtOnOrderItems.Name = "txtOnOrderItems";
            this.txtOnOrderItems.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtOnOrderItems.Properties.Appearance.Font")));
            this.txtOnOrderItems.Properties.Appearance.Options.UseFont = true;
            this.txtOnOrderItems.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOnOrderItems.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOnOrderItems.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtOnOrderItems.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtOnOrderItems.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtOnOrderItems.Properties.MaskSettings.Set("mask", "n0");
            this.txtOnOrderItems.Properties.ReadOnly = true;
            this.txtOnOrderItems.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // lbText5
            // 
            resources.ApplyResources(this.lbText5, "lbText5");
            this.lbText5.Name = "lbText5";
            // 
            // txtTotalNumberOfItems
            // 
            resources.ApplyResources(this.txtTotalNumberOfItems, "txtTotalNumberOfItems");
            this.txtTotalNumberOfItems.Name = "txtTotalNumberOfItems";
            this.txtTotalNumberOfItems.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtTotalNumberOfItems.Properties.Appearance.Font")));
            this.txtTotalNumberOfItems.Properties.Appearance.Options.UseFont = true;
            this.txtTotalNumberOfItems.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalNumberOfItems.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalNumberOfItems.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTotalNumberOfItems.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTotalNumberOfItems.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTotalNumberOfItems.Properties.MaskSettings.Set("mask", "n0");
            this.txtTotalNumberOfItems.Properties.ReadOnly = true;
            this.txtTotalNumberOfItems.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // txtCostOfGoods
            // 
            resources.ApplyResources(this.txtCostOfGoods, "txtCostOfGoods");
            this.txtCostOfGoods.Name = "txtCostOfGoods";
            this.txtCostOfGoods.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtCostOfGoods.Properties.Appearance.Font")));
            this.txtCostOfGoods.Properties.Appearance.Options.UseFont = true;
            this.txtCostOfGoods.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCostOfGoods.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCostOfGoods.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCostOfGoods.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCostOfGoods.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtCostOfGoods.Properties.MaskSettings.Set("mask", "c");
            this.txtCostOfGoods.Properties.ReadOnly = true;
            this.txtCostOfGoods.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // txtTotalRetail
            // 
            resources.ApplyResources(this.txtTotalRetail, "txtTotalRetail");
            this.txtTotalRetail.Name = "txtTotalRetail";
            this.txtTotalRetail.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtTotalRetail.Properties.Appearance.Font")));
            this.txtTotalRetail.Properties.Appearance.Options.UseFont = true;
            this.txtTotalRetail.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalRetail.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalRetail.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTotalRetail.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTotalRetail.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTotalRetail.Properties.MaskSettings.Set("mask", "c");
            this.txtTotalRetail.Properties.ReadOnly = true;
            this.txtTotalRetail.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            // 
            // lbText3
            // 
            resources.ApplyResources(this.lbText3, "lbText3");
            this.lbText3.Name = "lbText3";
            // 
            // lbText2
            // 
            resources.ApplyResources(this.lbText2, "lbText2");
            this.lbText2.Name = "lbText2";
            // 
            // lbText1
            // 
            resources.ApplyResources(this.lbText1, "lbText1");
            this.lbText1.Name = "lbText1";
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbTitle.Appearance.Font")));
            this.lbTitle.Appearance.Options.UseFont = true;
            this.lbTitle.Name = "lbTitle";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Name = "InventoryCostOfGoods";
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMissingPartsValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchandiseDamaged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnOrderItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberOfItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRetail.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Nothing in this class assigns this container, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lbText1;
        private DevExpress.XtraEditors.LabelControl lbText3;
        private DevExpress.XtraEditors.LabelControl lbText2;
        private DevExpress.XtraEditors.TextEdit txtTotalNumberOfItems;
        private DevExpress.XtraEditors.TextEdit txtCostOfGoods;
        private DevExpress.XtraEditors.TextEdit txtTotalRetail;
        private DevExpress.XtraEditors.TextEdit txtOnOrderItems;
        private DevExpress.XtraEditors.LabelControl lbText5;
        private DevExpress.XtraEditors.LabelControl lbDate;
        private DevExpress.XtraEditors.LabelControl lbTitle;
        private DevExpress.XtraEditors.LabelControl lbText6;
        private DevExpress.XtraEditors.TextEdit txtMerchandiseDamaged;
        private DevExpress.XtraEditors.LabelControl lbText7;
        private DevExpress.XtraEditors.LabelControl lbText4;
        private DevExpress.XtraEditors.TextEdit txtNetValue;
        private DevExpress.XtraEditors.TextEdit txtMissingPartsValue;
        #endregion
    }
}
