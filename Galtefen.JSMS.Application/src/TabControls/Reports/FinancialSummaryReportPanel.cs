using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The money of a period: payments by method, payments by type and the gift card activity
    /// (SalesReportDataProvider).
    /// </summary>
    public partial class FinancialSummaryReportPanel : StackedReportPanel
    {
        public FinancialSummaryReportPanel()
        {
            InitializeComponent();
            AddReports(paymentSummaryGridView1, gridPaymentsByType, gridGiftCardActivity);
            gridPaymentsByType.rows = (from, to) => SalesReportDataProvider.getInstance(was).getPaymentsByType(from, to).ToList();
            gridGiftCardActivity.rows = (from, to) => SalesReportDataProvider.getInstance(was).getGiftCardActivity(from, to).ToList();
        }
    }
}
