/*
 * Shows the employee performance grid for the chosen period, and reloads it whenever the panel is
 * refreshed.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The employees' performance of the period (EmployeePeformanceGrid).
    /// </summary>
    public partial class EmployeePerformancePanel : DateRangeFilteredReportPanel
    {
        public EmployeePerformancePanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();
            // The base refresh runs first, and only then is this panel's one grid reloaded.
            refreshControl(employeePeformanceGrid1);
        }
    }
}
