using System.Collections.Generic;
using System.Windows.Forms;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// A period panel of several reports stacked in equal rows (tlpReports): each panel's designer
    /// creates its report controls, the panel hands them to AddReports, and refresh loads them all
    /// for the period.
    /// </summary>
    public partial class StackedReportPanel : DateRangeFilteredReportPanel
    {
        private readonly List<BaseAsyncDateRangeFilteredReportControl> reports = new List<BaseAsyncDateRangeFilteredReportControl>();

        public StackedReportPanel()
        {
            InitializeComponent();
        }

        /// <summary>Places the report controls one under the other, each in an equal share of the height.</summary>
        protected void AddReports(params BaseAsyncDateRangeFilteredReportControl[] controls)
        {
            tlpReports.RowCount = controls.Length;
            foreach (var control in controls)
            {
                tlpReports.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / controls.Length));
                control.Dock = DockStyle.Fill;
                tlpReports.Controls.Add(control, 0, reports.Count);
                reports.Add(control);
            }
        }

        public override void refresh()
        {
            base.refresh();
            foreach (var report in reports)
            {
                refreshControl(report);
            }
        }
    }
}
