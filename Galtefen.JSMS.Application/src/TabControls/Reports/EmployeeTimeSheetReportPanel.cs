/*
 * Stacks two period grids in one panel: total hours per employee, and each time sheet entry. The
 * constructor registers both grids with the stacked base and gives each grid its own query to the
 * employee report provider. This class does not override refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Employees;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The employees' clock entries of the period: the hours by employee and each entry
    /// (EmployeeReportDataProvider).
    /// </summary>
    public partial class EmployeeTimeSheetReportPanel : StackedReportPanel
    {
        public EmployeeTimeSheetReportPanel()
        {
            InitializeComponent();
            // The grids are registered with the base in this order, total hours first and then the
            // entries.
            AddReports(gridTotalHours, gridTimeSheetEntries);
            gridTotalHours.rows = (from, to) => EmployeeReportDataProvider.getInstance(was).GetEmployeeTotalHours(from, to).ToList();
            gridTimeSheetEntries.rows = (from, to) => EmployeeReportDataProvider.getInstance(was).GetEmployeeTimeSheetEntries(from, to).ToList();
        }
    }
}
