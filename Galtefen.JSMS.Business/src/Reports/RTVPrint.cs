/*
 * Prints or previews an RTV report for one received order. The constructor runs the report's
 * security check with the app session, opens a new XPO session on its data layer, loads the order
 * by key and adds it to the report's collection; ShowReport and Print both use that prepared
 * report.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using static DevExpress.XtraReports.UI.XtraReportPreviewExtensions;

namespace Galtefen.JSMS.Business.Reports
{
    public class RTVPrint
    {



        private Session _session;
        private rptRTV rpt;

        private ReceivedOrder ro;
        private AppSession _was;





        public RTVPrint(int roId, AppSession was)
        {
            _was = was;
            rpt = new rptRTV();
            rpt.SecurityCheck(_was);


            _session = new Session(was.dataLayer);
            rpt.xpCollection1.Session = _session;


            var _ro = _session.GetObjectByKey<ReceivedOrder>(roId);
            ro = _ro;

            // With loading turned off, the collection does not query the store itself, so the
            // report works from the order added below.
            rpt.xpCollection1.LoadingEnabled = false;
            rpt.xpCollection1.Add(ro);

        }


        public void ShowReport()
        {

            ShowPreviewDialog(rpt);
        }


        public void Print(string printer = "")
        {
            try
            {
                rpt.Print(printer);
            }
            catch (Exception)
            {

                // Any exception from printing falls back to showing the preview dialog instead.
                ShowPreviewDialog(rpt);
            }

        }


    }
}
