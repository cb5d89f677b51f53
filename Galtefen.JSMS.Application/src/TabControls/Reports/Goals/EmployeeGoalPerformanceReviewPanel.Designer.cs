namespace Galtefen.JSMS.Application.TabControls.Reports.Goals
{
    partial class EmployeeGoalPerformanceReviewPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeGoalPerformanceReviewPanel));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            this.bgcPercentToSalesGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gcEmployeeGoals = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.bgvEmplopyeeGoals = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbEmployeeDescription = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bcgEmployeeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbGoals = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.Sales = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcActualSales = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcSalesGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbADS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcActualADS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcADSGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcPercentToADSGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbUPT = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcActualUPT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcUPTGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcPercentToUPTGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbAUR = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcActualAUR = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcAURGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcPercentToAURGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbEmployeeStretch = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gbEmployeeStretchSales = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcEmployeeStretchActualSales = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchSalesGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchPercentToSalesGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbEmployeeStretchADS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcEmplpyeeStretchActualADS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchADSGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchPercentToADSGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbEmployeeStretchUPT = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcEmployeeActualUPT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEployeeStretchUPTGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchPercentToUPTGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbEmpoyeeStretchAUR = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcEmployeeStretchActualAUR = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchAURGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcEmployeeStretchPercentToAURGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.gcGoals = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.bgvGoals = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bgcDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcMTD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcLYResults = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcPercentOfGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcGoalPercentOverLY = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcStretchGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcStretchMTD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcStretchLYResults = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcStretchPercentOfGoal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcStretchGoalPercentOverLY = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.cmbCalendarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSetup = new DevExpress.XtraEditors.SimpleButton();
            this.lkMonths = new DevExpress.XtraEditors.LookUpEdit();
            this.bbRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcEmployeeExportExcel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPeriodDescription = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bsStoreGoals = new System.Windows.Forms.BindingSource(this.components);
            this.bsEmployeeGoals = new System.Windows.Forms.BindingSource(this.components);
            this.gbDescr = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gbGoal = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gbStretch = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployeeGoals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvEmplopyeeGoals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvGoals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalendarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkMonths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEmployeeExportExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreGoals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployeeGoals)).BeginInit();
            this.SuspendLayout();
            // 
            // bgcPercentToSalesGoal
            // 
            resources.ApplyResources(this.bgcPercentToSalesGoal, "bgcPercentToSalesGoal");
            this.bgcPercentToSalesGoal.DisplayFormat.FormatString = "P0";
            this.bgcPercentToSalesGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.bgcPercentToSalesGoal.FieldName = "PercentToSalesGoal";
            this.bgcPercentToSalesGoal.Name = "bgcPercentToSalesGoal";
            this.bgcPercentToSalesGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcPercentToSalesGoal.Summary"))), resources.GetString("bgcPercentToSalesGoal.Summary1"), resources.GetString("bgcPercentToSalesGoal.Summary2"))});
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNext);
            this.layoutControl1.Controls.Add(this.btnPrevious);
            this.layoutControl1.Controls.Add(this.sbPrintReport);
            this.layoutControl1.Controls.Add(this.btnExcel);
            this.layoutControl1.Controls.Add(this.gcEmployeeGoals);
            this.layoutControl1.Controls.Add(this.simpleButton3);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.gcGoals);
            this.layoutControl1.Controls.Add(this.cmbCalendarType);
            this.layoutControl1.Controls.Add(this.btnSetup);
            this.layoutControl1.Controls.Add(this.lkMonths);
            this.layoutControl1.Controls.Add(this.bbRefresh);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(722, 267, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.StyleController = this.layoutControl1;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.StyleController = this.layoutControl1;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.sbPrintReport.Name = "sbPrintReport";
            this.sbPrintReport.StyleController = this.layoutControl1;
            this.sbPrintReport.Click += new System.EventHandler(this.SbPrintReport_Click);
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_16;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.StyleController = this.layoutControl1;
            this.btnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            // 
            // gcEmployeeGoals
            // 
            gridLevelNode1.RelationName = "Level1";
            this.gcEmployeeGoals.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.gcEmployeeGoals, "gcEmployeeGoals");
            this.gcEmployeeGoals.MainView = this.bgvEmplopyeeGoals;
            this.gcEmployeeGoals.margins = null;
            this.gcEmployeeGoals.Name = "gcEmployeeGoals";
            this.gcEmployeeGoals.SetToAutoWidth = false;
            this.gcEmployeeGoals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvEmplopyeeGoals});
            // 
            // bgvEmplopyeeGoals
            // 
            this.bgvEmplopyeeGoals.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbEmployeeDescription,
            this.gbGoals,
            this.gbEmployeeStretch});
            this.bgvEmplopyeeGoals.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bcgEmployeeName,
            this.bgcActualSales,
            this.bgcSalesGoal,
            this.bgcPercentToSalesGoal,
            this.bgcActualADS,
            this.bgcADSGoal,
            this.bgcPercentToADSGoal,
            this.bgcActualUPT,
            this.bgcUPTGoal,
            this.bgcPercentToUPTGoal,
            this.bgcActualAUR,
            this.bgcAURGoal,
            this.bgcPercentToAURGoal,
            this.bgcEmployeeStretchActualSales,
            this.bgcEmployeeStretchSalesGoal,
            this.bgcEmployeeStretchPercentToSalesGoal,
            this.bgcEmplpyeeStretchActualADS,
            this.bgcEmployeeStretchADSGoal,
            this.bgcEmployeeStretchPercentToADSGoal,
            this.bgcEmployeeActualUPT,
            this.bgcEployeeStretchUPTGoal,
            this.bgcEmployeeStretchPercentToUPTGoal,
            this.bgcEmployeeStretchActualAUR,
            this.bgcEmployeeStretchAURGoal,
            this.bgcEmployeeStretchPercentToAURGoal});
            gridFormatRule1.Column = this.bgcPercentToSalesGoal;
            gridFormatRule1.Name = "Formatless100";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.LightPink;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue1.Value1 = "1";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.Column = this.bgcPercentToSalesGoal;
            gridFormatRule2.Name = "FormatGreat100";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.LightGreen;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue2.Value1 = "1";
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.bgvEmplopyeeGoals.FormatRules.Add(gridFormatRule1);
            this.bgvEmplopyeeGoals.FormatRules.Add(gridFormatRule2);
            this.bgvEmplopyeeGoals.GridControl = this.gcEmployeeGoals;
            this.bgvEmplopyeeGoals.Name = "bgvEmplopyeeGoals";
            this.bgvEmplopyeeGoals.OptionsBehavior.Editable = false;
            this.bgvEmplopyeeGoals.OptionsView.ColumnAutoWidth = false;
            this.bgvEmplopyeeGoals.OptionsView.ShowFooter = true;
            this.bgvEmplopyeeGoals.OptionsView.ShowGroupPanel = false;
            this.bgvEmplopyeeGoals.PrintInitialize += new DevExpress.XtraGrid.Views.Base.PrintInitializeEventHandler(this.BgvEmplopyeeGoals_PrintInitialize);
            // 
            // gbEmployeeDescription
            // 
            this.gbEmployeeDescription.Columns.Add(this.bcgEmployeeName);
            resources.ApplyResources(this.gbEmployeeDescription, "gbEmployeeDescription");
            this.gbEmployeeDescription.VisibleIndex = 0;
            // 
            // bcgEmployeeName
            // 
            resources.ApplyResources(this.bcgEmployeeName, "bcgEmployeeName");
            this.bcgEmployeeName.FieldName = "EmployeeName";
            this.bcgEmployeeName.Name = "bcgEmployeeName";
            // 
            // gbGoals
            // 
            this.gbGoals.AppearanceHeader.Options.UseTextOptions = true;
            this.gbGoals.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbGoals, "gbGoals");
            this.gbGoals.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.Sales,
            this.gbADS,
            this.gbUPT,
            this.gbAUR});
            this.gbGoals.VisibleIndex = 1;
            // 
            // Sales
            // 
            this.Sales.AppearanceHeader.Options.UseTextOptions = true;
            this.Sales.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Sales, "Sales");
            this.Sales.Columns.Add(this.bgcActualSales);
            this.Sales.Columns.Add(this.bgcSalesGoal);
            this.Sales.Columns.Add(this.bgcPercentToSalesGoal);
            this.Sales.VisibleIndex = 0;
            // 
            // bgcActualSales
            // 
            resources.ApplyResources(this.bgcActualSales, "bgcActualSales");
            this.bgcActualSales.DisplayFormat.FormatString = "c2";
            this.bgcActualSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcActualSales.FieldName = "ActualSales";
            this.bgcActualSales.Name = "bgcActualSales";
            this.bgcActualSales.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcActualSales.Summary"))), resources.GetString("bgcActualSales.Summary1"), resources.GetString("bgcActualSales.Summary2"))});
            // 
            // bgcSalesGoal
            // 
            resources.ApplyResources(this.bgcSalesGoal, "bgcSalesGoal");
            this.bgcSalesGoal.DisplayFormat.FormatString = "c2";
            this.bgcSalesGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcSalesGoal.FieldName = "SalesGoal";
            this.bgcSalesGoal.Name = "bgcSalesGoal";
            this.bgcSalesGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcSalesGoal.Summary"))), resources.GetString("bgcSalesGoal.Summary1"), resources.GetString("bgcSalesGoal.Summary2"))});
            // 
            // gbADS
            // 
            this.gbADS.AppearanceHeader.Options.UseTextOptions = true;
            this.gbADS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbADS, "gbADS");
            this.gbADS.Columns.Add(this.bgcActualADS);
            this.gbADS.Columns.Add(this.bgcADSGoal);
            this.gbADS.Columns.Add(this.bgcPercentToADSGoal);
            this.gbADS.VisibleIndex = 1;
            // 
            // bgcActualADS
            // 
            resources.ApplyResources(this.bgcActualADS, "bgcActualADS");
            this.bgcActualADS.DisplayFormat.FormatString = "c2";
            this.bgcActualADS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcActualADS.FieldName = "ActualADS";
            this.bgcActualADS.Name = "bgcActualADS";
            this.bgcActualADS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcActualADS.Summary"))), resources.GetString("bgcActualADS.Summary1"), resources.GetString("bgcActualADS.Summary2"))});
            // 
            // bgcADSGoal
            // 
            resources.ApplyResources(this.bgcADSGoal, "bgcADSGoal");
            this.bgcADSGoal.DisplayFormat.FormatString = "c2";
            this.bgcADSGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcADSGoal.FieldName = "ADSGoal";
            this.bgcADSGoal.Name = "bgcADSGoal";
            this.bgcADSGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcADSGoal.Summary"))), resources.GetString("bgcADSGoal.Summary1"), resources.GetString("bgcADSGoal.Summary2"))});
            // 
            // bgcPercentToADSGoal
            // 
            resources.ApplyResources(this.bgcPercentToADSGoal, "bgcPercentToADSGoal");
            this.bgcPercentToADSGoal.DisplayFormat.FormatString = "P0";
            this.bgcPercentToADSGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcPercentToADSGoal.FieldName = "PercentToADSGoal";
            this.bgcPercentToADSGoal.Name = "bgcPercentToADSGoal";
            this.bgcPercentToADSGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcPercentToADSGoal.Summary"))), resources.GetString("bgcPercentToADSGoal.Summary1"), resources.GetString("bgcPercentToADSGoal.Summary2"))});
            // 
            // gbUPT
            // 
            this.gbUPT.AppearanceHeader.Options.UseTextOptions = true;
            this.gbUPT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbUPT, "gbUPT");
            this.gbUPT.Columns.Add(this.bgcActualUPT);
            this.gbUPT.Columns.Add(this.bgcUPTGoal);
            this.gbUPT.Columns.Add(this.bgcPercentToUPTGoal);
            this.gbUPT.VisibleIndex = 2;
            // 
            // bgcActualUPT
            // 
            resources.ApplyResources(this.bgcActualUPT, "bgcActualUPT");
            this.bgcActualUPT.DisplayFormat.FormatString = "n2";
            this.bgcActualUPT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcActualUPT.FieldName = "ActualUPT";
            this.bgcActualUPT.Name = "bgcActualUPT";
            this.bgcActualUPT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcActualUPT.Summary"))), resources.GetString("bgcActualUPT.Summary1"), resources.GetString("bgcActualUPT.Summary2"))});
            // 
            // bgcUPTGoal
            // 
            resources.ApplyResources(this.bgcUPTGoal, "bgcUPTGoal");
            this.bgcUPTGoal.DisplayFormat.FormatString = "n2";
            this.bgcUPTGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcUPTGoal.FieldName = "UPTGoal";
            this.bgcUPTGoal.Name = "bgcUPTGoal";
            this.bgcUPTGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcUPTGoal.Summary"))), resources.GetString("bgcUPTGoal.Summary1"), resources.GetString("bgcUPTGoal.Summary2"))});
            // 
            // bgcPercentToUPTGoal
            // 
            resources.ApplyResources(this.bgcPercentToUPTGoal, "bgcPercentToUPTGoal");
            this.bgcPercentToUPTGoal.DisplayFormat.FormatString = "P0";
            this.bgcPercentToUPTGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcPercentToUPTGoal.FieldName = "PercentToUPTGoal";
            this.bgcPercentToUPTGoal.Name = "bgcPercentToUPTGoal";
            this.bgcPercentToUPTGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcPercentToUPTGoal.Summary"))))});
            // 
            // gbAUR
            // 
            this.gbAUR.AppearanceHeader.Options.UseTextOptions = true;
            this.gbAUR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbAUR, "gbAUR");
            this.gbAUR.Columns.Add(this.bgcActualAUR);
            this.gbAUR.Columns.Add(this.bgcAURGoal);
            this.gbAUR.Columns.Add(this.bgcPercentToAURGoal);
            this.gbAUR.VisibleIndex = 3;
            // 
            // bgcActualAUR
            // 
            resources.ApplyResources(this.bgcActualAUR, "bgcActualAUR");
            this.bgcActualAUR.DisplayFormat.FormatString = "n2";
            this.bgcActualAUR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcActualAUR.FieldName = "ActualAUR";
            this.bgcActualAUR.Name = "bgcActualAUR";
            this.bgcActualAUR.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcActualAUR.Summary"))), resources.GetString("bgcActualAUR.Summary1"), resources.GetString("bgcActualAUR.Summary2"))});
            // 
            // bgcAURGoal
            // 
            resources.ApplyResources(this.bgcAURGoal, "bgcAURGoal");
            this.bgcAURGoal.DisplayFormat.FormatString = "n2";
            this.bgcAURGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcAURGoal.FieldName = "AURGoal";
            this.bgcAURGoal.Name = "bgcAURGoal";
            this.bgcAURGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcAURGoal.Summary"))), resources.GetString("bgcAURGoal.Summary1"), resources.GetString("bgcAURGoal.Summary2"))});
            // 
            // bgcPercentToAURGoal
            // 
            resources.ApplyResources(this.bgcPercentToAURGoal, "bgcPercentToAURGoal");
            this.bgcPercentToAURGoal.DisplayFormat.FormatString = "P0";
            this.bgcPercentToAURGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcPercentToAURGoal.FieldName = "PercentToAURGoal";
            this.bgcPercentToAURGoal.Name = "bgcPercentToAURGoal";
            this.bgcPercentToAURGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcPercentToAURGoal.Summary"))))});
            // 
            // gbEmployeeStretch
            // 
            this.gbEmployeeStretch.AppearanceHeader.Options.UseTextOptions = true;
            this.gbEmployeeStretch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbEmployeeStretch, "gbEmployeeStretch");
            this.gbEmployeeStretch.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbEmployeeStretchSales,
            this.gbEmployeeStretchADS,
            this.gbEmployeeStretchUPT,
            this.gbEmpoyeeStretchAUR});
            this.gbEmployeeStretch.VisibleIndex = 2;
            // 
            // gbEmployeeStretchSales
            // 
            this.gbEmployeeStretchSales.AppearanceHeader.Options.UseTextOptions = true;
            this.gbEmployeeStretchSales.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbEmployeeStretchSales, "gbEmployeeStretchSales");
            this.gbEmployeeStretchSales.Columns.Add(this.bgcEmployeeStretchActualSales);
            this.gbEmployeeStretchSales.Columns.Add(this.bgcEmployeeStretchSalesGoal);
            this.gbEmployeeStretchSales.Columns.Add(this.bgcEmployeeStretchPercentToSalesGoal);
            this.gbEmployeeStretchSales.VisibleIndex = 0;
            // 
            // bgcEmployeeStretchActualSales
            // 
            resources.ApplyResources(this.bgcEmployeeStretchActualSales, "bgcEmployeeStretchActualSales");
            this.bgcEmployeeStretchActualSales.DisplayFormat.FormatString = "c2";
            this.bgcEmployeeStretchActualSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchActualSales.FieldName = "StretchActualSales";
            this.bgcEmployeeStretchActualSales.Name = "bgcEmployeeStretchActualSales";
            this.bgcEmployeeStretchActualSales.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchActualSales.Summary"))), resources.GetString("bgcEmployeeStretchActualSales.Summary1"), resources.GetString("bgcEmployeeStretchActualSales.Summary2"))});
            // 
            // bgcEmployeeStretchSalesGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchSalesGoal, "bgcEmployeeStretchSalesGoal");
            this.bgcEmployeeStretchSalesGoal.DisplayFormat.FormatString = "c2";
            this.bgcEmployeeStretchSalesGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchSalesGoal.FieldName = "StretchSalesGoal";
            this.bgcEmployeeStretchSalesGoal.Name = "bgcEmployeeStretchSalesGoal";
            this.bgcEmployeeStretchSalesGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchSalesGoal.Summary"))), resources.GetString("bgcEmployeeStretchSalesGoal.Summary1"), resources.GetString("bgcEmployeeStretchSalesGoal.Summary2"))});
            // 
            // bgcEmployeeStretchPercentToSalesGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchPercentToSalesGoal, "bgcEmployeeStretchPercentToSalesGoal");
            this.bgcEmployeeStretchPercentToSalesGoal.DisplayFormat.FormatString = "P0";
            this.bgcEmployeeStretchPercentToSalesGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchPercentToSalesGoal.FieldName = "StretchPercentToSalesGoal";
            this.bgcEmployeeStretchPercentToSalesGoal.Name = "bgcEmployeeStretchPercentToSalesGoal";
            this.bgcEmployeeStretchPercentToSalesGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchPercentToSalesGoal.Summary"))))});
            // 
            // gbEmployeeStretchADS
            // 
            this.gbEmployeeStretchADS.AppearanceHeader.Options.UseTextOptions = true;
            this.gbEmployeeStretchADS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbEmployeeStretchADS, "gbEmployeeStretchADS");
            this.gbEmployeeStretchADS.Columns.Add(this.bgcEmplpyeeStretchActualADS);
            this.gbEmployeeStretchADS.Columns.Add(this.bgcEmployeeStretchADSGoal);
            this.gbEmployeeStretchADS.Columns.Add(this.bgcEmployeeStretchPercentToADSGoal);
            this.gbEmployeeStretchADS.VisibleIndex = 1;
            // 
            // bgcEmplpyeeStretchActualADS
            // 
            resources.ApplyResources(this.bgcEmplpyeeStretchActualADS, "bgcEmplpyeeStretchActualADS");
            this.bgcEmplpyeeStretchActualADS.DisplayFormat.FormatString = "c2";
            this.bgcEmplpyeeStretchActualADS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmplpyeeStretchActualADS.FieldName = "StretchActualADS";
            this.bgcEmplpyeeStretchActualADS.Name = "bgcEmplpyeeStretchActualADS";
            this.bgcEmplpyeeStretchActualADS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmplpyeeStretchActualADS.Summary"))), resources.GetString("bgcEmplpyeeStretchActualADS.Summary1"), resources.GetString("bgcEmplpyeeStretchActualADS.Summary2"))});
            // 
            // bgcEmployeeStretchADSGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchADSGoal, "bgcEmployeeStretchADSGoal");
            this.bgcEmployeeStretchADSGoal.DisplayFormat.FormatString = "c2";
            this.bgcEmployeeStretchADSGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchADSGoal.FieldName = "StretchADSGoal";
            this.bgcEmployeeStretchADSGoal.Name = "bgcEmployeeStretchADSGoal";
            this.bgcEmployeeStretchADSGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchADSGoal.Summary"))), resources.GetString("bgcEmployeeStretchADSGoal.Summary1"), resources.GetString("bgcEmployeeStretchADSGoal.Summary2"))});
            // 
            // bgcEmployeeStretchPercentToADSGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchPercentToADSGoal, "bgcEmployeeStretchPercentToADSGoal");
            this.bgcEmployeeStretchPercentToADSGoal.DisplayFormat.FormatString = "P0";
            this.bgcEmployeeStretchPercentToADSGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchPercentToADSGoal.FieldName = "StretchPercentToADSGoal";
            this.bgcEmployeeStretchPercentToADSGoal.Name = "bgcEmployeeStretchPercentToADSGoal";
            this.bgcEmployeeStretchPercentToADSGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchPercentToADSGoal.Summary"))))});
            // 
            // gbEmployeeStretchUPT
            // 
            this.gbEmployeeStretchUPT.AppearanceHeader.Options.UseTextOptions = true;
            this.gbEmployeeStretchUPT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbEmployeeStretchUPT, "gbEmployeeStretchUPT");
            this.gbEmployeeStretchUPT.Columns.Add(this.bgcEmployeeActualUPT);
            this.gbEmployeeStretchUPT.Columns.Add(this.bgcEployeeStretchUPTGoal);
            this.gbEmployeeStretchUPT.Columns.Add(this.bgcEmployeeStretchPercentToUPTGoal);
            this.gbEmployeeStretchUPT.VisibleIndex = 2;
            // 
            // bgcEmployeeActualUPT
            // 
            resources.ApplyResources(this.bgcEmployeeActualUPT, "bgcEmployeeActualUPT");
            this.bgcEmployeeActualUPT.DisplayFormat.FormatString = "n2";
            this.bgcEmployeeActualUPT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeActualUPT.FieldName = "StretchActualUPT";
            this.bgcEmployeeActualUPT.Name = "bgcEmployeeActualUPT";
            this.bgcEmployeeActualUPT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeActualUPT.Summary"))), resources.GetString("bgcEmployeeActualUPT.Summary1"), resources.GetString("bgcEmployeeActualUPT.Summary2"))});
            // 
            // bgcEployeeStretchUPTGoal
            // 
            resources.ApplyResources(this.bgcEployeeStretchUPTGoal, "bgcEployeeStretchUPTGoal");
            this.bgcEployeeStretchUPTGoal.DisplayFormat.FormatString = "n2";
            this.bgcEployeeStretchUPTGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEployeeStretchUPTGoal.FieldName = "StretchUPTGoal";
            this.bgcEployeeStretchUPTGoal.Name = "bgcEployeeStretchUPTGoal";
            this.bgcEployeeStretchUPTGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEployeeStretchUPTGoal.Summary"))), resources.GetString("bgcEployeeStretchUPTGoal.Summary1"), resources.GetString("bgcEployeeStretchUPTGoal.Summary2"))});
            // 
            // bgcEmployeeStretchPercentToUPTGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchPercentToUPTGoal, "bgcEmployeeStretchPercentToUPTGoal");
            this.bgcEmployeeStretchPercentToUPTGoal.DisplayFormat.FormatString = "P0";
            this.bgcEmployeeStretchPercentToUPTGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchPercentToUPTGoal.FieldName = "StretchPercentToUPTGoal";
            this.bgcEmployeeStretchPercentToUPTGoal.Name = "bgcEmployeeStretchPercentToUPTGoal";
            this.bgcEmployeeStretchPercentToUPTGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchPercentToUPTGoal.Summary"))))});
            // 
            // gbEmpoyeeStretchAUR
            // 
            this.gbEmpoyeeStretchAUR.AppearanceHeader.Options.UseTextOptions = true;
            this.gbEmpoyeeStretchAUR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbEmpoyeeStretchAUR, "gbEmpoyeeStretchAUR");
            this.gbEmpoyeeStretchAUR.Columns.Add(this.bgcEmployeeStretchActualAUR);
            this.gbEmpoyeeStretchAUR.Columns.Add(this.bgcEmployeeStretchAURGoal);
            this.gbEmpoyeeStretchAUR.Columns.Add(this.bgcEmployeeStretchPercentToAURGoal);
            this.gbEmpoyeeStretchAUR.VisibleIndex = 3;
            // 
            // bgcEmployeeStretchActualAUR
            // 
            resources.ApplyResources(this.bgcEmployeeStretchActualAUR, "bgcEmployeeStretchActualAUR");
            this.bgcEmployeeStretchActualAUR.DisplayFormat.FormatString = "n2";
            this.bgcEmployeeStretchActualAUR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchActualAUR.FieldName = "StretchActualAUR";
            this.bgcEmployeeStretchActualAUR.Name = "bgcEmployeeStretchActualAUR";
            this.bgcEmployeeStretchActualAUR.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchActualAUR.Summary"))), resources.GetString("bgcEmployeeStretchActualAUR.Summary1"), resources.GetString("bgcEmployeeStretchActualAUR.Summary2"))});
            // 
            // bgcEmployeeStretchAURGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchAURGoal, "bgcEmployeeStretchAURGoal");
            this.bgcEmployeeStretchAURGoal.DisplayFormat.FormatString = "n2";
            this.bgcEmployeeStretchAURGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchAURGoal.FieldName = "StretchAURGoal";
            this.bgcEmployeeStretchAURGoal.Name = "bgcEmployeeStretchAURGoal";
            this.bgcEmployeeStretchAURGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchAURGoal.Summary"))), resources.GetString("bgcEmployeeStretchAURGoal.Summary1"), resources.GetString("bgcEmployeeStretchAURGoal.Summary2"))});
            // 
            // bgcEmployeeStretchPercentToAURGoal
            // 
            resources.ApplyResources(this.bgcEmployeeStretchPercentToAURGoal, "bgcEmployeeStretchPercentToAURGoal");
            this.bgcEmployeeStretchPercentToAURGoal.DisplayFormat.FormatString = "P0";
            this.bgcEmployeeStretchPercentToAURGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcEmployeeStretchPercentToAURGoal.FieldName = "StretchPercentToAURGoal";
            this.bgcEmployeeStretchPercentToAURGoal.Name = "bgcEmployeeStretchPercentToAURGoal";
            this.bgcEmployeeStretchPercentToAURGoal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgcEmployeeStretchPercentToAURGoal.Summary"))))});
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_16;
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.StyleController = this.layoutControl1;
            this.simpleButton3.Click += new System.EventHandler(this.SimpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.StyleController = this.layoutControl1;
            this.simpleButton2.Click += new System.EventHandler(this.SimpleButton2_Click);
            // 
            // gcGoals
            // 
            resources.ApplyResources(this.gcGoals, "gcGoals");
            this.gcGoals.MainView = this.bgvGoals;
            this.gcGoals.margins = null;
            this.gcGoals.Name = "gcGoals";
            this.gcGoals.SetToAutoWidth = false;
            this.gcGoals.ToolTipController = this.toolTipController1;
            this.gcGoals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvGoals});
            // 
            // bgvGoals
            // 
            this.bgvGoals.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbDescr,
            this.gbGoal,
            this.gbStretch});
            this.bgvGoals.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bgcDescription,
            this.bgcMTD,
            this.bgcGoal,
            this.bgcPercentOfGoal,
            this.bgcLYResults,
            this.bgcGoalPercentOverLY,
            this.bgcStretchGoal,
            this.bgcStretchMTD,
            this.bgcStretchPercentOfGoal,
            this.bgcStretchLYResults,
            this.bgcStretchGoalPercentOverLY});
            this.bgvGoals.GridControl = this.gcGoals;
            this.bgvGoals.Name = "bgvGoals";
            this.bgvGoals.OptionsBehavior.Editable = false;
            this.bgvGoals.OptionsCustomization.AllowFilter = false;
            this.bgvGoals.OptionsView.ColumnAutoWidth = false;
            this.bgvGoals.OptionsView.ShowGroupPanel = false;
            this.bgvGoals.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.bgvGoals_CustomColumnDisplayText);
            this.bgvGoals.PrintInitialize += new DevExpress.XtraGrid.Views.Base.PrintInitializeEventHandler(this.BgvGoals_PrintInitialize);
            // 
            // bgcDescription
            // 
            resources.ApplyResources(this.bgcDescription, "bgcDescription");
            this.bgcDescription.FieldName = "Description";
            this.bgcDescription.Name = "bgcDescription";
            this.bgcDescription.OptionsColumn.AllowEdit = false;
            // 
            // bgcGoal
            // 
            resources.ApplyResources(this.bgcGoal, "bgcGoal");
            this.bgcGoal.FieldName = "Goal";
            this.bgcGoal.Name = "bgcGoal";
            // 
            // bgcMTD
            // 
            resources.ApplyResources(this.bgcMTD, "bgcMTD");
            this.bgcMTD.FieldName = "MTD";
            this.bgcMTD.Name = "bgcMTD";
            this.bgcMTD.OptionsColumn.AllowEdit = false;
            this.bgcMTD.OptionsColumn.ReadOnly = true;
            // 
            // bgcLYResults
            // 
            resources.ApplyResources(this.bgcLYResults, "bgcLYResults");
            this.bgcLYResults.FieldName = "LYResults";
            this.bgcLYResults.Name = "bgcLYResults";
            this.bgcLYResults.OptionsColumn.AllowEdit = false;
            // 
            // bgcPercentOfGoal
            // 
            resources.ApplyResources(this.bgcPercentOfGoal, "bgcPercentOfGoal");
            this.bgcPercentOfGoal.DisplayFormat.FormatString = "P0";
            this.bgcPercentOfGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcPercentOfGoal.FieldName = "PercentOfGoal";
            this.bgcPercentOfGoal.Name = "bgcPercentOfGoal";
            this.bgcPercentOfGoal.OptionsColumn.AllowEdit = false;
            // 
            // bgcGoalPercentOverLY
            // 
            resources.ApplyResources(this.bgcGoalPercentOverLY, "bgcGoalPercentOverLY");
            this.bgcGoalPercentOverLY.DisplayFormat.FormatString = "P0";
            this.bgcGoalPercentOverLY.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcGoalPercentOverLY.FieldName = "GoalPercentOverLY";
            this.bgcGoalPercentOverLY.Name = "bgcGoalPercentOverLY";
            this.bgcGoalPercentOverLY.OptionsColumn.AllowEdit = false;
            // 
            // bgcStretchGoal
            // 
            resources.ApplyResources(this.bgcStretchGoal, "bgcStretchGoal");
            this.bgcStretchGoal.DisplayFormat.FormatString = "c2";
            this.bgcStretchGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcStretchGoal.FieldName = "StretchGoal";
            this.bgcStretchGoal.Name = "bgcStretchGoal";
            // 
            // bgcStretchMTD
            // 
            resources.ApplyResources(this.bgcStretchMTD, "bgcStretchMTD");
            this.bgcStretchMTD.FieldName = "StretchMTD";
            this.bgcStretchMTD.Name = "bgcStretchMTD";
            this.bgcStretchMTD.OptionsColumn.AllowEdit = false;
            // 
            // bgcStretchLYResults
            // 
            resources.ApplyResources(this.bgcStretchLYResults, "bgcStretchLYResults");
            this.bgcStretchLYResults.DisplayFormat.FormatString = "c2";
            this.bgcStretchLYResults.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcStretchLYResults.FieldName = "StretchLYResults";
            this.bgcStretchLYResults.Name = "bgcStretchLYResults";
            this.bgcStretchLYResults.OptionsColumn.AllowEdit = false;
            // 
            // bgcStretchPercentOfGoal
            // 
            resources.ApplyResources(this.bgcStretchPercentOfGoal, "bgcStretchPercentOfGoal");
            this.bgcStretchPercentOfGoal.DisplayFormat.FormatString = "P0";
            this.bgcStretchPercentOfGoal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcStretchPercentOfGoal.FieldName = "StretchPercentOfGoal";
            this.bgcStretchPercentOfGoal.Name = "bgcStretchPercentOfGoal";
            this.bgcStretchPercentOfGoal.OptionsColumn.AllowEdit = false;
            // 
            // bgcStretchGoalPercentOverLY
            // 
            resources.ApplyResources(this.bgcStretchGoalPercentOverLY, "bgcStretchGoalPercentOverLY");
            this.bgcStretchGoalPercentOverLY.DisplayFormat.FormatString = "P0";
            this.bgcStretchGoalPercentOverLY.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bgcStretchGoalPercentOverLY.FieldName = "StretchGoalPercentOverLY";
            this.bgcStretchGoalPercentOverLY.Name = "bgcStretchGoalPercentOverLY";
            this.bgcStretchGoalPercentOverLY.OptionsColumn.AllowEdit = false;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // cmbCalendarType
            // 
            resources.ApplyResources(this.cmbCalendarType, "cmbCalendarType");
            this.cmbCalendarType.Name = "cmbCalendarType";
            this.cmbCalendarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbCalendarType.Properties.Buttons"))))});
            this.cmbCalendarType.StyleController = this.layoutControl1;
            this.cmbCalendarType.EditValueChanged += new System.EventHandler(this.CmbCalendarType_EditValueChanged);
            // 
            // btnSetup
            // 
            this.btnSetup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSetup.ImageOptions.Image")));
            resources.ApplyResources(this.btnSetup, "btnSetup");
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.StyleController = this.layoutControl1;
            this.btnSetup.Click += new System.EventHandler(this.BtnSetup_Click);
            // 
            // lkMonths
            // 
            resources.ApplyResources(this.lkMonths, "lkMonths");
            this.lkMonths.Name = "lkMonths";
            this.lkMonths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkMonths.Properties.Buttons"))))});
            this.lkMonths.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkMonths.Properties.Columns"), resources.GetString("lkMonths.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkMonths.Properties.Columns2"), resources.GetString("lkMonths.Properties.Columns3"), ((int)(resources.GetObject("lkMonths.Properties.Columns4"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkMonths.Properties.Columns5"))), resources.GetString("lkMonths.Properties.Columns6"), ((bool)(resources.GetObject("lkMonths.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkMonths.Properties.Columns8"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkMonths.Properties.Columns9"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkMonths.Properties.Columns10"))))});
            this.lkMonths.Properties.DisplayMember = "Item1";
            this.lkMonths.Properties.NullText = resources.GetString("lkMonths.Properties.NullText");
            this.lkMonths.Properties.ValueMember = "Item2";
            this.lkMonths.StyleController = this.layoutControl1;
            this.lkMonths.EditValueChanged += new System.EventHandler(this.LkMonths_EditValueChanged);
            // 
            // bbRefresh
            // 
            resources.ApplyResources(this.bbRefresh, "bbRefresh");
            this.bbRefresh.Name = "bbRefresh";
            this.bbRefresh.StyleController = this.layoutControl1;
            this.bbRefresh.Click += new System.EventHandler(this.bbRefresh_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlGroup1,
            this.layoutControlGroup4,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.lblPeriodDescription,
            this.layoutControlItem8,
            this.layoutControlItem11});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(906, 658);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(545, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(284, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lkMonths;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(250, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(214, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnSetup;
            this.layoutControlItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlItem2.ImageOptions.Image")));
            this.layoutControlItem2.Location = new System.Drawing.Point(829, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(41, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(57, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 52);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(886, 220);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(862, 17);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gcGoals;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(862, 158);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lcEmployeeExportExcel,
            this.layoutControlItem9,
            this.layoutControlItem5});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 272);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(886, 366);
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(804, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcEmployeeExportExcel
            // 
            this.lcEmployeeExportExcel.Control = this.simpleButton3;
            this.lcEmployeeExportExcel.Location = new System.Drawing.Point(804, 0);
            this.lcEmployeeExportExcel.MaxSize = new System.Drawing.Size(29, 26);
            this.lcEmployeeExportExcel.MinSize = new System.Drawing.Size(29, 26);
            this.lcEmployeeExportExcel.Name = "lcEmployeeExportExcel";
            this.lcEmployeeExportExcel.Size = new System.Drawing.Size(29, 26);
            this.lcEmployeeExportExcel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcEmployeeExportExcel.TextSize = new System.Drawing.Size(0, 0);
            this.lcEmployeeExportExcel.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.gcEmployeeGoals;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(862, 295);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton2;
            this.layoutControlItem5.Location = new System.Drawing.Point(833, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(29, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(29, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(29, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.sbPrintReport;
            this.layoutControlItem6.Location = new System.Drawing.Point(858, 26);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(28, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnExcel;
            this.layoutControlItem4.Location = new System.Drawing.Point(830, 26);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(28, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(721, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnNext;
            this.layoutControlItem10.Location = new System.Drawing.Point(368, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(41, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(41, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(41, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbCalendarType;
            this.layoutControlItem3.Location = new System.Drawing.Point(409, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(250, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(131, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.TextSize = new System.Drawing.Size(74, 13);
            // 
            // lblPeriodDescription
            // 
            this.lblPeriodDescription.AllowHotTrack = false;
            this.lblPeriodDescription.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblPeriodDescription.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPeriodDescription.Location = new System.Drawing.Point(257, 0);
            this.lblPeriodDescription.MinSize = new System.Drawing.Size(111, 17);
            this.lblPeriodDescription.Name = "lblPeriodDescription";
            this.lblPeriodDescription.Size = new System.Drawing.Size(111, 26);
            this.lblPeriodDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.lblPeriodDescription, "lblPeriodDescription");
            this.lblPeriodDescription.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblPeriodDescription.TextSize = new System.Drawing.Size(107, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnPrevious;
            this.layoutControlItem8.Location = new System.Drawing.Point(214, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(43, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(43, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(43, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.bbRefresh;
            this.layoutControlItem11.Location = new System.Drawing.Point(721, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(109, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // gbDescr
            // 
            this.gbDescr.Columns.Add(this.bgcDescription);
            resources.ApplyResources(this.gbDescr, "gbDescr");
            this.gbDescr.VisibleIndex = 0;
            // 
            // gbGoal
            // 
            this.gbGoal.AppearanceHeader.Options.UseTextOptions = true;
            this.gbGoal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbGoal, "gbGoal");
            this.gbGoal.Columns.Add(this.bgcMTD);
            this.gbGoal.Columns.Add(this.bgcGoal);
            this.gbGoal.Columns.Add(this.bgcPercentOfGoal);
            this.gbGoal.Columns.Add(this.bgcLYResults);
            this.gbGoal.Columns.Add(this.bgcGoalPercentOverLY);
            this.gbGoal.VisibleIndex = 1;
            // 
            // gbStretch
            // 
            this.gbStretch.AppearanceHeader.Options.UseTextOptions = true;
            this.gbStretch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gbStretch, "gbStretch");
            this.gbStretch.Columns.Add(this.bgcStretchGoal);
            this.gbStretch.Columns.Add(this.bgcStretchMTD);
            this.gbStretch.Columns.Add(this.bgcStretchLYResults);
            this.gbStretch.Columns.Add(this.bgcStretchPercentOfGoal);
            this.gbStretch.Columns.Add(this.bgcStretchGoalPercentOverLY);
            this.gbStretch.VisibleIndex = 2;
            // 
            // EmployeeGoalPerformanceReviewPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "EmployeeGoalPerformanceReviewPanel";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployeeGoals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvEmplopyeeGoals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvGoals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalendarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkMonths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEmployeeExportExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreGoals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployeeGoals)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit lkMonths;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnSetup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCalendarType;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Galtefen.JSMS.Application.Controls.JSMSGridControl gcGoals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvGoals;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcMTD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcLYResults;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPercentOfGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcGoalPercentOverLY;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcStretchGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcStretchMTD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcStretchLYResults;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcStretchPercentOfGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcStretchGoalPercentOverLY;
        private Galtefen.JSMS.Application.Controls.JSMSGridControl gcEmployeeGoals;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem lcEmployeeExportExcel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvEmplopyeeGoals;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bcgEmployeeName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcActualSales;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcSalesGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPercentToSalesGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcActualADS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcADSGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPercentToADSGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcActualUPT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcUPTGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPercentToUPTGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcActualAUR;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcAURGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPercentToAURGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchActualSales;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchSalesGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchPercentToSalesGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmplpyeeStretchActualADS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchADSGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchPercentToADSGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeActualUPT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEployeeStretchUPTGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchPercentToUPTGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchActualAUR;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchAURGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcEmployeeStretchPercentToAURGoal;
        public DevExpress.XtraEditors.SimpleButton btnExcel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        public DevExpress.XtraEditors.SimpleButton sbPrintReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.BindingSource bsStoreGoals;
        private System.Windows.Forms.BindingSource bsEmployeeGoals;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnPrevious;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleLabelItem lblPeriodDescription;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmployeeDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbGoals;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Sales;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbADS;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbUPT;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbAUR;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmployeeStretch;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmployeeStretchSales;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmployeeStretchADS;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmployeeStretchUPT;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbEmpoyeeStretchAUR;
        private DevExpress.XtraEditors.SimpleButton bbRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbDescr;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbGoal;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbStretch;
    }
}
