using System.Linq;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Confirms the cancellation of a layaway: it shows the layaway's total, its payments and what
    /// was paid, which the cancellation reverses (each payment gets a linked negative copy and the
    /// lines go to zero). Yes goes on with the cancellation, No keeps the layaway.
    /// </summary>
    public partial class InvoiceCancelLayaway : BaseForm
    {
        public InvoiceCancelLayaway(AppSession was, Invoice invoice)
        {
            InitializeComponent();
            Text = "Cancel Layaway " + (invoice.invoiceNumber ?? invoice.tempNumber);
            var paid = invoice.payments.Where(p => p.posted).Sum(p => p.amount);
            lblSummary.Text = string.Format("Customer: {0}{4}Total: {1:n2}   Paid: {2:n2}   Balance: {3:n2}{4}The payments below are reversed and the lines set to zero.",
                invoice.customer?.fullName ?? "", invoice.total, paid, invoice.total - paid, System.Environment.NewLine);
            gcPayments.DataSource = invoice.payments.ToList();
        }
    }
}
