using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of the period by vendor beside those of the period compared with
    /// (SalesReportDataProvider.getPivotSales).
    /// </summary>
    public partial class SalesComparisionReportPanel : DateRangeFilteredReportPanel
    {
        public SalesComparisionReportPanel()
        {
            InitializeComponent();
            gridSalesComparison.rows = (from, to) => SalesReportDataProvider.getInstance(was).getPivotSales(from, to, _previousStart, _previousEnd);
        }

        public override void refresh()
        {
            takeComparisonPeriod();
            base.refresh();
            refreshControl(gridSalesComparison);
        }

        private DateTime _previousStart;
        private DateTime _previousEnd;

        /// <summary>
        /// The period compared with: the picker's comparison period where it gives one, else the same
        /// days a year earlier.
        /// </summary>
        private void takeComparisonPeriod()
        {
            if (rptDateSelection1.versus)
            {
                _previousStart = rptDateSelection1.startDateVersus;
                _previousEnd = rptDateSelection1.endDateVersus;
            }
            else
            {
                _previousStart = selectedStartDate.AddYears(-1);
                _previousEnd = selectedEndDate.AddYears(-1);
            }
        }
    }
}
