/*
 * Builds an end-of-day report of payments. Each constructor opens its own XPO Session on the
 * application's data layer and binds it to the report's collection. It then queries posted invoice
 * payments for a single day and hands that list to the collection. ShowReport previews and Print
 * prints the report prepared by the constructor.
 */
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Reports
{
    public class EndofDayReport
    {
        
        rptEndOfDay rpt;
        Session _session;


        public EndofDayReport(AppSession was)
        {
            rpt = new rptEndOfDay();
            _session = new Session(was.dataLayer);
            rpt.xpCollection1.Session = _session;
            // Includes only posted payments with a posted date strictly between the start and end
            // of today.
            List<Model.InvoicePayment> payments =     new XPQuery<InvoicePayment>(_session).Where(pay => pay.posted).Where(pay =>     pay.postedDate > DateTimeHelper.BeginningOfDay(System.DateTime.Now) && pay.postedDate < DateTimeHelper.EndOfDay(System.DateTime.Now)) .ToList();
            // Loading is turned off before AddRange so the collection does not fetch payments from
            // the store itself and holds only the queried list.
            rpt.xpCollection1.LoadingEnabled = false;
            rpt.xpCollection1.AddRange(payments);
            rpt.lbReportName.Text = "End of Day Report";
            rpt.lbStoreName.Text = "Example Store";
        }

        public EndofDayReport(AppSession was,DateTime dayToPrint)
        {
            rpt = new rptEndOfDay();
            _session = new Session(was.dataLayer);
            rpt.xpCollection1.Session = _session;
            // This is the same filter as the parameterless constructor, bounded by dayToPrint
            // instead of today.
            List<Model.InvoicePayment> payments = new XPQuery<InvoicePayment>(_session).Where(pay => pay.posted).Where(pay => pay.postedDate > DateTimeHelper.BeginningOfDay(dayToPrint) && pay.postedDate<DateTimeHelper.EndOfDay(dayToPrint)).ToList();
            rpt.xpCollection1.LoadingEnabled = false;
            rpt.xpCollection1.AddRange(payments);
            rpt.lbReportName.Text = "End of Day Report";
            rpt.lbStoreName.Text = "Example Store";
            // Only this constructor sets dtDay; the parameterless one leaves the report's value
            // untouched.
            rpt.dtDay = dayToPrint;
        }
        public void ShowReport()
        {

            rpt.ShowPreview();
            
        }
        public void Print()
        {
            rpt.Print();
        }
    }
}
