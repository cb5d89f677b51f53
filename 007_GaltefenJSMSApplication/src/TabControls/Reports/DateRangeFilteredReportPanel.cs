using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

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

        public override void initialize()
        {
            rptDateSelection1.was = was;
            rptDateSelection1.SetSession();
            base.initialize();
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
