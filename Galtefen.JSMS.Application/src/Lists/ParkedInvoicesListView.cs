using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Lists;

/// <summary>
/// The My tab's list of parked sales: the invoices still open (InvoiceManager.parkInvoice keeps
/// a sale open and commits it), layaways in progress, orders ready to ship or pick up, and
/// fulfilled sales still waiting for their fiscal document. A double-click resumes the sale on the
/// sale screen.
/// </summary>
public class ParkedInvoicesListView : InvoiceListView
{
    /// <summary>The condition of the parked view (017's UpdateToParkedListView, read through RptParkedInvoice).</summary>
    public static readonly CriteriaOperator ParkedCriteria = CriteriaOperator.Parse(
        "(state < ? And source = ?) Or state = ? Or state = ? Or (state = ? And IsFiscalRequired = True And FiscalDocumentGenerated = False)",
        Invoice.InvoiceState.ReadyForShip, Invoice.InvoiceSource.Store, Invoice.InvoiceState.ReadyForShip,
        Invoice.InvoiceState.ReadyForPickup, Invoice.InvoiceState.Fulfilled);

    public ParkedInvoicesListView() : base(ParkedCriteria,
        new GridColumn { FieldName = nameof(Invoice.tempNumber), Caption = "Number", Visible = true },
        new GridColumn { FieldName = "customer.fullName", Caption = "Customer", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.total), Caption = "Total", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.ParkedComments), Caption = "Comments", Visible = true })
    {
    }

    public IAppSession AppSession { get; set; }
}
