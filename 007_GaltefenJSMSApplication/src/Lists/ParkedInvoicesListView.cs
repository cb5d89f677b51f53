using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Store.InvoiceScreens;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Lists;

/// <summary>
/// The My tab's list of parked sales: the invoices still open (InvoiceManager.parkInvoice keeps
/// a sale open and commits it), layaways in progress, orders ready to ship or pick up, and
/// fulfilled sales still waiting for their fiscal document. A double-click resumes the sale on the
/// sale screen.
/// </summary>
public class ParkedInvoicesListView : BaseListViewControl
{
    /// <summary>The condition of the parked view (017's UpdateToParkedListView, read through RptParkedInvoice).</summary>
    public static readonly CriteriaOperator ParkedCriteria = CriteriaOperator.Parse(
        "(state < ? And source = ?) Or state = ? Or state = ? Or (state = ? And IsFiscalRequired = True And FiscalDocumentGenerated = False)",
        Invoice.InvoiceState.ReadyForShip, Invoice.InvoiceSource.Store, Invoice.InvoiceState.ReadyForShip,
        Invoice.InvoiceState.ReadyForPickup, Invoice.InvoiceState.Fulfilled);

    private readonly JSMSGridControl gcParkedInvoices;
    private readonly GridView gvParkedInvoices;

    public ParkedInvoicesListView()
    {
        gcParkedInvoices = new JSMSGridControl { Name = "gcParkedInvoices", Dock = DockStyle.Fill };
        gvParkedInvoices = new GridView { Name = "gvParkedInvoices" };
        gcParkedInvoices.MainView = gvParkedInvoices;
        gvParkedInvoices.OptionsBehavior.Editable = false;
        gvParkedInvoices.Columns.AddRange(new[]
        {
            new GridColumn { FieldName = nameof(Invoice.tempNumber), Caption = "Number", Visible = true },
            new GridColumn { FieldName = "customer.fullName", Caption = "Customer", Visible = true },
            new GridColumn { FieldName = nameof(Invoice.total), Caption = "Total", Visible = true },
            new GridColumn { FieldName = nameof(Invoice.ParkedComments), Caption = "Comments", Visible = true }
        });
        Controls.Add(gcParkedInvoices);
        gcParkedInvoices.BringToFront();
        ListViewItemDoubleClicked += (sender, item) =>
        {
            if (item is Invoice invoice)
            {
                InvoiceScreenController.LoadExisting(invoice.id);
                refreshData();
            }
        };
    }

    public IAppSession AppSession { get; set; }

    /// <summary>Once the session is there the list reads the parked invoices through it.</summary>
    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
        if (was == null || dataSource != null)
        {
            return;
        }
        dataSource = new XPCollection(was.BeginUnitOfWork(), typeof(Invoice), ParkedCriteria);
        manageGrid(gcParkedInvoices);
    }
}
