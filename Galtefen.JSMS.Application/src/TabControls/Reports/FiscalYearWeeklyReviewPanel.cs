using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The week-by-week review of two fiscal years that the Reports tab opens: it is the review
    /// panel whose screen stands under the name FiscalYearMonthlyReviewPanel (its load handler is
    /// FiscalYearWeeklyReviewPanel_Load and it reads GetFiscalYearWeeklyComparisons).
    /// </summary>
    public class FiscalYearWeeklyReviewPanel : FiscalYearMonthlyReviewPanel
    {
        public FiscalYearWeeklyReviewPanel()
        {
        }

        public FiscalYearWeeklyReviewPanel(IAppSession appSession) : base(appSession)
        {
        }
    }
}
