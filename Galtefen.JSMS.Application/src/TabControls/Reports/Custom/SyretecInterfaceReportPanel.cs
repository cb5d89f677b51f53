/*
 * Loads the accounting interface lines into one grid; on each load the row source builds a new
 * service from was, a sales report provider and the period's start.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Services.Custom.SyretecInterface;

namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    /// <summary>
    /// The accounting interface lines of the period's first day for Syretec (SyretecInterfaceService).
    /// </summary>
    public partial class SyretecInterfaceReportPanel : DateRangeFilteredReportPanel
    {
        public SyretecInterfaceReportPanel()
        {
            InitializeComponent();
            // Only from reaches the service and to is dropped, so moving the period's end changes
            // nothing in the lines shown.
            gridSyretecLines.rows = (from, to) => new SyretecInterfaceService(was, SalesReportDataProvider.getInstance(was), from).GetLines().ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridSyretecLines);
        }
    }
}
