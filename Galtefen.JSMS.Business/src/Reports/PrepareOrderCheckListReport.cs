using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Reports {
    /// <summary>
    /// The check list for preparing an order for shipping: the order's number and customer, then each
    /// line's product, location and quantity to pack. It is the pull check list's report under its
    /// own title, filled with the one invoice of that number.
    /// </summary>
    public class PrepareOrderCheckListReport {
        private rptPullOrderCheckList rpt;
        private Session _session;

        public PrepareOrderCheckListReport(IAppSession was, string invoiceNumber) {
            rpt = new rptPullOrderCheckList();
            rpt.Bands.OfType<PageHeaderBand>().First().Controls["lbReportName"].Text = "Prepare Order Check List";
            _session = new Session(was.dataLayer);
            rpt.xpInvoice.LoadingEnabled = false;
            rpt.xpInvoice.Session = _session;
            Invoice invoice = new XPQuery<Invoice>(_session).Where(inv => inv.invoiceNumber == invoiceNumber).FirstOrDefault();
            if (invoice != null) {
                rpt.xpInvoice.Add(invoice);
            }
        }

        public void showIt() {
            rpt.ShowPreviewDialog();
        }
    }
}
