/*
 * Builds a pull order check list for a single invoice. The constructor binds the report's invoice
 * collection to a new session, finds the first invoice whose number matches the web order number,
 * and adds it; showIt previews the result.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Reports {
    public class PullOrderCheckListReport {
        private rptPullOrderCheckList rpt;
        private Session _session;

        public PullOrderCheckListReport(AppSession was, string webOrderNumberToPull) {
            rpt = new rptPullOrderCheckList();
            _session = new Session(was.dataLayer);
            // With loading off, the collection holds only the invoice added below instead of
            // querying the database itself.
            rpt.xpInvoice.LoadingEnabled = false;
            rpt.xpInvoice.Session = _session;

            XPQuery<Invoice> invoices = new XPQuery<Invoice>(_session);

            Invoice invoice = invoices.Where(inv => inv.invoiceNumber == webOrderNumberToPull).FirstOrDefault();
            // When no invoice matches, the report is shown with an empty collection.
            if (invoice != null) {
                rpt.xpInvoice.Add(invoice);
            }
        }

        public void showIt() {
            rpt.ShowPreviewDialog();
        }
    }
}
