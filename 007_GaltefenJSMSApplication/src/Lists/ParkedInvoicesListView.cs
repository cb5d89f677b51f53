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
/// a sale open and commits it). A double-click resumes the sale on the sale screen.
/// </summary>
public class ParkedInvoicesListView : BaseListViewControl
{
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

    /// <summary>Once the session is there the list reads the open invoices through it.</summary>
    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
        if (was == null || dataSource != null)
        {
            return;
        }
        dataSource = new XPCollection(was.BeginUnitOfWork(), typeof(Invoice), CriteriaOperator.Parse("state = ?", Invoice.InvoiceState.Open));
        manageGrid(gcParkedInvoices);
    }
}
