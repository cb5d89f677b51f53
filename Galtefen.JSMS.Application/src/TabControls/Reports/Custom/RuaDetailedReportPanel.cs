/*
 * Lists the RUA invoice detail of the chosen period in one grid: the constructor gives the grid
 * its row source, and each refresh hands the session and the picker's period to that grid.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    /// <summary>
    /// The RUA report of the period with each invoice's payments
    /// (SalesReportDataProvider.GetRUAInvoiceDetailReport, payment detailed).
    /// </summary>
    public partial class RuaDetailedReportPanel : DateRangeFilteredReportPanel
    {
        public RuaDetailedReportPanel()
        {
            InitializeComponent();
            // The lambda reads was when the grid calls it, not when the panel is built, so each
            // load uses the session the panel holds at that time.
            gridRuaDetail.rows = (from, to) => SalesReportDataProvider.getInstance(was).GetRUAInvoiceDetailReport(from, to, true).ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridRuaDetail);
        }
    }
}
