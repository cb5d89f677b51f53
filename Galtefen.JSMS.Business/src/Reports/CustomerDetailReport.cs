/*
 * Builds a one-customer DevExpress report over its own XPO session, then lets callers preview or
 * print it. Dispose releases both the report and the session, so instances should be disposed
 * after use.
 */
using DevExpress.XtraPrinting;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using System.Web;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Reports
{
    public class CustomerDetailReport : System.IDisposable
    {
        private Session _session;
        private rptCustomerDetail rpt;

        public CustomerDetailReport(int id, AppSession was)
        {
            rpt = new rptCustomerDetail();

            _session = new Session(was.dataLayer);
            rpt.xpCollection1.Session = _session;

            Customer e = _session.GetObjectByKey<Customer>(id);
            // Disabling loading keeps the collection from querying the data store, so it holds
            // only the customer added next.
            rpt.xpCollection1.LoadingEnabled = false;
            rpt.xpCollection1.Add(e);



            rpt.lbReportName.Text = "Customer Sales Report";
            rpt.lbStoreName.Text = "Harbor View Gems";
        }

        public void ShowReport()
        {

            rpt.ShowPreview();
        }

        public void Print()
        {
            rpt.Print("");
        }

        public void Dispose()
        {
            rpt.Dispose();
            _session.Dispose();
        }

    }
}
