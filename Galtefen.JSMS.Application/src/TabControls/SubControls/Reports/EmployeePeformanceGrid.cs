/*
 * Shows a per-employee sales performance report for a chosen date range in a banded grid with
 * footer totals. dataRefreshStart unbinds the grid and zeroes the store-wide averages.
 * dataRefreshProcess loads the report rows and derives average sales per regular ticket (ADS) and
 * units per ticket (UPT). dataRefreshComplete binds those rows and colours Ads and Upt cells that
 * fall outside a 5% band around each average. A custom footer summary reports the email capture
 * rate as a ratio of column totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Services.Localization;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public class EmployeePeformanceGrid : BaseAsyncDateRangeFilteredReportControl
    {
        /// <summary>
        /// Rows loaded by dataRefreshProcess and bound to the grid by dataRefreshComplete.
        /// </summary>
        private IEnumerable<EmployeePerformanceReport> _dataSource;
        /// <summary>
        /// Running ticket and capture totals shared by the Start, Calculate and Finalize passes of
        /// the custom summary.
        /// </summary>
        private int _n;
        private decimal _t;
        /// <summary>
        /// Store-wide averages. They stay zero when the loaded rows have no regular tickets, and
        /// that turns off the highlighting.
        /// </summary>
        private decimal _averageADS = 0;
        private decimal _averageUPT = 0;

        private IContainer components;
        private JSMSGridControl gridControl1;
        private BindingSource bindingSource1;
        private BandedGridView bandedGridView1;
        private BandedGridColumn colCommissionTotal;
        private BandedGridColumn colHours;
        private BandedGridColumn colReturnRate;
        private BandedGridColumn colReturns;
        private BandedGridColumn colSplitUnits;
        private BandedGridColumn colSplitTickets;
        private BandedGridColumn colSplitSales;
        private BandedGridColumn colRegularUnits;
        private BandedGridColumn colRegularTickets;
        private BandedGridColumn colRegularSales;
        private BandedGridColumn colName;
        private BandedGridColumn colUserId;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn bandedGridColumn7;
        private BandedGridColumn bandedGridColumn6;
        private BandedGridColumn bandedGridColumn5;
        private BandedGridColumn bandedGridColumn4;
        private BandedGridColumn colCompanyIdNumber;
        private BandedGridColumn colSalesPerHour;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand6;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;

        public EmployeePeformanceGrid()
        {
            InitializeComponent();

            // Styling runs after InitializeComponent so the view and its columns already exist.
            GridStyler.styleGridForReportView(gridControl1);

            ServiceLocator.Resolve<ILocalizationHelper>().FormatGridViewCurrency(bandedGridView1);
        }

        protected override void dataRefreshStart()
        {
            // Unbinding here stops the grid from showing the previous range's rows while new data
            // loads.
            gridControl1.DataSource = null;

            _averageADS = 0m;
            _averageUPT = 0m;
            base.dataRefreshStart();
        }

        protected override void dataRefreshComplete()
        {
            gridControl1.DataSource = _dataSource;

            // Old conditions are cleared so thresholds from an earlier refresh do not pile up
            // alongside the new ones.
            bandedGridView1.FormatConditions.Clear();

            // The UPT conditions are inside this check too, so an ADS of zero (for example, when
            // sales total zero) also turns off UPT highlighting.
            if (_averageADS != 0)
            {
                // A band of ±5% around the average: with ADS 100, Ads cells above 105 turn green
                // and cells below 95 turn pink.
                decimal dAverageADSLower = _averageADS - (_averageADS * 0.05m);
                decimal dAverageADSUpper = _averageADS + (_averageADS * 0.05m);
                StyleFormatCondition conADSAboveAverage = new StyleFormatCondition(
                    FormatConditionEnum.Greater, bandedGridView1.Columns.ColumnByFieldName("Ads"), "", dAverageADSUpper);
                StyleFormatCondition conADSBelowAverage = new StyleFormatCondition(
                    FormatConditionEnum.Less, bandedGridView1.Columns.ColumnByFieldName("Ads"), "", dAverageADSLower);

                conADSAboveAverage.Appearance.BackColor = Color.LightGreen;
                conADSBelowAverage.Appearance.BackColor = Color.LightPink;

                bandedGridView1.FormatConditions.Add(conADSAboveAverage);
                bandedGridView1.FormatConditions.Add(conADSBelowAverage);


                decimal dAverageUPTLower = _averageUPT - (_averageUPT * 0.05m);
                decimal dAverageUPTUpper = _averageUPT + (_averageUPT * 0.05m);
                StyleFormatCondition conUPTAboveAverage = new StyleFormatCondition(
                    FormatConditionEnum.Greater, bandedGridView1.Columns.ColumnByFieldName("Upt"), "", dAverageUPTUpper);
                StyleFormatCondition conUPTBelowAverage = new StyleFormatCondition(
                    FormatConditionEnum.Less, bandedGridView1.Columns.ColumnByFieldName("Upt"), "", dAverageUPTLower);

                conUPTAboveAverage.Appearance.BackColor = Color.LightGreen;
                conUPTBelowAverage.Appearance.BackColor = Color.LightPink;

                bandedGridView1.FormatConditions.Add(conUPTAboveAverage);
                bandedGridView1.FormatConditions.Add(conUPTBelowAverage);


            }
            base.dataRefreshComplete();
        }

        protected override void dataRefreshProcess()
        {
            _dataSource = SalesReportDataProvider.getInstance(was).getEmployeePerformanceReport(_fromDate, _toDate, true, false);

            // This guard prevents division by zero when no regular tickets exist. The averages
            // then keep the zeros set by dataRefreshStart.
            if (_dataSource.Sum(r => r.RegularTickets) != 0)
            {
                // A weighted average over all rows, not a mean of each employee's ADS: 5000 in
                // sales over 50 tickets gives 100.
                _averageADS = _dataSource.Sum(r => r.RegularSales) / _dataSource.Sum(r => r.RegularTickets);
                // The decimal cast keeps the division fractional, so 250 units over 100 tickets
                // gives 2.5.
                _averageUPT = (decimal)_dataSource.Sum(r => r.RegularUnits) / _dataSource.Sum(r => r.RegularTickets);
            }

            base.dataRefreshProcess();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            GridHelper.ExportToExcel(bandedGridView1);
        }

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            string name = Galtefen.JSMS.Application.Properties.Resources.EmployeePerformanceSummaryTitle;
            // The preview uses the localized report title and the store name from system settings.
            gridControl1.ShowJSMSPrintPreview(name, was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        private void gridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            GridColumnSummaryItem item = e.Item as GridColumnSummaryItem;
            GridView view = sender as GridView;
            // Only the emailCapturePct footer is computed here. Other summaries are left to the
            // grid.
            if (view == null || item == null || !"emailCapturePct".Equals(item.FieldName)) return;
            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Start:
                    _n = 0;
                    _t = 0;
                    break;
                case CustomSummaryProcess.Calculate:
                    // Totals are gathered from the ticket and capture columns of each row instead
                    // of averaging the per-row percentages. Rows with 10 tickets/5 captures and 30
                    // tickets/3 captures give 8/40 = 0.2.
                    _n += Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "emailTickets"));
                    _t += Convert.ToDecimal(view.GetRowCellValue(e.RowHandle,"emailCaptures"));
                    break;
                case CustomSummaryProcess.Finalize:
                    // A total of zero tickets yields 0 instead of dividing by zero.
                    if (_n == 0) e.TotalValue = 0;
                    else
                    {
                        e.TotalValue = _t/((decimal) _n);
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the summary type, field name and display format from resource entries named key
        /// plus ".Summary", ".Summary1" and ".Summary2". A missing ".Summary" entry throws when
        /// unboxed to SummaryItemType.
        /// </summary>
        private GridColumnSummaryItem CreateSummaryItem(ComponentResourceManager resources, string key)
        {
            return new GridColumnSummaryItem(
                (SummaryItemType)resources.GetObject(key + ".Summary"),
                resources.GetString(key + ".Summary1"),
                resources.GetString(key + ".Summary2"));
        }

        /// <summary>
        /// Gives a numeric column a right-aligned header and applies the format string as a numeric
        /// format.
        /// </summary>
        private void SetupValueColumn(BandedGridColumn column, string formatString, string fieldName, string name)
        {
            column.AppearanceHeader.Options.UseTextOptions = true;
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            column.DisplayFormat.FormatString = formatString;
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.FieldName = fieldName;
            column.Name = name;
        }

        /// <summary>
        /// Builds six bands. gridBand5, which holds the email columns, gets VisibleIndex -1 so it
        /// starts hidden. The view shows a footer for the column summaries, sorts by regular sales
        /// in descending order and routes custom summaries to gridView1_CustomSummaryCalculate.
        /// colSplitTickets binds to "createdSplitTickets" and is set up by hand, without
        /// SetupValueColumn.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeePeformanceGrid));
            gridControl1 = new JSMSGridControl();
            bindingSource1 = new BindingSource(components);
            bandedGridView1 = new BandedGridView();
            gridBand1 = new GridBand();
            colUserId = new BandedGridColumn();
            colCompanyIdNumber = new BandedGridColumn();
            colName = new BandedGridColumn();
            gridBand2 = new GridBand();
            colHours = new BandedGridColumn();
            colCommissionTotal = new BandedGridColumn();
            colSalesPerHour = new BandedGridColumn();
            bandedGridColumn1 = new BandedGridColumn();
            bandedGridColumn2 = new BandedGridColumn();
            bandedGridColumn3 = new BandedGridColumn();
            gridBand6 = new GridBand();
            colRegularSales = new BandedGridColumn();
            colRegularTickets = new BandedGridColumn();
            colRegularUnits = new BandedGridColumn();
            gridBand3 = new GridBand();
            colSplitSales = new BandedGridColumn();
            colSplitTickets = new BandedGridColumn();
            colSplitUnits = new BandedGridColumn();
            gridBand4 = new GridBand();
            colReturns = new BandedGridColumn();
            colReturnRate = new BandedGridColumn();
            gridBand5 = new GridBand();
            bandedGridColumn7 = new BandedGridColumn();
            bandedGridColumn6 = new BandedGridColumn();
            bandedGridColumn5 = new BandedGridColumn();
            bandedGridColumn4 = new BandedGridColumn();
            ((ISupportInitialize)pnlHeader).BeginInit();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)bindingSource1).BeginInit();
            ((ISupportInitialize)bandedGridView1).BeginInit();
            SuspendLayout();

            lblReportName.Appearance.Options.UseTextOptions = true;
            lblReportName.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(lblReportName, "lblReportName");

            resources.ApplyResources(pnlHeader, "pnlHeader");

            sbPrintReport.ImageOptions.Image = (Image)resources.GetObject("sbPrintReport.ImageOptions.Image");
            resources.ApplyResources(sbPrintReport, "sbPrintReport");
            sbPrintReport.Click += sbPrintReport_Click;

            btnExcel.ImageOptions.Image = (Image)resources.GetObject("btnExcel.ImageOptions.Image");
            resources.ApplyResources(btnExcel, "btnExcel");
            btnExcel.Click += btnExcel_Click;

            gridControl1.DataSource = bindingSource1;
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = bandedGridView1;
            gridControl1.margins = null;
            gridControl1.Name = "gridControl1";
            gridControl1.SetToAutoWidth = false;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView1 });

            bindingSource1.DataSource = typeof(EmployeePerformanceReport);

            bandedGridView1.Bands.AddRange(new GridBand[] { gridBand1, gridBand2, gridBand6, gridBand3, gridBand4, gridBand5 });
            bandedGridView1.Columns.AddRange(new BandedGridColumn[]
            {
                colUserId, colCompanyIdNumber, colName, colRegularSales, colRegularTickets, colRegularUnits,
                colSplitSales, bandedGridColumn7, bandedGridColumn6, bandedGridColumn5, bandedGridColumn4,
                colSplitTickets, colSplitUnits, colReturns, colReturnRate, colHours, colCommissionTotal,
                bandedGridColumn1, bandedGridColumn2, bandedGridColumn3, colSalesPerHour
            });
            bandedGridView1.CustomizationFormBounds = new Rectangle(1328, 332, 216, 208);
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ShowFooter = true;
            bandedGridView1.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colRegularSales, ColumnSortOrder.Descending) });
            bandedGridView1.CustomSummaryCalculate += gridView1_CustomSummaryCalculate;

            gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            gridBand1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(gridBand1, "gridBand1");
            gridBand1.Columns.Add(colUserId);
            gridBand1.Columns.Add(colCompanyIdNumber);
            gridBand1.Columns.Add(colName);
            gridBand1.VisibleIndex = 0;

            colUserId.FieldName = "UserId";
            colUserId.Name = "colUserId";

            resources.ApplyResources(colCompanyIdNumber, "colCompanyIdNumber");
            colCompanyIdNumber.FieldName = "CompanyIdNumber";
            colCompanyIdNumber.Name = "colCompanyIdNumber";

            colName.FieldName = "Name";
            colName.Name = "colName";
            resources.ApplyResources(colName, "colName");

            gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(gridBand2, "gridBand2");
            gridBand2.Columns.Add(colHours);
            gridBand2.Columns.Add(colCommissionTotal);
            gridBand2.Columns.Add(colSalesPerHour);
            gridBand2.Columns.Add(bandedGridColumn1);
            gridBand2.Columns.Add(bandedGridColumn2);
            gridBand2.Columns.Add(bandedGridColumn3);
            gridBand2.VisibleIndex = 1;

            resources.ApplyResources(colHours, "colHours");
            SetupValueColumn(colHours, "N2", "Hours", "colHours");
            colHours.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colHours") });

            resources.ApplyResources(colCommissionTotal, "colCommissionTotal");
            SetupValueColumn(colCommissionTotal, "c2", "CommissionTotal", "colCommissionTotal");
            colCommissionTotal.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colCommissionTotal") });

            resources.ApplyResources(colSalesPerHour, "colSalesPerHour");
            SetupValueColumn(colSalesPerHour, "c2", "SalesPerHour", "colSalesPerHour");

            resources.ApplyResources(bandedGridColumn1, "bandedGridColumn1");
            SetupValueColumn(bandedGridColumn1, "c2", "Ads", "bandedGridColumn1");

            resources.ApplyResources(bandedGridColumn2, "bandedGridColumn2");
            SetupValueColumn(bandedGridColumn2, "n2", "Upt", "bandedGridColumn2");

            resources.ApplyResources(bandedGridColumn3, "bandedGridColumn3");
            SetupValueColumn(bandedGridColumn3, "c2", "Aur", "bandedGridColumn3");

            gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            gridBand6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(gridBand6, "gridBand6");
            gridBand6.Columns.Add(colRegularSales);
            gridBand6.Columns.Add(colRegularTickets);
            gridBand6.Columns.Add(colRegularUnits);
            gridBand6.VisibleIndex = 2;

            SetupValueColumn(colRegularSales, "c2", "RegularSales", "colRegularSales");
            colRegularSales.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colRegularSales") });
            resources.ApplyResources(colRegularSales, "colRegularSales");

            SetupValueColumn(colRegularTickets, "n0", "RegularTickets", "colRegularTickets");
            colRegularTickets.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colRegularTickets") });
            resources.ApplyResources(colRegularTickets, "colRegularTickets");

            SetupValueColumn(colRegularUnits, "n0", "RegularUnits", "colRegularUnits");
            colRegularUnits.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colRegularUnits") });
            resources.ApplyResources(colRegularUnits, "colRegularUnits");

            resources.ApplyResources(gridBand3, "gridBand3");
            gridBand3.Columns.Add(colSplitSales);
            gridBand3.Columns.Add(colSplitTickets);
            gridBand3.Columns.Add(colSplitUnits);
            gridBand3.VisibleIndex = 3;

            SetupValueColumn(colSplitSales, "c2", "SplitSales", "colSplitSales");
            colSplitSales.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colSplitSales") });
            resources.ApplyResources(colSplitSales, "colSplitSales");

            colSplitTickets.AppearanceHeader.Options.UseTextOptions = true;
            colSplitTickets.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            resources.ApplyResources(colSplitTickets, "colSplitTickets");
            colSplitTickets.DisplayFormat.FormatString = "n2";
            colSplitTickets.FieldName = "createdSplitTickets";
            colSplitTickets.Name = "colSplitTickets";
            colSplitTickets.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colSplitTickets") });

            SetupValueColumn(colSplitUnits, "n2", "SplitUnits", "colSplitUnits");
            colSplitUnits.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colSplitUnits") });
            resources.ApplyResources(colSplitUnits, "colSplitUnits");

            gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            gridBand4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(gridBand4, "gridBand4");
            gridBand4.Columns.Add(colReturns);
            gridBand4.Columns.Add(colReturnRate);
            gridBand4.VisibleIndex = 4;

            SetupValueColumn(colReturns, "c2", "Returns", "colReturns");
            colReturns.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colReturns") });
            resources.ApplyResources(colReturns, "colReturns");

            SetupValueColumn(colReturnRate, "p2", "ReturnRate", "colReturnRate");
            colReturnRate.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "colReturnRate") });
            resources.ApplyResources(colReturnRate, "colReturnRate");

            resources.ApplyResources(gridBand5, "gridBand5");
            gridBand5.Columns.Add(bandedGridColumn7);
            gridBand5.Columns.Add(bandedGridColumn6);
            gridBand5.Columns.Add(bandedGridColumn5);
            gridBand5.Columns.Add(bandedGridColumn4);
            gridBand5.VisibleIndex = -1;

            resources.ApplyResources(bandedGridColumn7, "bandedGridColumn7");
            SetupValueColumn(bandedGridColumn7, "n0", "emailTickets", "bandedGridColumn7");
            bandedGridColumn7.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "bandedGridColumn7") });

            resources.ApplyResources(bandedGridColumn6, "bandedGridColumn6");
            SetupValueColumn(bandedGridColumn6, "n0", "emailCaptures", "bandedGridColumn6");
            bandedGridColumn6.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "bandedGridColumn6") });

            resources.ApplyResources(bandedGridColumn5, "bandedGridColumn5");
            bandedGridColumn5.DisplayFormat.FormatString = "p2";
            bandedGridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
            bandedGridColumn5.FieldName = "emailCapturePct";
            bandedGridColumn5.Name = "bandedGridColumn5";
            bandedGridColumn5.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "bandedGridColumn5") });

            resources.ApplyResources(bandedGridColumn4, "bandedGridColumn4");
            bandedGridColumn4.DisplayFormat.FormatString = "n0";
            bandedGridColumn4.DisplayFormat.FormatType = FormatType.Numeric;
            bandedGridColumn4.FieldName = "anonInvoices";
            bandedGridColumn4.Name = "bandedGridColumn4";
            bandedGridColumn4.Summary.AddRange(new GridSummaryItem[] { CreateSummaryItem(resources, "bandedGridColumn4") });

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl1);
            Name = "EmployeePeformanceGrid";
            Controls.SetChildIndex(pnlHeader, 0);
            Controls.SetChildIndex(gridControl1, 0);
            ((ISupportInitialize)pnlHeader).EndInit();
            pnlHeader.ResumeLayout(false);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)bindingSource1).EndInit();
            ((ISupportInitialize)bandedGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
