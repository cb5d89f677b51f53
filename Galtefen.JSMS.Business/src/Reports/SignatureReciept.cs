/*
 * Produces one signature receipt per payment on an invoice transaction. The constructor opens a
 * fresh session on the application's data layer and binds both report collections to it. It then
 * loads the transaction by key, so the transaction, its payments and the report share one session.
 * ShowReport previews each receipt and Print sends each one to a named printer. A transaction with
 * no payments produces no receipt.
 */
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.Framework.Business;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Reports
{
    public class SignatureReciept
    {
        private Session _session;
        private rptSignatureReciept rpt;
        private InvoiceTransaction inv;
        public SignatureReciept(int id, AppSession was)
        {
            rpt = new rptSignatureReciept();
            _session = new Session(was.dataLayer);
            rpt.xpCollection1.Session = _session;
            rpt.xpCollection2.Session = _session;
            inv = _session.GetObjectByKey<InvoiceTransaction>(id);
            // With loading off, the collection holds only the objects added by hand, not rows
            // fetched by its own query.
            rpt.xpCollection1.LoadingEnabled = false;
        }

        public void ShowReport()
        {
            foreach (var p in inv.invoicePayments)
            {
                // Both collections are emptied on every pass, so each receipt holds only the
                // invoice and the current payment.
                rpt.xpCollection1.Clear();
                rpt.xpCollection2.Clear();
                rpt.xpCollection1.Add(inv);
                rpt.xpCollection2.Add(p);
                rpt.ShowPreview();
            }
        }

        public void Print()
        {
            foreach (var p in inv.invoicePayments)
            {
                rpt.xpCollection1.Clear();
                rpt.xpCollection2.Clear();
                rpt.xpCollection1.Add(inv);
                rpt.xpCollection2.Add(p);
                rpt.Print("EPSON 1");
            }

        }
    }
}
