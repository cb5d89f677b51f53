/*
 * Holds a report's date range and header title. refreshData stores the range and then calls the
 * OnRefreshData hook that subclasses override to reload.
 */
using System;
using Galtefen.JSMS.Business.Helpers.DatePeriod;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class BaseDateRangeFilteredReportControl : BaseSubControl, IFilteredByDateRange
    {
        protected DateTime FromDate;
        protected DateTime ToDate;

        /// <summary>
        /// Reads and writes the header label directly, so it only works once InitializeComponent
        /// has created lblReportName.
        /// </summary>
        protected string Title
        {
            get
            {
                return lblReportName.Text;
            }
            set
            {
                lblReportName.Text = value;
            }
        }

        public BaseDateRangeFilteredReportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the range from an async report control so the new control starts with the same
        /// dates.
        /// </summary>
        public BaseDateRangeFilteredReportControl(BaseAsyncDateRangeFilteredReportControl copyFrom)
        {
            FromDate = copyFrom._fromDate;
            ToDate = copyFrom._toDate;
            InitializeComponent();
        }

        /// <summary>
        /// The range is stored before the hook runs, so overrides see the new FromDate and ToDate;
        /// the order of the two dates is not checked.
        /// </summary>
        public void refreshData(DateTime fromDate, DateTime toDate)
        {
            this.FromDate = fromDate;
            this.ToDate = toDate;
            OnRefreshData();
        }

        public void refreshData(DateTime fromDate, DateTime toDate, DateTime fromDateVersus, DateTime toDateVersus, bool versus, DatePeriodCalculator.Period p)
        {
        }


        public virtual void OnRefreshData()
        { }
    }
}
