/*
 * Shows an XtraReport in the embedded print control after a data refresh finishes, and detaches
 * and drops it when a new refresh starts.
 */
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class BaseAsyncXtraReportContainerControl : BaseAsyncDateRangeFilteredReportControl
    {
        protected XtraReport Report { get; set; }

        public BaseAsyncXtraReportContainerControl()
        {
            InitializeComponent();
        }

        protected override void
            dataRefreshComplete()
        {
            // Report is null after dataRefreshStart, so it must be assigned again before this runs
            // or this line throws.
            this.printControl1.PrintingSystem = Report.PrintingSystem;
            Report.CreateDocument(true);
            base.dataRefreshComplete();
        }

        protected override void dataRefreshStart()
        {
            this.printControl1.PrintingSystem = null;
            Report = null;
            base.dataRefreshStart();
        }
    }
}
