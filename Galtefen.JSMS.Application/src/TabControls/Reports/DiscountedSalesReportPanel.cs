/*
 * Shows the discounted sales of the chosen period; each refresh, after the base refresh, hands was
 * and the picker's period to the grid control.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The discounted sales of the period (DiscountedSalesGridControl).
    /// </summary>
    public partial class DiscountedSalesReportPanel : DateRangeFilteredReportPanel
    {
        public DiscountedSalesReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(discountedSalesGridControl1);
        }
    }
}
