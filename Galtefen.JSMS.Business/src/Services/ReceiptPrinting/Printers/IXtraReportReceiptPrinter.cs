/*
 * Declares the report-designer receipt printer. Each receipt model (store invoice,
 * click-and-collect pickup or payment) has its own method that returns a filled XtraReport, and a
 * store receipt can also be had as a rendered PDF or PNG stream.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using DevExpress.XtraPrinting;
using DevExpress.Drawing.Printing;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers
{
    /// <summary>
    /// Fills and prints the receipt reports (sale, gift, payment ...) of the report designer.
    /// </summary>
    public interface IXtraReportReceiptPrinter
    {
        XtraReport GetReceiptXtraReportForInvoice(RDStoreReceipt invoice);
        XtraReport GetReceiptXtraRportForEComClickAndCollectPickup(RDClickAndCollectPickupReceipt model);
        XtraReport GetReceiptXtraReportForPayment(RDPaymentReceipt payment);
        /// <summary>
        /// Both stream methods take the same RDStoreReceipt as GetReceiptXtraReportForInvoice and
        /// return the result in memory.
        /// </summary>
        MemoryStream GetReceiptAsPDFForInvoice(RDStoreReceipt invoice);
        MemoryStream GetReceiptAsPNGForInvoice(RDStoreReceipt invoice);
    }
}
