using System.Linq;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// The invoice's log (Invoice.logEntries: time, kind and message of each entry, oldest first),
    /// read only.
    /// </summary>
    public partial class InvoiceLogViewForm : BaseForm
    {
        public InvoiceLogViewForm(Invoice invoice)
        {
            InitializeComponent();
            Text = "Invoice Log " + (invoice.invoiceNumber ?? invoice.tempNumber);
            gcLog.DataSource = invoice.logEntries.OrderBy(l => l.dateTime).ToList();
        }
    }
}
