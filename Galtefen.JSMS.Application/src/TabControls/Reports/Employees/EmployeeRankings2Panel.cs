/*
 * Shows a grid that ranks staff by sales metrics for the date range chosen in the base panel. The
 * minimum-sales editor and the inactive-staff checkbox each call RefreshDataAsync. That method
 * builds EmployeeRankingsParameters from the base panel's selected dates and these two filters,
 * awaits the provider, and hands the result to the binding source the grid is bound to. A shared
 * version counter lets only the newest request's result reach the grid. The print and Excel
 * buttons work from the grid's current view, so they use whatever the last refresh loaded.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Galtefen.JSMS.Business.DataAccess.Reports.EmployeeRankings;

namespace Galtefen.JSMS.Application.TabControls.Reports.Employees
{
    /// <summary>
    /// Report panel that ranks staff over the date range chosen in the base panel, filtered by a
    /// minimum sales amount and the inactive-staff switch.
    /// </summary>
    public class EmployeeRankings2Panel : DateRangeFilteredReportPanel
    {
        /// <summary>
        /// Every refresh sends its parameters through this provider.
        /// </summary>
        readonly EmployeeRankingsDataProvider _dataProvider;
        /// <summary>
        /// Incremented once per refresh call and captured locally. It is compared again after the
        /// await so that a stale result is dropped.
        /// </summary>
        int _refreshVersion;

        /// <summary>
        /// The provider is stored before InitializeComponent, so it is already set if any editor
        /// event fires during setup.
        /// </summary>
        public EmployeeRankings2Panel(EmployeeRankingsDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
            InitializeComponent();
        }        

        /// <summary>
        /// Reloads the grid from the current date range and filters. Every filter editor's change
        /// handler calls this.
        /// </summary>
        public override async Task RefreshDataAsync()
        {
            // Null means no minimum is sent to the provider.
            decimal? minSales = null;
            // EditValue may be null or text that does not parse. Both leave minSales null instead
            // of throwing. Parsing uses the current culture, so "1,000.50" parses only where comma
            // groups digits and dot marks decimals.
            if (decimal.TryParse(txtMinimumSales.EditValue?.ToString(), out decimal minSalesIn))
            {
                // Text that does not parse sends null rather than zero, so it means no minimum
                // instead of a minimum of 0.
                minSales = minSalesIn;
            }

            // Swapping the binding source's DataSource rebinds the grid to the new result set. The
            // design-time DataSource is only the model type, so the grid stays empty until the
            // first refresh.
            int version = ++_refreshVersion;
            // The parameters are built before the await. A date range or checkbox change made
            // while this call is pending reaches the provider only through the next refresh.
            var rankings = await _dataProvider.GetEmployeeRankings(new EmployeeRankingsParameters
            {
                StartDate = this.selectedStartDate,
                EndDate = this.selectedEndDate,
                MinimumSalesAmount = minSales,
                IncludeInActive = ckShowInactiveEmployees.Checked
            });
            // Example: the checkbox starts refresh 1, then a typed value starts refresh 2. If
            // refresh 1 returns last, its captured 1 no longer equals 2, so its rows are discarded
            // and the grid keeps refresh 2's result.
            if (version == _refreshVersion)
            {
                employeeRankingsModelBindingSource.DataSource = rankings;
            }
        }

        /// <summary>
        /// The editor fires this in delayed mode, 250 ms after the last keystroke. A typed value
        /// like 1500 causes one reload instead of four.
        /// </summary>
        private async void txtMinimumSales_EditValueChanged(object sender, EventArgs e)
        {
            // Because this handler is async void, the editor does not wait for the reload. An
            // exception from the provider is raised on the UI synchronization context rather than
            // returned to the editor.
            await RefreshDataAsync();
        }

        /// <summary>
        /// Toggling the checkbox reloads at once, with no delay.
        /// </summary>
        private async void ckShowInactiveEmployees_EditValueChanged(object sender, EventArgs e)
        {
            // Each toggle starts its own refresh, so quick toggles can overlap. The version check
            // keeps only the last one's rows.
            await RefreshDataAsync();
        }

        private async void EmployeeRankings2Panel_Load(object sender, EventArgs e)
        {
        }

        private void sb_excel_Click(object sender, EventArgs e)
        {
            // Exports through the shared grid helper, so the spreadsheet follows this view's
            // columns and formats.
            Galtefen.JSMS.Application.Helpers.GridHelper.ExportToExcel(gridView1);

        }

        /// <summary>
        /// If the language setting contains neither "en" nor "es", neither branch runs and the
        /// click shows no preview.
        /// </summary>
        private void sb_print_Click(object sender, EventArgs e)
        {
            // The report title follows the language setting. "en" is checked before "es", so a
            // value containing both gets the English title. The store name setting becomes the
            // preview's second line of text.
            if (Convert.ToString(this.was.settings.system["system.language"]).Contains("en"))
            {
                gridControl1.ShowJSMSPrintPreview("Employee Rankings", this.was.settings.system.getSettingAsString(Business.Constants.SettingKeys.skSystemStoreName), true);
            }
            else
            if (Convert.ToString(this.was.settings.system["system.language"]).Contains("es"))
            {
                gridControl1.ShowJSMSPrintPreview("Ranking de Empleados", this.was.settings.system.getSettingAsString(Business.Constants.SettingKeys.skSystemStoreName), true);
            }

        }

        #region Auto generated code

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
            // components holds the binding source and behavior manager created with it. Child
            // controls in Controls are disposed by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DateTimeRangeClientRuler dateTimeRangeClientRuler1 = new DevExpress.XtraEditors.DateTimeRangeClientRuler();
            gridControl1 = new Controls.JSMSGridControl();
            employeeRankingsModelBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRank = new GridColumn();
            colTotalPoints = new GridColumn();
            colUserId = new GridColumn();
            colUserName = new GridColumn();
            colName = new GridColumn();
            colRegularSales = new GridColumn();
            colRegularTickets = new GridColumn();
            colRegularUnits = new GridColumn();
            colSplitSales = new GridColumn();
            colSplitTickets = new GridColumn();
            colSplitUnits = new GridColumn();
            colReturnedUnits = new GridColumn();
            colReturnedSales = new GridColumn();
            colNetSales = new GridColumn();
            colNetSalesRank = new GridColumn();
            colNetSalesTotalInRank = new GridColumn();
            colNetSalesScore = new GridColumn();
            colNetSalesPercentile = new GridColumn();
            colAds = new GridColumn();
            colAdsRank = new GridColumn();
            colAdsTotalInRank = new GridColumn();
            colAdsScore = new GridColumn();
            colAdsPercentile = new GridColumn();
            colAur = new GridColumn();
            colAurRank = new GridColumn();
            colAurTotalInRank = new GridColumn();
            colAurScore = new GridColumn();
            colAurPercentile = new GridColumn();
            colUpt = new GridColumn();
            colUptRank = new GridColumn();
            colUptTotalInRank = new GridColumn();
            colUptScore = new GridColumn();
            colUptPercentile = new GridColumn();
            colTotalEmployees = new GridColumn();
            panelControl1 = new PanelControl();
            labelControl1 = new LabelControl();
            ckShowInactiveEmployees = new CheckEdit();
            txtMinimumSales = new TextEdit();
            dateTimeRangeControlClient1 = new DateTimeRangeControlClient();
            behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            sb_print = new SimpleButton();
            sb_excel = new SimpleButton();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)employeeRankingsModelBindingSource).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)ckShowInactiveEmployees.Properties).BeginInit();
            ((ISupportInitialize)txtMinimumSales.Properties).BeginInit();
            ((ISupportInitialize)behaviorManager1).BeginInit();
            SuspendLayout();
            // 
            // rptDateSelection1
            // 
            rptDateSelection1.Size = new System.Drawing.Size(1038, 67);
            // 
            // groupControl1
            // 
            groupControl1.Size = new System.Drawing.Size(1042, 92);
            // 
            // gridControl1
            // 
            gridControl1.DataSource = employeeRankingsModelBindingSource;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 144);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(1042, 537);
            gridControl1.TabIndex = 2;
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // employeeRankingsModelBindingSource
            // 
            employeeRankingsModelBindingSource.DataSource = typeof(Business.DataAccess.Reports.EmployeeRankings.EmployeeRankingsModel);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { colRank, colTotalPoints, colUserId, colUserName, colName, colRegularSales, colRegularTickets, colRegularUnits, colSplitSales, colSplitTickets, colSplitUnits, colReturnedUnits, colReturnedSales, colNetSales, colNetSalesRank, colNetSalesTotalInRank, colNetSalesScore, colNetSalesPercentile, colAds, colAdsRank, colAdsTotalInRank, colAdsScore, colAdsPercentile, colAur, colAurRank, colAurTotalInRank, colAurScore, colAurPercentile, colUpt, colUptRank, colUptTotalInRank, colUptScore, colUptPercentile, colTotalEmployees });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colRank
            // 
            colRank.Caption = "Total Ranking";
            colRank.DisplayFormat.FormatString = "n0";
            colRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRank.FieldName = "TotalRank";
            colRank.Name = "colRank";
            colRank.Visible = true;
            colRank.VisibleIndex = 0;
            // 
            // colTotalPoints
            // 
            colTotalPoints.Caption = "Total Points";
            colTotalPoints.DisplayFormat.FormatString = "n0";
            colTotalPoints.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalPoints.FieldName = "TotalScore";
            colTotalPoints.Name = "colTotalPoints";
            colTotalPoints.Visible = true;
            colTotalPoints.VisibleIndex = 1;
            // 
            // colUserId
            // 
            colUserId.FieldName = "UserId";
            colUserId.Name = "colUserId";
            // 
            // colUserName
            // 
            colUserName.FieldName = "UserName";
            colUserName.Name = "colUserName";
            // 
            // colName
            // 
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 2;
            // 
            // colRegularSales
            // 
            colRegularSales.DisplayFormat.FormatString = "c2";
            colRegularSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRegularSales.FieldName = "RegularSales";
            colRegularSales.Name = "colRegularSales";
            // 
            // colRegularTickets
            // 
            colRegularTickets.DisplayFormat.FormatString = "n0";
            colRegularTickets.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRegularTickets.FieldName = "RegularTickets";
            colRegularTickets.Name = "colRegularTickets";
            // 
            // colRegularUnits
            // 
            colRegularUnits.DisplayFormat.FormatString = "n0";
            colRegularUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRegularUnits.FieldName = "RegularUnits";
            colRegularUnits.Name = "colRegularUnits";
            // 
            // colSplitSales
            // 
            colSplitSales.DisplayFormat.FormatString = "c2";
            colSplitSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colSplitSales.FieldName = "SplitSales";
            colSplitSales.Name = "colSplitSales";
            // 
            // colSplitTickets
            // 
            colSplitTickets.DisplayFormat.FormatString = "n0";
            colSplitTickets.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colSplitTickets.FieldName = "SplitTickets";
            colSplitTickets.Name = "colSplitTickets";
            // 
            // colSplitUnits
            // 
            colSplitUnits.DisplayFormat.FormatString = "n0";
            colSplitUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colSplitUnits.FieldName = "SplitUnits";
            colSplitUnits.Name = "colSplitUnits";
            // 
            // colReturnedUnits
            // 
            colReturnedUnits.DisplayFormat.FormatString = "n0";
            colReturnedUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colReturnedUnits.FieldName = "ReturnedUnits";
            colReturnedUnits.Name = "colReturnedUnits";
            // 
            // colReturnedSales
            // 
            colReturnedSales.DisplayFormat.FormatString = "c2";
            colReturnedSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colReturnedSales.FieldName = "ReturnedSales";
            colReturnedSales.Name = "colReturnedSales";
            // 
            // colNetSales
            // 
            colNetSales.DisplayFormat.FormatString = "c2";
            colNetSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNetSales.FieldName = "NetSales";
            colNetSales.Name = "colNetSales";
            colNetSales.Visible = true;
            colNetSales.VisibleIndex = 3;
            // 
            // colNetSalesRank
            // 
            colNetSalesRank.Caption = "Sales Ranking";
            colNetSalesRank.DisplayFormat.FormatString = "n0";
            colNetSalesRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNetSalesRank.FieldName = "NetSalesRank";
            colNetSalesRank.Name = "colNetSalesRank";
            colNetSalesRank.Visible = true;
            colNetSalesRank.VisibleIndex = 4;
            // 
            // colNetSalesTotalInRank
            // 
            colNetSalesTotalInRank.DisplayFormat.FormatString = "n0";
            colNetSalesTotalInRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNetSalesTotalInRank.FieldName = "NetSalesTotalInRank";
            colNetSalesTotalInRank.Name = "colNetSalesTotalInRank";
            // 
            // colNetSalesScore
            // 
            colNetSalesScore.DisplayFormat.FormatString = "n0";
            colNetSalesScore.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNetSalesScore.FieldName = "NetSalesScore";
            colNetSalesScore.Name = "colNetSalesScore";
            // 
            // colNetSalesPercentile
            // 
            colNetSalesPercentile.DisplayFormat.FormatString = "p2";
            colNetSalesPercentile.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNetSalesPercentile.FieldName = "NetSalesPercentile";
            colNetSalesPercentile.Name = "colNetSalesPercentile";
            // 
            // colAds
            // 
            colAds.Caption = "ADS";
            colAds.DisplayFormat.FormatString = "c2";
            colAds.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAds.FieldName = "Ads";
            colAds.Name = "colAds";
            colAds.Visible = true;
            colAds.VisibleIndex = 5;
            // 
            // colAdsRank
            // 
            colAdsRank.Caption = "ADS Ranking";
            colAdsRank.DisplayFormat.FormatString = "n0";
            colAdsRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAdsRank.FieldName = "AdsRank";
            colAdsRank.Name = "colAdsRank";
            colAdsRank.Visible = true;
            colAdsRank.VisibleIndex = 6;
            // 
            // colAdsTotalInRank
            // 
            colAdsTotalInRank.DisplayFormat.FormatString = "n0";
            colAdsTotalInRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAdsTotalInRank.FieldName = "AdsTotalInRank";
            colAdsTotalInRank.Name = "colAdsTotalInRank";
            // 
            // colAdsScore
            // 
            colAdsScore.DisplayFormat.FormatString = "n0";
            colAdsScore.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAdsScore.FieldName = "AdsScore";
            colAdsScore.Name = "colAdsScore";
            // 
            // colAdsPercentile
            // 
            colAdsPercentile.DisplayFormat.FormatString = "p2";
            colAdsPercentile.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAdsPercentile.FieldName = "AdsPercentile";
            colAdsPercentile.Name = "colAdsPercentile";
            // 
            // colAur
            // 
            colAur.Caption = "AUR";
            colAur.DisplayFormat.FormatString = "c2";
            colAur.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAur.FieldName = "Aur";
            colAur.Name = "colAur";
            colAur.Visible = true;
            colAur.VisibleIndex = 9;
            // 
            // colAurRank
            // 
            colAurRank.Caption = "AUR Ranking";
            colAurRank.DisplayFormat.FormatString = "n0";
            colAurRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAurRank.FieldName = "AurRank";
            colAurRank.Name = "colAurRank";
            colAurRank.Visible = true;
            colAurRank.VisibleIndex = 10;
            // 
            // colAurTotalInRank
            // 
            colAurTotalInRank.DisplayFormat.FormatString = "n0";
            colAurTotalInRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAurTotalInRank.FieldName = "AurTotalInRank";
            colAurTotalInRank.Name = "colAurTotalInRank";
            // 
            // colAurScore
            // 
            colAurScore.DisplayFormat.FormatString = "n0";
            colAurScore.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAurScore.FieldName = "AurScore";
            colAurScore.Name = "colAurScore";
            // 
            // colAurPercentile
            // 
            colAurPercentile.DisplayFormat.FormatString = "p2";
            colAurPercentile.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAurPercentile.FieldName = "AurPercentile";
            colAurPercentile.Name = "colAurPercentile";
            // 
            // colUpt
            // 
            colUpt.Caption = "UPT";
            colUpt.DisplayFormat.FormatString = "n2";
            colUpt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUpt.FieldName = "Upt";
            colUpt.Name = "colUpt";
            colUpt.Visible = true;
            colUpt.VisibleIndex = 7;
            // 
            // colUptRank
            // 
            colUptRank.Caption = "UPT Ranking";
            colUptRank.DisplayFormat.FormatString = "n0";
            colUptRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUptRank.FieldName = "UptRank";
            colUptRank.Name = "colUptRank";
            colUptRank.Visible = true;
            colUptRank.VisibleIndex = 8;
            // 
            // colUptTotalInRank
            // 
            colUptTotalInRank.DisplayFormat.FormatString = "n0";
            colUptTotalInRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUptTotalInRank.FieldName = "UptTotalInRank";
            colUptTotalInRank.Name = "colUptTotalInRank";
            // 
            // colUptScore
            // 
            colUptScore.DisplayFormat.FormatString = "n0";
            colUptScore.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUptScore.FieldName = "UptScore";
            colUptScore.Name = "colUptScore";
            // 
            // colUptPercentile
            // 
            colUptPercentile.DisplayFormat.FormatString = "p2";
            colUptPercentile.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUptPercentile.FieldName = "UptPercentile";
            colUptPercentile.Name = "colUptPercentile";
            // 
            // colTotalEmployees
            // 
            colTotalEmployees.DisplayFormat.FormatString = "n0";
            colTotalEmployees.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalEmployees.FieldName = "TotalEmployees";
            colTotalEmployees.Name = "colTotalEmployees";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(sb_print);
            panelControl1.Controls.Add(sb_excel);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(ckShowInactiveEmployees);
            panelControl1.Controls.Add(txtMinimumSales);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 92);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1042, 52);
            panelControl1.TabIndex = 3;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(11, 8);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(68, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Minimum Sales";
            // 
            // ckShowInactiveEmployees
            // 
            ckShowInactiveEmployees.Location = new System.Drawing.Point(131, 27);
            ckShowInactiveEmployees.Name = "ckShowInactiveEmployees";
            ckShowInactiveEmployees.Properties.Caption = "Show Inactive Employees";
            ckShowInactiveEmployees.Size = new System.Drawing.Size(197, 20);
            ckShowInactiveEmployees.TabIndex = 1;
            ckShowInactiveEmployees.EditValueChanged += ckShowInactiveEmployees_EditValueChanged;
            // 
            // txtMinimumSales
            // 
            txtMinimumSales.Location = new System.Drawing.Point(10, 27);
            txtMinimumSales.Name = "txtMinimumSales";
            txtMinimumSales.Properties.EditFormat.FormatString = "c2";
            txtMinimumSales.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtMinimumSales.Properties.EditValueChangedDelay = 250;
            txtMinimumSales.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Delayed;
            txtMinimumSales.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtMinimumSales.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtMinimumSales.Properties.MaskSettings.Set("mask", "f");
            txtMinimumSales.Properties.UseMaskAsDisplayFormat = true;
            txtMinimumSales.Properties.ValidateOnEnterKey = true;
            txtMinimumSales.Size = new System.Drawing.Size(100, 20);
            txtMinimumSales.TabIndex = 0;
            txtMinimumSales.EditValueChanged += txtMinimumSales_EditValueChanged;
            // 
            // dateTimeRangeControlClient1
            // 
            dateTimeRangeControlClient1.LabelFormatString = "";
            dateTimeRangeControlClient1.Minimum = new DateTime(0L);
            dateTimeRangeControlClient1.Rulers.Add(dateTimeRangeClientRuler1);
            // 
            // sb_print
            // 
            sb_print.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            sb_print.ImageOptions.Image = Properties.Resources.printer;
            sb_print.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            sb_print.Location = new System.Drawing.Point(1013, 25);
            sb_print.Name = "sb_print";
            sb_print.Size = new System.Drawing.Size(24, 24);
            sb_print.TabIndex = 4;
            sb_print.Click += sb_print_Click;
            // 
            // sb_excel
            // 
            sb_excel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            sb_excel.ImageOptions.Image = Properties.Resources.Excel_16;
            sb_excel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            sb_excel.Location = new System.Drawing.Point(983, 25);
            sb_excel.Name = "sb_excel";
            sb_excel.Size = new System.Drawing.Size(24, 24);
            sb_excel.TabIndex = 3;
            sb_excel.Click += sb_excel_Click;
            // 
            // EmployeeRankings2Panel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl1);
            Controls.Add(panelControl1);
            Name = "EmployeeRankings2Panel";
            Controls.SetChildIndex(groupControl1, 0);
            Controls.SetChildIndex(panelControl1, 0);
            Controls.SetChildIndex(gridControl1, 0);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)employeeRankingsModelBindingSource).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)ckShowInactiveEmployees.Properties).EndInit();
            ((ISupportInitialize)txtMinimumSales.Properties).EndInit();
            ((ISupportInitialize)behaviorManager1).EndInit();
            ResumeLayout(false);

        }

        #endregion
        private Controls.JSMSGridControl gridControl1;
        /// <summary>
        /// Columns appear by VisibleIndex, not by their order in the Columns list. UPT (7, 8)
        /// therefore sits before AUR (9, 10) even though AUR is added first.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource employeeRankingsModelBindingSource;
        /// <summary>
        /// Columns with no Visible or VisibleIndex set, such as this one, are bound to the model
        /// but hidden. Only the twelve columns set visible in InitializeComponent are shown.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colRegularSales;
        private DevExpress.XtraGrid.Columns.GridColumn colRegularTickets;
        private DevExpress.XtraGrid.Columns.GridColumn colRegularUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colSplitSales;
        private DevExpress.XtraGrid.Columns.GridColumn colSplitTickets;
        private DevExpress.XtraGrid.Columns.GridColumn colSplitUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnedUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnedSales;
        private DevExpress.XtraGrid.Columns.GridColumn colNetSales;
        private DevExpress.XtraGrid.Columns.GridColumn colNetSalesRank;
        private DevExpress.XtraGrid.Columns.GridColumn colNetSalesTotalInRank;
        private DevExpress.XtraGrid.Columns.GridColumn colNetSalesScore;
        private DevExpress.XtraGrid.Columns.GridColumn colNetSalesPercentile;
        private DevExpress.XtraGrid.Columns.GridColumn colAds;
        private DevExpress.XtraGrid.Columns.GridColumn colAdsRank;
        private DevExpress.XtraGrid.Columns.GridColumn colAdsTotalInRank;
        private DevExpress.XtraGrid.Columns.GridColumn colAdsScore;
        private DevExpress.XtraGrid.Columns.GridColumn colAdsPercentile;
        private DevExpress.XtraGrid.Columns.GridColumn colAur;
        private DevExpress.XtraGrid.Columns.GridColumn colAurRank;
        private DevExpress.XtraGrid.Columns.GridColumn colAurTotalInRank;
        private DevExpress.XtraGrid.Columns.GridColumn colAurScore;
        private DevExpress.XtraGrid.Columns.GridColumn colAurPercentile;
        private DevExpress.XtraGrid.Columns.GridColumn colUpt;
        private DevExpress.XtraGrid.Columns.GridColumn colUptRank;
        private DevExpress.XtraGrid.Columns.GridColumn colUptTotalInRank;
        private DevExpress.XtraGrid.Columns.GridColumn colUptScore;
        private DevExpress.XtraGrid.Columns.GridColumn colUptPercentile;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalEmployees;
        /// <summary>
        /// The binding uses FieldName, not the column name: colRank reads TotalRank and
        /// colTotalPoints reads TotalScore. A rename in the model must update FieldName.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colRank;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPoints;
        private PanelControl panelControl1;
        /// <summary>
        /// Uses a numeric mask with allowNull=False and fires EditValueChanged in delayed mode. It
        /// is the only filter whose changes are debounced.
        /// </summary>
        private TextEdit txtMinimumSales;
        private DateTimeRangeControlClient dateTimeRangeControlClient1;
        private CheckEdit ckShowInactiveEmployees;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private LabelControl labelControl1;
        /// <summary>
        /// Both export buttons are anchored bottom-right, so they stay at the panel's right edge
        /// when the panel is resized.
        /// </summary>
        private SimpleButton sb_print;
        private SimpleButton sb_excel;

        #endregion
    }
}
