namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class FiscalYearMonthlyReviewPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalYearMonthlyReviewPanel));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet1 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet1 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon1 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon2 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon3 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet2 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet2 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon4 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon5 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon6 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet3 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet3 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon7 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon8 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon9 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet4 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet4 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon10 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon11 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon12 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule7 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet5 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet5 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon13 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon14 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon15 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule8 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet6 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet6 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon16 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon17 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon18 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule9 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet7 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet7 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon19 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon20 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon21 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule10 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet8 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet8 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon22 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon23 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon24 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            this.coly_tickets = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colsales_are_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colsales_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltickets_are_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltickets_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colunits_are_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colunits_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltraffic_is_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltraffic_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colads_is_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coly_Ads = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colaur_is_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coly_Aur = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colupt_is_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coly_Upt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colconversion_is_up = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coly_Conv = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colysales = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coly_units = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.collytraffic = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.sePrev = new DevExpress.XtraEditors.SpinEdit();
            this.seNext = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colfisc_week = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colfisc_month = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_sow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_eow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_sow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_eow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_sales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_sales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_tickets_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_tickets_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_units_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_units_month_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_tickets_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_tickets_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_units_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_units_year_running = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpy_traffic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coly_traffic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMonth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWeekNbr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbY = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gbPY = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpysales = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.f1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_tickets = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.f2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_units = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.f3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpytraffic = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.f4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_Ads = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_Upt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_Aur = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colpy_Conv = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colads_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colaur_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colupt_pct = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePrev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // coly_tickets
            // 
            resources.ApplyResources(this.coly_tickets, "coly_tickets");
            this.coly_tickets.DisplayFormat.FormatString = "n0";
            this.coly_tickets.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_tickets.FieldName = "y_tickets";
            this.coly_tickets.Name = "coly_tickets";
            // 
            // colsales_are_up
            // 
            resources.ApplyResources(this.colsales_are_up, "colsales_are_up");
            this.colsales_are_up.FieldName = "sales_are_up";
            this.colsales_are_up.Name = "colsales_are_up";
            this.colsales_are_up.OptionsColumn.AllowShowHide = false;
            this.colsales_are_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colsales_are_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colsales_pct
            // 
            resources.ApplyResources(this.colsales_pct, "colsales_pct");
            this.colsales_pct.DisplayFormat.FormatString = "p2";
            this.colsales_pct.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colsales_pct.FieldName = "sales_pct";
            this.colsales_pct.Name = "colsales_pct";
            // 
            // coltickets_are_up
            // 
            resources.ApplyResources(this.coltickets_are_up, "coltickets_are_up");
            this.coltickets_are_up.FieldName = "tickets_are_up";
            this.coltickets_are_up.Name = "coltickets_are_up";
            this.coltickets_are_up.OptionsColumn.AllowShowHide = false;
            this.coltickets_are_up.OptionsColumn.ShowInCustomizationForm = false;
            this.coltickets_are_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coltickets_pct
            // 
            resources.ApplyResources(this.coltickets_pct, "coltickets_pct");
            this.coltickets_pct.DisplayFormat.FormatString = "p2";
            this.coltickets_pct.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltickets_pct.FieldName = "tickets_pct";
            this.coltickets_pct.Name = "coltickets_pct";
            // 
            // colunits_are_up
            // 
            resources.ApplyResources(this.colunits_are_up, "colunits_are_up");
            this.colunits_are_up.FieldName = "units_are_up";
            this.colunits_are_up.Name = "colunits_are_up";
            this.colunits_are_up.OptionsColumn.AllowShowHide = false;
            this.colunits_are_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colunits_are_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colunits_pct
            // 
            resources.ApplyResources(this.colunits_pct, "colunits_pct");
            this.colunits_pct.DisplayFormat.FormatString = "p2";
            this.colunits_pct.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colunits_pct.FieldName = "units_pct";
            this.colunits_pct.Name = "colunits_pct";
            // 
            // coltraffic_is_up
            // 
            resources.ApplyResources(this.coltraffic_is_up, "coltraffic_is_up");
            this.coltraffic_is_up.FieldName = "traffic_is_up";
            this.coltraffic_is_up.Name = "coltraffic_is_up";
            this.coltraffic_is_up.OptionsColumn.AllowShowHide = false;
            this.coltraffic_is_up.OptionsColumn.ShowInCustomizationForm = false;
            this.coltraffic_is_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coltraffic_pct
            // 
            resources.ApplyResources(this.coltraffic_pct, "coltraffic_pct");
            this.coltraffic_pct.DisplayFormat.FormatString = "p2";
            this.coltraffic_pct.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltraffic_pct.FieldName = "traffic_pct";
            this.coltraffic_pct.Name = "coltraffic_pct";
            // 
            // colads_is_up
            // 
            resources.ApplyResources(this.colads_is_up, "colads_is_up");
            this.colads_is_up.FieldName = "ads_is_up";
            this.colads_is_up.Name = "colads_is_up";
            this.colads_is_up.OptionsColumn.AllowShowHide = false;
            this.colads_is_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colads_is_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coly_Ads
            // 
            resources.ApplyResources(this.coly_Ads, "coly_Ads");
            this.coly_Ads.DisplayFormat.FormatString = "c2";
            this.coly_Ads.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_Ads.FieldName = "y_Ads";
            this.coly_Ads.MinWidth = 80;
            this.coly_Ads.Name = "coly_Ads";
            // 
            // colaur_is_up
            // 
            resources.ApplyResources(this.colaur_is_up, "colaur_is_up");
            this.colaur_is_up.FieldName = "aur_is_up";
            this.colaur_is_up.Name = "colaur_is_up";
            this.colaur_is_up.OptionsColumn.AllowShowHide = false;
            this.colaur_is_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colaur_is_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coly_Aur
            // 
            resources.ApplyResources(this.coly_Aur, "coly_Aur");
            this.coly_Aur.DisplayFormat.FormatString = "c2";
            this.coly_Aur.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_Aur.FieldName = "y_Aur";
            this.coly_Aur.Name = "coly_Aur";
            // 
            // colupt_is_up
            // 
            resources.ApplyResources(this.colupt_is_up, "colupt_is_up");
            this.colupt_is_up.FieldName = "upt_is_up";
            this.colupt_is_up.Name = "colupt_is_up";
            this.colupt_is_up.OptionsColumn.AllowShowHide = false;
            this.colupt_is_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colupt_is_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coly_Upt
            // 
            resources.ApplyResources(this.coly_Upt, "coly_Upt");
            this.coly_Upt.DisplayFormat.FormatString = "n2";
            this.coly_Upt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_Upt.FieldName = "y_Upt";
            this.coly_Upt.Name = "coly_Upt";
            // 
            // colconversion_is_up
            // 
            resources.ApplyResources(this.colconversion_is_up, "colconversion_is_up");
            this.colconversion_is_up.FieldName = "conversion_is_up";
            this.colconversion_is_up.Name = "colconversion_is_up";
            this.colconversion_is_up.OptionsColumn.AllowShowHide = false;
            this.colconversion_is_up.OptionsColumn.ShowInCustomizationForm = false;
            this.colconversion_is_up.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // coly_Conv
            // 
            resources.ApplyResources(this.coly_Conv, "coly_Conv");
            this.coly_Conv.DisplayFormat.FormatString = "p2";
            this.coly_Conv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_Conv.FieldName = "y_Conv";
            this.coly_Conv.Name = "coly_Conv";
            this.coly_Conv.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colysales
            // 
            resources.ApplyResources(this.colysales, "colysales");
            this.colysales.DisplayFormat.FormatString = "c2";
            this.colysales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colysales.FieldName = "y_sales";
            this.colysales.MinWidth = 100;
            this.colysales.Name = "colysales";
            // 
            // coly_units
            // 
            resources.ApplyResources(this.coly_units, "coly_units");
            this.coly_units.DisplayFormat.FormatString = "n0";
            this.coly_units.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coly_units.FieldName = "y_units";
            this.coly_units.MinWidth = 80;
            this.coly_units.Name = "coly_units";
            // 
            // collytraffic
            // 
            resources.ApplyResources(this.collytraffic, "collytraffic");
            this.collytraffic.DisplayFormat.FormatString = "n0";
            this.collytraffic.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collytraffic.FieldName = "y_traffic";
            this.collytraffic.MinWidth = 80;
            this.collytraffic.Name = "collytraffic";
            this.collytraffic.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Sales.FiscalYearWeeklyComparison);
            // 
            // progressPanel1
            // 
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.Name = "progressPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // sePrev
            // 
            resources.ApplyResources(this.sePrev, "sePrev");
            this.sePrev.Name = "sePrev";
            this.sePrev.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sePrev.Properties.Buttons"))))});
            this.sePrev.Properties.MaxValue = new decimal(new int[] {
            2018,
            0,
            0,
            0});
            this.sePrev.Properties.MinValue = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            // 
            // seNext
            // 
            resources.ApplyResources(this.seNext, "seNext");
            this.seNext.Name = "seNext";
            this.seNext.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("seNext.Properties.Buttons"))))});
            this.seNext.Properties.MaxValue = new decimal(new int[] {
            2018,
            0,
            0,
            0});
            this.seNext.Properties.MinValue = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colfisc_week,
            this.colfisc_month,
            this.colpy_sow,
            this.colpy_eow,
            this.coly_sow,
            this.coly_eow,
            this.colpy_sales,
            this.coly_sales,
            this.colpy_month_running,
            this.coly_month_running,
            this.colpy_tickets_month_running,
            this.coly_tickets_month_running,
            this.colpy_units_month_running,
            this.coly_units_month_running,
            this.colpy_year_running,
            this.coly_year_running,
            this.colpy_tickets_year_running,
            this.coly_tickets_year_running,
            this.colpy_units_year_running,
            this.coly_units_year_running,
            this.colpy_traffic,
            this.coly_traffic});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // colfisc_week
            // 
            resources.ApplyResources(this.colfisc_week, "colfisc_week");
            this.colfisc_week.FieldName = "fisc_week";
            this.colfisc_week.Name = "colfisc_week";
            // 
            // colfisc_month
            // 
            resources.ApplyResources(this.colfisc_month, "colfisc_month");
            this.colfisc_month.FieldName = "fisc_month";
            this.colfisc_month.Name = "colfisc_month";
            // 
            // colpy_sow
            // 
            resources.ApplyResources(this.colpy_sow, "colpy_sow");
            this.colpy_sow.FieldName = "py_sow";
            this.colpy_sow.Name = "colpy_sow";
            // 
            // colpy_eow
            // 
            resources.ApplyResources(this.colpy_eow, "colpy_eow");
            this.colpy_eow.FieldName = "py_eow";
            this.colpy_eow.Name = "colpy_eow";
            // 
            // coly_sow
            // 
            resources.ApplyResources(this.coly_sow, "coly_sow");
            this.coly_sow.FieldName = "y_sow";
            this.coly_sow.Name = "coly_sow";
            // 
            // coly_eow
            // 
            resources.ApplyResources(this.coly_eow, "coly_eow");
            this.coly_eow.FieldName = "y_eow";
            this.coly_eow.Name = "coly_eow";
            // 
            // colpy_sales
            // 
            resources.ApplyResources(this.colpy_sales, "colpy_sales");
            this.colpy_sales.FieldName = "py_sales";
            this.colpy_sales.Name = "colpy_sales";
            // 
            // coly_sales
            // 
            resources.ApplyResources(this.coly_sales, "coly_sales");
            this.coly_sales.FieldName = "y_sales";
            this.coly_sales.Name = "coly_sales";
            // 
            // colpy_month_running
            // 
            resources.ApplyResources(this.colpy_month_running, "colpy_month_running");
            this.colpy_month_running.FieldName = "py_month_running";
            this.colpy_month_running.Name = "colpy_month_running";
            // 
            // coly_month_running
            // 
            resources.ApplyResources(this.coly_month_running, "coly_month_running");
            this.coly_month_running.FieldName = "y_month_running";
            this.coly_month_running.Name = "coly_month_running";
            // 
            // colpy_tickets_month_running
            // 
            resources.ApplyResources(this.colpy_tickets_month_running, "colpy_tickets_month_running");
            this.colpy_tickets_month_running.FieldName = "py_tickets_month_running";
            this.colpy_tickets_month_running.Name = "colpy_tickets_month_running";
            // 
            // coly_tickets_month_running
            // 
            resources.ApplyResources(this.coly_tickets_month_running, "coly_tickets_month_running");
            this.coly_tickets_month_running.FieldName = "y_tickets_month_running";
            this.coly_tickets_month_running.Name = "coly_tickets_month_running";
            // 
            // colpy_units_month_running
            // 
            resources.ApplyResources(this.colpy_units_month_running, "colpy_units_month_running");
            this.colpy_units_month_running.FieldName = "py_units_month_running";
            this.colpy_units_month_running.Name = "colpy_units_month_running";
            // 
            // coly_units_month_running
            // 
            resources.ApplyResources(this.coly_units_month_running, "coly_units_month_running");
            this.coly_units_month_running.FieldName = "y_units_month_running";
            this.coly_units_month_running.Name = "coly_units_month_running";
            // 
            // colpy_year_running
            // 
            resources.ApplyResources(this.colpy_year_running, "colpy_year_running");
            this.colpy_year_running.FieldName = "py_year_running";
            this.colpy_year_running.Name = "colpy_year_running";
            // 
            // coly_year_running
            // 
            resources.ApplyResources(this.coly_year_running, "coly_year_running");
            this.coly_year_running.FieldName = "y_year_running";
            this.coly_year_running.Name = "coly_year_running";
            // 
            // colpy_tickets_year_running
            // 
            resources.ApplyResources(this.colpy_tickets_year_running, "colpy_tickets_year_running");
            this.colpy_tickets_year_running.FieldName = "py_tickets_year_running";
            this.colpy_tickets_year_running.Name = "colpy_tickets_year_running";
            // 
            // coly_tickets_year_running
            // 
            resources.ApplyResources(this.coly_tickets_year_running, "coly_tickets_year_running");
            this.coly_tickets_year_running.FieldName = "y_tickets_year_running";
            this.coly_tickets_year_running.Name = "coly_tickets_year_running";
            // 
            // colpy_units_year_running
            // 
            resources.ApplyResources(this.colpy_units_year_running, "colpy_units_year_running");
            this.colpy_units_year_running.FieldName = "py_units_year_running";
            this.colpy_units_year_running.Name = "colpy_units_year_running";
            // 
            // coly_units_year_running
            // 
            resources.ApplyResources(this.coly_units_year_running, "coly_units_year_running");
            this.coly_units_year_running.FieldName = "y_units_year_running";
            this.coly_units_year_running.Name = "coly_units_year_running";
            // 
            // colpy_traffic
            // 
            resources.ApplyResources(this.colpy_traffic, "colpy_traffic");
            this.colpy_traffic.FieldName = "py_traffic";
            this.colpy_traffic.Name = "colpy_traffic";
            // 
            // coly_traffic
            // 
            resources.ApplyResources(this.coly_traffic, "coly_traffic");
            this.coly_traffic.FieldName = "y_traffic";
            this.coly_traffic.Name = "coly_traffic";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
            this.gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage")));
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.margins = null;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.SetToAutoWidth = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this.gridView1});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gbY});
            resources.ApplyResources(this.advBandedGridView1, "advBandedGridView1");
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.f1,
            this.f2,
            this.f3,
            this.f4,
            this.colWeekNbr,
            this.colMonth,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.colpysales,
            this.colysales,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13,
            this.bandedGridColumn14,
            this.bandedGridColumn15,
            this.bandedGridColumn16,
            this.bandedGridColumn17,
            this.bandedGridColumn18,
            this.bandedGridColumn19,
            this.bandedGridColumn20,
            this.colpytraffic,
            this.collytraffic,
            this.colpy_tickets,
            this.colpy_units,
            this.coly_tickets,
            this.coly_units,
            this.colpy_Ads,
            this.colpy_Aur,
            this.colpy_Conv,
            this.colpy_Upt,
            this.coly_Ads,
            this.coly_Aur,
            this.coly_Conv,
            this.coly_Upt,
            this.colads_pct,
            this.colaur_pct,
            this.colsales_pct,
            this.coltraffic_pct,
            this.colupt_pct,
            this.coltickets_pct,
            this.colunits_pct,
            this.colads_is_up,
            this.colconversion_is_up,
            this.colaur_is_up,
            this.colsales_are_up,
            this.coltickets_are_up,
            this.coltraffic_is_up,
            this.colunits_are_up,
            this.colupt_is_up});
            gridFormatRule1.Name = "pYSalesISNull";
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue1.Expression = "[sales_are_up] = null";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule1.StopIfTrue = true;
            gridFormatRule2.Column = this.coly_tickets;
            gridFormatRule2.Name = "TicketsZero";
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue2.Expression = "0";
            gridFormatRule2.Rule = formatConditionRuleValue2;
            gridFormatRule2.StopIfTrue = true;
            gridFormatRule3.Column = this.colsales_are_up;
            gridFormatRule3.ColumnApplyTo = this.colsales_pct;
            gridFormatRule3.Name = "SalesUpDownIcon";
            formatConditionIconSet1.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon1.PredefinedName = "Arrows3_3.png";
            formatConditionIconSetIcon1.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon1.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon2.PredefinedName = "Arrows3_2.png";
            formatConditionIconSetIcon2.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon3.PredefinedName = "Arrows3_1.png";
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon1);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon2);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon3);
            formatConditionIconSet1.Name = "PositiveNegativeArrows";
            formatConditionIconSet1.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet1.IconSet = formatConditionIconSet1;
            gridFormatRule3.Rule = formatConditionRuleIconSet1;
            gridFormatRule4.Column = this.coltickets_are_up;
            gridFormatRule4.ColumnApplyTo = this.coltickets_pct;
            gridFormatRule4.Name = "TicketsUpDownIcon";
            formatConditionIconSet2.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon4.PredefinedName = "Arrows3_3.png";
            formatConditionIconSetIcon4.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon4.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon5.PredefinedName = "Arrows3_2.png";
            formatConditionIconSetIcon5.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon6.PredefinedName = "Arrows3_1.png";
            formatConditionIconSet2.Icons.Add(formatConditionIconSetIcon4);
            formatConditionIconSet2.Icons.Add(formatConditionIconSetIcon5);
            formatConditionIconSet2.Icons.Add(formatConditionIconSetIcon6);
            formatConditionIconSet2.Name = "PositiveNegativeArrows";
            formatConditionIconSet2.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet2.IconSet = formatConditionIconSet2;
            gridFormatRule4.Rule = formatConditionRuleIconSet2;
            gridFormatRule5.Column = this.colunits_are_up;
            gridFormatRule5.ColumnApplyTo = this.colunits_pct;
            gridFormatRule5.Name = "UnitsUpDownIcon";
            formatConditionIconSet3.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon7.PredefinedName = "Arrows3_3.png";
            formatConditionIconSetIcon7.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon7.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon8.PredefinedName = "Arrows3_2.png";
            formatConditionIconSetIcon8.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon9.PredefinedName = "Arrows3_1.png";
            formatConditionIconSet3.Icons.Add(formatConditionIconSetIcon7);
            formatConditionIconSet3.Icons.Add(formatConditionIconSetIcon8);
            formatConditionIconSet3.Icons.Add(formatConditionIconSetIcon9);
            formatConditionIconSet3.Name = "PositiveNegativeArrows";
            formatConditionIconSet3.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet3.IconSet = formatConditionIconSet3;
            gridFormatRule5.Rule = formatConditionRuleIconSet3;
            gridFormatRule6.Column = this.coltraffic_is_up;
            gridFormatRule6.ColumnApplyTo = this.coltraffic_pct;
            gridFormatRule6.Name = "TrafficUpDownIcon";
            formatConditionIconSet4.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon10.PredefinedName = "Arrows3_3.png";
            formatConditionIconSetIcon10.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon10.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon11.PredefinedName = "Arrows3_2.png";
            formatConditionIconSetIcon11.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon12.PredefinedName = "Arrows3_1.png";
            formatConditionIconSet4.Icons.Add(formatConditionIconSetIcon10);
            formatConditionIconSet4.Icons.Add(formatConditionIconSetIcon11);
            formatConditionIconSet4.Icons.Add(formatConditionIconSetIcon12);
            formatConditionIconSet4.Name = "PositiveNegativeArrows";
            formatConditionIconSet4.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet4.IconSet = formatConditionIconSet4;
            gridFormatRule6.Rule = formatConditionRuleIconSet4;
            gridFormatRule7.Column = this.colads_is_up;
            gridFormatRule7.ColumnApplyTo = this.coly_Ads;
            gridFormatRule7.Name = "AdsUpDownIcon";
            formatConditionIconSet5.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon13.PredefinedName = "Triangles3_3.png";
            formatConditionIconSetIcon13.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon13.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon14.PredefinedName = "Triangles3_2.png";
            formatConditionIconSetIcon14.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon15.PredefinedName = "Triangles3_1.png";
            formatConditionIconSet5.Icons.Add(formatConditionIconSetIcon13);
            formatConditionIconSet5.Icons.Add(formatConditionIconSetIcon14);
            formatConditionIconSet5.Icons.Add(formatConditionIconSetIcon15);
            formatConditionIconSet5.Name = "PositiveNegativeTriangles";
            formatConditionIconSet5.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet5.IconSet = formatConditionIconSet5;
            gridFormatRule7.Rule = formatConditionRuleIconSet5;
            gridFormatRule8.Column = this.colaur_is_up;
            gridFormatRule8.ColumnApplyTo = this.coly_Aur;
            gridFormatRule8.Name = "AurUpDownIcon";
            formatConditionIconSet6.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon16.PredefinedName = "Triangles3_3.png";
            formatConditionIconSetIcon16.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon16.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon17.PredefinedName = "Triangles3_2.png";
            formatConditionIconSetIcon17.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon18.PredefinedName = "Triangles3_1.png";
            formatConditionIconSet6.Icons.Add(formatConditionIconSetIcon16);
            formatConditionIconSet6.Icons.Add(formatConditionIconSetIcon17);
            formatConditionIconSet6.Icons.Add(formatConditionIconSetIcon18);
            formatConditionIconSet6.Name = "PositiveNegativeTriangles";
            formatConditionIconSet6.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet6.IconSet = formatConditionIconSet6;
            gridFormatRule8.Rule = formatConditionRuleIconSet6;
            gridFormatRule9.Column = this.colupt_is_up;
            gridFormatRule9.ColumnApplyTo = this.coly_Upt;
            gridFormatRule9.Name = "UptUpDownIcon";
            formatConditionIconSet7.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon19.PredefinedName = "Triangles3_3.png";
            formatConditionIconSetIcon19.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon19.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon20.PredefinedName = "Triangles3_2.png";
            formatConditionIconSetIcon20.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon21.PredefinedName = "Triangles3_1.png";
            formatConditionIconSet7.Icons.Add(formatConditionIconSetIcon19);
            formatConditionIconSet7.Icons.Add(formatConditionIconSetIcon20);
            formatConditionIconSet7.Icons.Add(formatConditionIconSetIcon21);
            formatConditionIconSet7.Name = "PositiveNegativeTriangles";
            formatConditionIconSet7.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet7.IconSet = formatConditionIconSet7;
            gridFormatRule9.Rule = formatConditionRuleIconSet7;
            gridFormatRule10.Column = this.colconversion_is_up;
            gridFormatRule10.ColumnApplyTo = this.coly_Conv;
            gridFormatRule10.Name = "ConversionUpDownIcon";
            formatConditionIconSet8.CategoryName = "Positive/Negative";
            formatConditionIconSetIcon22.PredefinedName = "Triangles3_3.png";
            formatConditionIconSetIcon22.Value = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            formatConditionIconSetIcon22.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon23.PredefinedName = "Triangles3_2.png";
            formatConditionIconSetIcon23.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
            formatConditionIconSetIcon24.PredefinedName = "Triangles3_1.png";
            formatConditionIconSet8.Icons.Add(formatConditionIconSetIcon22);
            formatConditionIconSet8.Icons.Add(formatConditionIconSetIcon23);
            formatConditionIconSet8.Icons.Add(formatConditionIconSetIcon24);
            formatConditionIconSet8.Name = "PositiveNegativeTriangles";
            formatConditionIconSet8.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet8.IconSet = formatConditionIconSet8;
            gridFormatRule10.Rule = formatConditionRuleIconSet8;
            this.advBandedGridView1.FormatRules.Add(gridFormatRule1);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule2);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule3);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule4);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule5);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule6);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule7);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule8);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule9);
            this.advBandedGridView1.FormatRules.Add(gridFormatRule10);
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsCustomization.AllowGroup = false;
            this.advBandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.colMonth);
            this.gridBand1.Columns.Add(this.colWeekNbr);
            this.gridBand1.Columns.Add(this.bandedGridColumn9);
            this.gridBand1.Columns.Add(this.bandedGridColumn10);
            this.gridBand1.Columns.Add(this.bandedGridColumn12);
            this.gridBand1.Columns.Add(this.bandedGridColumn14);
            this.gridBand1.Columns.Add(this.bandedGridColumn19);
            this.gridBand1.Columns.Add(this.bandedGridColumn15);
            this.gridBand1.Columns.Add(this.bandedGridColumn16);
            this.gridBand1.Columns.Add(this.bandedGridColumn18);
            this.gridBand1.Columns.Add(this.bandedGridColumn11);
            this.gridBand1.Columns.Add(this.bandedGridColumn17);
            this.gridBand1.Columns.Add(this.bandedGridColumn13);
            this.gridBand1.Columns.Add(this.bandedGridColumn20);
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.VisibleIndex = 0;
            // 
            // colMonth
            // 
            resources.ApplyResources(this.colMonth, "colMonth");
            this.colMonth.FieldName = "monthString";
            this.colMonth.Name = "colMonth";
            this.colMonth.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colWeekNbr
            // 
            resources.ApplyResources(this.colWeekNbr, "colWeekNbr");
            this.colWeekNbr.FieldName = "fisc_week";
            this.colWeekNbr.Name = "colWeekNbr";
            // 
            // bandedGridColumn9
            // 
            resources.ApplyResources(this.bandedGridColumn9, "bandedGridColumn9");
            this.bandedGridColumn9.DisplayFormat.FormatString = "c2";
            this.bandedGridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn9.FieldName = "py_month_running";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            // 
            // bandedGridColumn10
            // 
            resources.ApplyResources(this.bandedGridColumn10, "bandedGridColumn10");
            this.bandedGridColumn10.DisplayFormat.FormatString = "c2";
            this.bandedGridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn10.FieldName = "y_month_running";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            // 
            // bandedGridColumn12
            // 
            resources.ApplyResources(this.bandedGridColumn12, "bandedGridColumn12");
            this.bandedGridColumn12.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn12.FieldName = "y_tickets_month_running";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            // 
            // bandedGridColumn14
            // 
            resources.ApplyResources(this.bandedGridColumn14, "bandedGridColumn14");
            this.bandedGridColumn14.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn14.FieldName = "y_units_month_running";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            // 
            // bandedGridColumn19
            // 
            resources.ApplyResources(this.bandedGridColumn19, "bandedGridColumn19");
            this.bandedGridColumn19.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn19.FieldName = "py_units_year_running";
            this.bandedGridColumn19.Name = "bandedGridColumn19";
            // 
            // bandedGridColumn15
            // 
            resources.ApplyResources(this.bandedGridColumn15, "bandedGridColumn15");
            this.bandedGridColumn15.DisplayFormat.FormatString = "c2";
            this.bandedGridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn15.FieldName = "py_year_running";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            // 
            // bandedGridColumn16
            // 
            resources.ApplyResources(this.bandedGridColumn16, "bandedGridColumn16");
            this.bandedGridColumn16.DisplayFormat.FormatString = "c2";
            this.bandedGridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn16.FieldName = "y_year_running";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            // 
            // bandedGridColumn18
            // 
            resources.ApplyResources(this.bandedGridColumn18, "bandedGridColumn18");
            this.bandedGridColumn18.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn18.FieldName = "y_tickets_year_running";
            this.bandedGridColumn18.Name = "bandedGridColumn18";
            // 
            // bandedGridColumn11
            // 
            resources.ApplyResources(this.bandedGridColumn11, "bandedGridColumn11");
            this.bandedGridColumn11.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn11.FieldName = "py_tickets_month_running";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            // 
            // bandedGridColumn17
            // 
            resources.ApplyResources(this.bandedGridColumn17, "bandedGridColumn17");
            this.bandedGridColumn17.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn17.FieldName = "py_tickets_year_running";
            this.bandedGridColumn17.Name = "bandedGridColumn17";
            // 
            // bandedGridColumn13
            // 
            resources.ApplyResources(this.bandedGridColumn13, "bandedGridColumn13");
            this.bandedGridColumn13.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn13.FieldName = "py_units_month_running";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            // 
            // bandedGridColumn20
            // 
            resources.ApplyResources(this.bandedGridColumn20, "bandedGridColumn20");
            this.bandedGridColumn20.DisplayFormat.FormatString = "n0";
            this.bandedGridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn20.FieldName = "y_units_year_running";
            this.bandedGridColumn20.Name = "bandedGridColumn20";
            // 
            // gbY
            // 
            resources.ApplyResources(this.gbY, "gbY");
            this.gbY.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbPY});
            this.gbY.VisibleIndex = 1;
            // 
            // gbPY
            // 
            resources.ApplyResources(this.gbPY, "gbPY");
            this.gbPY.Columns.Add(this.bandedGridColumn5);
            this.gbPY.Columns.Add(this.bandedGridColumn6);
            this.gbPY.Columns.Add(this.colysales);
            this.gbPY.Columns.Add(this.colsales_pct);
            this.gbPY.Columns.Add(this.coly_tickets);
            this.gbPY.Columns.Add(this.coltickets_pct);
            this.gbPY.Columns.Add(this.coly_units);
            this.gbPY.Columns.Add(this.colunits_pct);
            this.gbPY.Columns.Add(this.collytraffic);
            this.gbPY.Columns.Add(this.coltraffic_pct);
            this.gbPY.Columns.Add(this.coly_Ads);
            this.gbPY.Columns.Add(this.coly_Upt);
            this.gbPY.Columns.Add(this.coly_Aur);
            this.gbPY.Columns.Add(this.coly_Conv);
            this.gbPY.Columns.Add(this.bandedGridColumn3);
            this.gbPY.Columns.Add(this.bandedGridColumn4);
            this.gbPY.Columns.Add(this.colpysales);
            this.gbPY.Columns.Add(this.f1);
            this.gbPY.Columns.Add(this.colpy_tickets);
            this.gbPY.Columns.Add(this.f2);
            this.gbPY.Columns.Add(this.colpy_units);
            this.gbPY.Columns.Add(this.f3);
            this.gbPY.Columns.Add(this.colpytraffic);
            this.gbPY.Columns.Add(this.f4);
            this.gbPY.Columns.Add(this.colpy_Ads);
            this.gbPY.Columns.Add(this.colpy_Upt);
            this.gbPY.Columns.Add(this.colpy_Aur);
            this.gbPY.Columns.Add(this.colpy_Conv);
            this.gbPY.VisibleIndex = 0;
            // 
            // bandedGridColumn5
            // 
            resources.ApplyResources(this.bandedGridColumn5, "bandedGridColumn5");
            this.bandedGridColumn5.FieldName = "y_sow";
            this.bandedGridColumn5.MinWidth = 80;
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            // 
            // bandedGridColumn6
            // 
            resources.ApplyResources(this.bandedGridColumn6, "bandedGridColumn6");
            this.bandedGridColumn6.FieldName = "y_eow";
            this.bandedGridColumn6.MinWidth = 80;
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            // 
            // bandedGridColumn3
            // 
            resources.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
            this.bandedGridColumn3.FieldName = "py_sow";
            this.bandedGridColumn3.MinWidth = 80;
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.RowIndex = 1;
            // 
            // bandedGridColumn4
            // 
            resources.ApplyResources(this.bandedGridColumn4, "bandedGridColumn4");
            this.bandedGridColumn4.FieldName = "py_eow";
            this.bandedGridColumn4.MinWidth = 80;
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.RowIndex = 1;
            // 
            // colpysales
            // 
            resources.ApplyResources(this.colpysales, "colpysales");
            this.colpysales.DisplayFormat.FormatString = "c2";
            this.colpysales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpysales.FieldName = "py_sales";
            this.colpysales.MinWidth = 100;
            this.colpysales.Name = "colpysales";
            this.colpysales.RowIndex = 1;
            // 
            // f1
            // 
            resources.ApplyResources(this.f1, "f1");
            this.f1.Name = "f1";
            this.f1.RowIndex = 1;
            // 
            // colpy_tickets
            // 
            resources.ApplyResources(this.colpy_tickets, "colpy_tickets");
            this.colpy_tickets.DisplayFormat.FormatString = "n0";
            this.colpy_tickets.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_tickets.FieldName = "py_tickets";
            this.colpy_tickets.Name = "colpy_tickets";
            this.colpy_tickets.RowIndex = 1;
            // 
            // f2
            // 
            resources.ApplyResources(this.f2, "f2");
            this.f2.Name = "f2";
            this.f2.RowIndex = 1;
            // 
            // colpy_units
            // 
            resources.ApplyResources(this.colpy_units, "colpy_units");
            this.colpy_units.DisplayFormat.FormatString = "n0";
            this.colpy_units.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_units.FieldName = "py_units";
            this.colpy_units.MinWidth = 80;
            this.colpy_units.Name = "colpy_units";
            this.colpy_units.RowIndex = 1;
            // 
            // f3
            // 
            resources.ApplyResources(this.f3, "f3");
            this.f3.Name = "f3";
            this.f3.RowIndex = 1;
            // 
            // colpytraffic
            // 
            resources.ApplyResources(this.colpytraffic, "colpytraffic");
            this.colpytraffic.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpytraffic.FieldName = "py_traffic";
            this.colpytraffic.MinWidth = 80;
            this.colpytraffic.Name = "colpytraffic";
            this.colpytraffic.RowIndex = 1;
            this.colpytraffic.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // f4
            // 
            resources.ApplyResources(this.f4, "f4");
            this.f4.Name = "f4";
            this.f4.RowIndex = 1;
            // 
            // colpy_Ads
            // 
            resources.ApplyResources(this.colpy_Ads, "colpy_Ads");
            this.colpy_Ads.DisplayFormat.FormatString = "c2";
            this.colpy_Ads.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_Ads.FieldName = "py_Ads";
            this.colpy_Ads.MinWidth = 80;
            this.colpy_Ads.Name = "colpy_Ads";
            this.colpy_Ads.RowIndex = 1;
            // 
            // colpy_Upt
            // 
            resources.ApplyResources(this.colpy_Upt, "colpy_Upt");
            this.colpy_Upt.DisplayFormat.FormatString = "n2";
            this.colpy_Upt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_Upt.FieldName = "py_Upt";
            this.colpy_Upt.Name = "colpy_Upt";
            this.colpy_Upt.RowIndex = 1;
            // 
            // colpy_Aur
            // 
            resources.ApplyResources(this.colpy_Aur, "colpy_Aur");
            this.colpy_Aur.DisplayFormat.FormatString = "c2";
            this.colpy_Aur.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_Aur.FieldName = "py_Aur";
            this.colpy_Aur.Name = "colpy_Aur";
            this.colpy_Aur.RowIndex = 1;
            // 
            // colpy_Conv
            // 
            resources.ApplyResources(this.colpy_Conv, "colpy_Conv");
            this.colpy_Conv.DisplayFormat.FormatString = "p2";
            this.colpy_Conv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpy_Conv.FieldName = "py_Conv";
            this.colpy_Conv.Name = "colpy_Conv";
            this.colpy_Conv.RowIndex = 1;
            this.colpy_Conv.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colads_pct
            // 
            resources.ApplyResources(this.colads_pct, "colads_pct");
            this.colads_pct.FieldName = "ads_pct";
            this.colads_pct.Name = "colads_pct";
            // 
            // colaur_pct
            // 
            resources.ApplyResources(this.colaur_pct, "colaur_pct");
            this.colaur_pct.FieldName = "aur_pct";
            this.colaur_pct.Name = "colaur_pct";
            // 
            // colupt_pct
            // 
            resources.ApplyResources(this.colupt_pct, "colupt_pct");
            this.colupt_pct.FieldName = "upt_pct";
            this.colupt_pct.Name = "colupt_pct";
            // 
            // FiscalYearMonthlyReviewPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.seNext);
            this.Controls.Add(this.sePrev);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.gridControl1);
            this.Name = "FiscalYearMonthlyReviewPanel";
            this.Load += new System.EventHandler(this.FiscalYearWeeklyReviewPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePrev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit sePrev;
        private DevExpress.XtraEditors.SpinEdit seNext;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Galtefen.JSMS.Application.Controls.JSMSGridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn coly_traffic;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_traffic;
        private DevExpress.XtraGrid.Columns.GridColumn coly_units_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_units_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_tickets_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_tickets_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_year_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_units_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_units_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_tickets_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_tickets_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_month_running;
        private DevExpress.XtraGrid.Columns.GridColumn coly_sales;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_sales;
        private DevExpress.XtraGrid.Columns.GridColumn coly_eow;
        private DevExpress.XtraGrid.Columns.GridColumn coly_sow;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_eow;
        private DevExpress.XtraGrid.Columns.GridColumn colpy_sow;
        private DevExpress.XtraGrid.Columns.GridColumn colfisc_month;
        private DevExpress.XtraGrid.Columns.GridColumn colfisc_week;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colupt_is_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colunits_are_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltraffic_is_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltickets_are_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsales_are_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colaur_is_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colconversion_is_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colads_is_up;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colunits_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltickets_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colupt_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltraffic_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsales_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colaur_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colads_pct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_Conv;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_Aur;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_Upt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_Ads;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpytraffic;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_units;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpy_tickets;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colpysales;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_Conv;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_Aur;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_Upt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_Ads;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn collytraffic;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_units;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coly_tickets;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colysales;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMonth;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWeekNbr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbPY;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbY;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
    }
}
