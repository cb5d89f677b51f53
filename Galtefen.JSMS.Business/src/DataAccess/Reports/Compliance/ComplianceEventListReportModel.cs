/*
 * Flat report row for one compliance event: trigger action and reason, linked invoice and
 * customer, and resolution state. ComplianceReportRepository fills it by projection; the invoice,
 * customer and resolver fields are nullable.
 */
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.Charm.Objects.Specs.Store.Compliance;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Compliance;

public class ComplianceEventListReportModel
{
    public int ComplianceEventId { get; set; }
    public TriggerActionTypes ActionType { get; set; }
    public string? SourceTriggerCode { get; set; }
    public string? TriggerReason { get; set; }
    public int? InvoiceId { get; set; }
    public string? InvoiceNumber { get; set; }
    public int? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public bool IsResolved { get; set; }
    public string? ResolvedBy { get; set; }
    public string? ResolutionNotes { get; set; }
}
