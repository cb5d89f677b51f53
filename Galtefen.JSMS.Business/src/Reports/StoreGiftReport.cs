/*
 * Builds a gift receipt for one invoice from a DevExpress report and offers it as a preview, a
 * print job, or PDF or PNG data in memory. The constructor does all the data work: it opens an XPO
 * session on the app session's data layer, loads the invoice and hands its first transaction to
 * the report's collection. The other methods only render the report prepared there.
 */
using Galtefen.JSMS.Business.Services.Store;
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.IO;
using System.Drawing.Imaging;
using Galtefen.JSMS.Business.Model;
using System.Linq;

namespace Galtefen.JSMS.Business.Reports
{
    [Obsolete("You shouldn't use this method anymore. This Report has been moved to the Database!")]
    public class StoreGiftReport
    {
        DevExpress.Xpo.Session _session;
        rptGiftStoreReciept rpt;
        Model.InvoiceTransaction inv;
        Galtefen.Framework.Business.AppSession _was;

        public StoreGiftReport(int invoiceId, Galtefen.Framework.Business.AppSession was)
        {
            _was = was;
            InvoiceManager mgrInvoice = new InvoiceManager(was);
            rpt = new rptGiftStoreReciept();

            _session = new DevExpress.Xpo.Session(was.dataLayer);
            // The collection shares the session that loads the invoice, so the transaction added
            // below belongs to the same session as the collection.
            rpt.xpCurrentInvoice.Session = _session;

            var invoice = _session.GetObjectByKey<Invoice>(invoiceId);
            // Only the first transaction is shown. If the invoice has none, inv is null and
            // nothing is added below.
            inv = invoice.transactions.FirstOrDefault();
            // With loading off, the collection does not query the database and holds only what is
            // added by hand.
            rpt.xpCurrentInvoice.LoadingEnabled = false;
            if (inv != null)
            {
                rpt.xpCurrentInvoice.Add(inv);

                rpt.lbPaymentPostedDate.Text = this.inv.postedDate.ToLongDateString();
            }
        }

        public void ShowReport()
        {
            rpt.ShowPreviewDialog();

        }


        public MemoryStream getReportAsPdfMemoryStream()
        {
            var ms = new MemoryStream();

            rpt.ExportToPdf(ms);
            // The export leaves the position at the end, and rewinding lets the caller read from
            // the start.
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
        }

        public MemoryStream getReportAsPngMemoryStream()
        {
            var ms = new MemoryStream();

            rpt.ExportToImage(ms, ImageFormat.Png);
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
        }

        public void Print(string printer = "")
        {
            try
            {
                rpt.Print(printer);
            }
            catch (Exception)
            {
                // Any print exception opens the preview instead.
                rpt.ShowPreviewDialog();
            }
        }
        /// <summary>
        /// Same as Print, but an exception reaches the caller and no preview opens.
        /// </summary>
        public void printOrDie(string printer = "")
        {
            rpt.Print(printer);
        }
        /// <summary>
        /// Gives the same PNG output as getReportAsPngMemoryStream, returned as a plain Stream.
        /// </summary>
        public Stream getImage()
        {
            var ms = new MemoryStream();

            rpt.ExportToImage(ms, ImageFormat.Png);
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
        }
    }
}
