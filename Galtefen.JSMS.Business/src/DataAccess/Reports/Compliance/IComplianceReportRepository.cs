/*
 * Compliance report source with a settable XPO session and a queryable list of compliance events
 * between two dates.
 */
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Compliance
{
    public interface IComplianceReportRepository
    {
        Session XpoSession { get; set; }
        System.Linq.IQueryable<ComplianceEventListReportModel> GetComplianceEventsForDateRange(System.DateTime startDate, System.DateTime endDate);
    }
}
