using System;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// A period panel that sets its period beside another (_previousStart, _previousEnd), taken on
    /// each refresh before the panel loads.
    /// </summary>
    public class ComparisonReportPanel : DateRangeFilteredReportPanel
    {
        protected DateTime _previousStart;
        protected DateTime _previousEnd;

        public override void refresh()
        {
            takeComparisonPeriod();
            base.refresh();
        }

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
