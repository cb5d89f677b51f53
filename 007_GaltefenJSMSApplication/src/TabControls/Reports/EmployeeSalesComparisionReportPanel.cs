using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of the period by employee beside those of the period compared with
    /// (SalesReportDataProvider.getEmployeePivotSales).
    /// </summary>
    public partial class EmployeeSalesComparisionReportPanel : DateRangeFilteredReportPanel
    {
        public EmployeeSalesComparisionReportPanel()
        {
            InitializeComponent();
            gridEmployeeComparison.rows = (from, to) => SalesReportDataProvider.getInstance(was).getEmployeePivotSales(from, to, _previousStart, _previousEnd);
        }

        public override void refresh()
        {
            takeComparisonPeriod();
            base.refresh();
            refreshControl(gridEmployeeComparison);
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
