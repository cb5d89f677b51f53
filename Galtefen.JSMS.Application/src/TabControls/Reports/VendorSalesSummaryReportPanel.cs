using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of a period by vendor (SalesByVendorGrid); a double-click opens the vendor's lines.
    /// </summary>
    public partial class VendorSalesSummaryReportPanel : DateRangeFilteredReportPanel
    {
        public VendorSalesSummaryReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(salesByVendorGrid1);
        }
    }
}
