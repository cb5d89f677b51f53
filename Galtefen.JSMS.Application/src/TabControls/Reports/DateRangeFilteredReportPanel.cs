using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.Helpers.DatePeriod;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// A report panel over a period: the period picker (rptDateSelection1, placed by each panel's
    /// designer) sets selectedStartDate / selectedEndDate and asks for a refresh when it changes.
    /// </summary>
    public class DateRangeFilteredReportPanel : ReportPanel
    {
        protected RptDateSelection rptDateSelection1;

        /// <summary>The frame round the report, which the panels' designers place.</summary>
        protected GroupControl groupControl1;

        public DateRangeFilteredReportPanel()
        {
            groupControl1 = new GroupControl { Name = "groupControl1", Dock = DockStyle.Fill };
            Controls.Add(groupControl1);
            rptDateSelection1 = new RptDateSelection { Dock = DockStyle.Top, Name = "rptDateSelection1" };
            rptDateSelection1.RefreshRequested += (s, e) => refresh();
            Controls.Add(rptDateSelection1);
        }

        public DateTime selectedStartDate => rptDateSelection1.startDate;

        public DateTime selectedEndDate => rptDateSelection1.endDate;

        /// <summary>False locks the period picker on the period it shows (the tab's date rights).</summary>
        public bool datesEnabled
        {
            get => rptDateSelection1.datesEnabled;
            set => rptDateSelection1.datesEnabled = value;
        }

        /// <summary>
        /// Hands the session to the period picker and starts it on today; the picker then asks
        /// for the first refresh.
        /// </summary>
        public override void initialize()
        {
            rptDateSelection1.was = was;
            rptDateSelection1.SetSession();
            rptDateSelection1.initWith(DatePeriodCalculator.Period.day, 0, DateTime.Today, DateTime.Today);
        }

        /// <summary>
        /// A panel built while its tab is hidden has no window yet, and its report controls drop
        /// the first refresh; it loads the period when it is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (was != null)
            {
                refresh();
            }
        }

        public override async void refresh()
        {
            base.refresh();
            await RefreshDataAsync();
        }

        /// <summary>Hands the session to one of the panel's report controls and loads it for the period.</summary>
        protected void refreshControl(BaseAsyncDateRangeFilteredReportControl control)
        {
            control.was = was;
            control.refreshData(selectedStartDate, selectedEndDate);
        }

        public virtual Task RefreshDataAsync()
        {
            return Task.CompletedTask;
        }
    }
}
