/*
 * Ranks employees by sales over a date range, filtered by a minimum and by whether inactive
 * employees are included. Refresh copies both filter editors into fields before reloading, and the
 * grid's row source reads those fields. A change in either editor refreshes the panel again.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports.Employees
{
    /// <summary>
    /// The employees ranked by their sales of the period, from the chosen minimum and with or without
    /// the inactive ones (SalesReportDataProvider.getEmployeeRankings).
    /// </summary>
    public partial class EmployeeRankingsPanel : DateRangeFilteredReportPanel
    {
        public EmployeeRankingsPanel()
        {
            InitializeComponent();
            gridEmployeeRankings.rows = (from, to) => SalesReportDataProvider.getInstance(was).getEmployeeRankings(from, to, _inactiveEmployees, _minimum).ToList();
        }

        public override void refresh()
        {
            // Convert.ToInt32 rounds a decimal to the nearest whole number, with ties going to the
            // even one: 3.7 gives 4 and 2.5 gives 2. An empty editor counts as 0.
            _minimum = Convert.ToInt32(seMinimum.EditValue ?? 0);
            _inactiveEmployees = ckInactiveEmployees.Checked;
            // Both fields must be set before the grid reloads, because its lambda reads them.
            base.refresh();
            refreshControl(gridEmployeeRankings);
        }

        private int _minimum;
        private bool _inactiveEmployees;

        private void filter_Changed(object sender, EventArgs e)
        {
            // Does nothing while was is null.
            if (was != null)
            {
                refresh();
            }
        }
    }
}
