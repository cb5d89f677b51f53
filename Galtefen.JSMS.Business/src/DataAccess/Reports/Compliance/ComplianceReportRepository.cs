/*
 * Lists active compliance events whose trigger day falls in a date range, projected into
 * ComplianceEventListReportModel rows for reporting.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Compliance;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Compliance;

public class ComplianceReportRepository : IComplianceReportRepository
{
    /// <summary>
    /// The constructor does not set this, so it must be assigned before any query is built.
    /// </summary>
    public Session XpoSession { get; set; }

    public ComplianceReportRepository()
    {
    }

    public IQueryable<ComplianceEventListReportModel> GetComplianceEventsForDateRange(DateTime startDate, DateTime endDate)
    {
        // The query is deferred and runs only when enumerated, so XpoSession must still be usable
        // then. Only the date parts are compared and both ends are inclusive: passing the same day
        // as start and end returns all of that day's events, whatever the times passed.
        return XpoSession.Query<ComplianceEvent>()
            .Where(ev => ev.IsActive)
            .Where(ev => ev.TriggeredDate.Value.Date >= startDate.Date && ev.TriggeredDate.Value.Date <= endDate.Date)
            .Select(ev => new ComplianceEventListReportModel()
            {
                ComplianceEventId = ev.id,
                ActionType = ev.ActionType,
                SourceTriggerCode = ev.SourceTriggerCode,
                TriggerReason = ev.TriggerReason,
                InvoiceId = ev.Invoice.id,
                InvoiceNumber = ev.Invoice.invoiceNumber,
                CustomerId = ev.Customer.id,
                CustomerName = ev.Customer.fullName,
                IsResolved = ev.IsResolved,
                ResolvedBy = ev.ResolvedBy.UserName,
                ResolutionNotes = ev.ResolutionNotes
            });
    }
}
