using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Store.InvoiceScreens;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Lists;

/// <summary>
/// The Sales tab's list of sales, with the columns of 017's RptInvoiceListView. That view is not there on
/// SQLite, so the list reads the invoices with the view's condition (state above 10). A double-click
/// opens the sale on the sale screen. The My tab's parked list is one with its own condition and columns.
/// </summary>
public class InvoiceListView : BaseListViewControl
{
    /// <summary>The condition of RptInvoiceListView (017's RptInvoiceListViewMigration).</summary>
    public static readonly CriteriaOperator SalesCriteria = CriteriaOperator.Parse("state > ?", Invoice.InvoiceState.Open);

    private readonly JSMSGridControl gcInvoices;
    private readonly GridView gvInvoices;
    private readonly CriteriaOperator criteria;

    public InvoiceListView() : this(SalesCriteria,
        new GridColumn { FieldName = nameof(Invoice.invoiceNumber), Caption = "Number", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.invoiceReferenceNumber), Caption = "Reference", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.invoiceType), Caption = "Type", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.state), Caption = "State", Visible = true },
        new GridColumn { FieldName = "customer.fullName", Caption = "Customer", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.subTotal), Caption = "Subtotal", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.tax), Caption = "Tax", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.total), Caption = "Total", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.balance), Caption = "Balance", Visible = true },
        new GridColumn { FieldName = "soldBy.Name", Caption = "Sold By", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.createdTime), Caption = "Created", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.fulfilledDate), Caption = "Fulfilled", Visible = true },
        new GridColumn { FieldName = nameof(Invoice.FiscalDocumentNumber), Caption = "Fiscal Number", Visible = true })
    {
    }

    /// <summary>A list of the invoices the condition names, in the given columns.</summary>
    protected InvoiceListView(CriteriaOperator criteria, params GridColumn[] columns)
    {
        this.criteria = criteria;
        gcInvoices = new JSMSGridControl { Name = "gcInvoices", Dock = DockStyle.Fill };
        gvInvoices = new GridView { Name = "gvInvoices" };
        gcInvoices.MainView = gvInvoices;
        gvInvoices.OptionsBehavior.Editable = false;
        gvInvoices.Columns.AddRange(columns);
        Controls.Add(gcInvoices);
        gcInvoices.BringToFront();
        ListViewItemDoubleClicked += (sender, item) =>
        {
            if (item is Invoice invoice)
            {
                InvoiceScreenController.LoadExisting(invoice.id);
                refreshData();
            }
        };
    }

    /// <summary>Once the session is there the list reads the invoices through it.</summary>
    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
        if (was == null || dataSource != null)
        {
            return;
        }
        dataSource = new XPCollection(was.BeginUnitOfWork(), typeof(Invoice), criteria);
        manageGrid(gcInvoices);
    }
}
