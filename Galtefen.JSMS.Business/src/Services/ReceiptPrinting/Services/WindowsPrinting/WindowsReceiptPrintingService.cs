/*
 * Produces store receipts as DevExpress XtraReports and prints them through Windows printers. Each
 * public method opens its own unit of work and loads an invoice, payment or e-commerce order by
 * id. It maps the record to a receipt model with the injected mapper, then asks the report printer
 * for a report or a PDF stream. Print methods resolve a printer name from GetSettings and send the
 * report through ReportPrintTool with the status dialog hidden. If the record is missing, print
 * methods return false, report getters return null and emailing does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Services.EMail;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.WindowsPrinting
{
    public class WindowsReceiptPrintingService : IReceiptPrintingService
    {
        private readonly IWindowsPrinterEnumerator _windowsPrinterEnumerator;
        private readonly IXtraReportReceiptPrinter _xtraReportReceiptPrinter;
        private readonly IAppSession _appSession;
        private readonly InvoiceToReceiptModelMapper _mapper;
        private readonly EMailService _emailService;



        public WindowsReceiptPrintingService(IWindowsPrinterEnumerator windowsPrinterEnumerator, IXtraReportReceiptPrinter xtraReportReceiptPrinter, IAppSession appSession, InvoiceToReceiptModelMapper mapper, EMailService emailService)
        {
            _windowsPrinterEnumerator = windowsPrinterEnumerator;
            _xtraReportReceiptPrinter = xtraReportReceiptPrinter;
            _appSession = appSession;
            _mapper = mapper;
            _emailService = emailService;
        }

        /// <summary>
        /// Reports every capability flag as true. Each installed printer's name is used as both its
        /// id and its display name, so printer codes passed to the print methods must be exact
        /// Windows printer names. If DefaultPrinter returns an empty string, no printer is flagged
        /// as default.
        /// </summary>
        public ReceiptPrinterSettings GetSettings()
        {
            var printers = _windowsPrinterEnumerator.GetWindowsPrinters();
            var defaultPrinter = _windowsPrinterEnumerator.DefaultPrinter();
            // ReceiptPrinters is a lazy projection over the lazy enumerator, so each query against
            // it enumerates the installed printers again.
            return new ReceiptPrinterSettings()
            {
                CanEmailReceipt = true,
                CanGeneratePreviewImage = true,
                CanGenerateMultipleReceipts = true,
                CanGeneratePreviewXtraReport = true,
                CanGenerateGiftReceipt = true,
                CanGenerateSelectiveGitReceipt = true,
                ReceiptPrinters = printers.Select(p => new ReceiptPrinter()
                {
                    PrinterId = p,
                    PrinterName = p,
                    IsDefault = p == defaultPrinter,
                })
            };
        }

        public bool PrintPaymentReceipt(int paymentId, string printerCode)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Mapping and report building run inside the using block, so the loaded payment is
                // read while its unit of work is still open.
                var payment = uow.Query<InvoicePayment>().FirstOrDefault(i => i.id == paymentId);
                if (payment == null)
                {
                    return false;
                }

                var paymentReceipt = _mapper.MapPaymentToReceipt(payment);
                var report = _xtraReportReceiptPrinter.GetReceiptXtraReportForPayment(paymentReceipt);

                string printerName = null;

                // Printer resolution works in order: an exact id match on printerCode wins. If the
                // code is null or matches nothing, the printer flagged as default is used. If
                // neither resolves, printerName stays null and the parameterless Print call is
                // used.
                if (printerCode != null)
                {
                    printerName = this.GetSettings().ReceiptPrinters.Where(rp => rp.PrinterId == printerCode).Select(
                        rp => rp.PrinterName).FirstOrDefault();
                }

                if (printerName == null)
                {
                    // This calls GetSettings a second time, which enumerates the installed
                    // printers again.
                    printerName = this.GetSettings().ReceiptPrinters.Where(rp => rp.IsDefault).Select(
                        rp => rp.PrinterName).FirstOrDefault();
                }


                using (ReportPrintTool printTool = new ReportPrintTool(report))
                {
                    // Hiding the status dialog keeps printing from showing a progress window.
                    printTool.PrintingSystem.ShowPrintStatusDialog = false;
                    // The handler runs when printing starts and forces a payment receipt to a
                    // single copy.
                    printTool.PrintingSystem.StartPrint += (sender, args) =>
                    {
                        args.PrintDocument.PrinterSettings.Copies = (short)1;
                    };

                    if (printerName != null)
                    {
                        printTool.Print(printerName);
                    }
                    else
                    {
                        printTool.Print();
                    }
                }

            }

            // True only means the payment was found and Print was called. It does not confirm that
            // a named printer matched.
            return true;
        }

        /// <summary>
        /// Returns null when no invoice has the id. typeToPrint and partialGiftDetail pass
        /// unchanged to the mapper. The report is built while the unit of work is open, then
        /// returned after the unit of work is disposed.
        /// </summary>
        public XtraReport GetReceiptXtraReport(int invoiceId, ReceiptTypeToPrint typeToPrint = ReceiptTypeToPrint.Regular, IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null)
        {


            using (var uow = _appSession.BeginUnitOfWork())
            {
                var payingInvoice = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);
                if (payingInvoice == null)
                {
                    return null;
                }
                RDStoreReceipt receiptModel = _mapper.MapInvoiceToReceipt(payingInvoice, typeToPrint, partialGiftDetail);
                return _xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(receiptModel);
            }

        }

        /// <summary>
        /// Builds a sample receipt from the mapper rather than from stored data. Unlike the other
        /// print methods, a null or unmatched printerCode has no default-printer fallback and goes
        /// straight to the parameterless Print. No copy count is set. This method always returns
        /// true.
        /// </summary>
        public bool PrintTestReceipt(string printerCode, ReceiptTypeToPrint typeToPrint)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                RDStoreReceipt receiptModel = _mapper.GenerateTestReceipt(typeToPrint);
                var report = _xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(receiptModel);

                var printerName =
                    this.GetSettings().ReceiptPrinters.Where(rp => rp.PrinterId == printerCode).Select(
                        rp => rp.PrinterName).FirstOrDefault();

                using (ReportPrintTool printTool = new ReportPrintTool(report))
                {
                    printTool.PrintingSystem.ShowPrintStatusDialog = false;
                    if (printerName != null)
                    {
                        printTool.Print(printerName);
                    }
                    else
                    {
                        printTool.Print();
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Prints the click-and-collect pickup receipt for an e-commerce order. It returns false
        /// when the order is missing. Printer resolution matches PrintPaymentReceipt, but no
        /// StartPrint handler sets the copy count.
        /// </summary>
        public bool PrintEComOrderReceipt(int eComOrderId, string printerCode)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var order = uow.Query<Galtefen.JSMS.Business.Model.ECom.EComOrder>().FirstOrDefault(i => i.id == eComOrderId);
                if (order == null)
                {
                    return false;
                }
                var receiptModel = _mapper.MapEComOrderToReceipt(order);
                var report =
                    _xtraReportReceiptPrinter.GetReceiptXtraRportForEComClickAndCollectPickup(receiptModel);


                string printerName = null;
                if (printerCode != null)
                {
                    printerName =
                        this.GetSettings().ReceiptPrinters.Where(rp => rp.PrinterId == printerCode).Select(
                            rp => rp.PrinterName).FirstOrDefault();
                }
                if (printerName == null)
                {
                    printerName = this.GetSettings().ReceiptPrinters.Where(rp => rp.IsDefault).Select(
                        rp => rp.PrinterName).FirstOrDefault();
                }

                using (ReportPrintTool printTool = new ReportPrintTool(report))
                {
                    printTool.PrintingSystem.ShowPrintStatusDialog = false;
                    if (printerName != null)
                    {
                        printTool.Print(printerName);
                    }
                    else
                    {
                        printTool.Print();
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Builds the same pickup report as PrintEComOrderReceipt without printing it. It returns
        /// null when the order is missing.
        /// </summary>
        public XtraReport GetEComOrderReceipt(int eComOrderId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var order = uow.Query<Galtefen.JSMS.Business.Model.ECom.EComOrder>().FirstOrDefault(i => i.id == eComOrderId);
                if (order == null)
                {
                    return null;
                }

                var receiptModel = _mapper.MapEComOrderToReceipt(order);
                var report =
                    _xtraReportReceiptPrinter.GetReceiptXtraRportForEComClickAndCollectPickup(receiptModel);

                return report;
            }
        }

        /// <summary>
        /// Builds the payment report used by PrintPaymentReceipt without printing it. It returns
        /// null when the payment is missing.
        /// </summary>
        public XtraReport GetPaymentReceiptXtraReport(int paymentId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var payment = uow.Query<InvoicePayment>().FirstOrDefault(i => i.id == paymentId);
                if (payment == null)
                {
                    return null;
                }

                var paymentReceipt = _mapper.MapPaymentToReceipt(payment);
                var report = _xtraReportReceiptPrinter.GetReceiptXtraReportForPayment(paymentReceipt);

                return report;
            }
        }

        /// <summary>
        /// Prints an invoice receipt with a caller-chosen copy count, which defaults to 1.
        /// typeToPrint and partialGiftDetail select regular, gift or partial gift output through
        /// the mapper. It returns false only when the invoice is missing.
        /// </summary>
        public bool PrintReceipt(int invoiceId, string printerCode, short copies = 1,
            ReceiptTypeToPrint typeToPrint = ReceiptTypeToPrint.Regular,
            IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null)
        {

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var payingInvoice = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);
                if (payingInvoice == null)
                {
                    return false;
                }

                RDStoreReceipt receiptModel = _mapper.MapInvoiceToReceipt(payingInvoice, typeToPrint, partialGiftDetail);
                var report = _xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(receiptModel);


                string printerName = null;

                if (printerCode != null)
                {
                    printerName = this.GetSettings().ReceiptPrinters.Where(rp => rp.PrinterId == printerCode).Select(
                        rp => rp.PrinterName).FirstOrDefault();
                }

                // This is the same fallback as in PrintPaymentReceipt: use the default printer,
                // and if none is flagged, leave the name null.
                if (printerName == null)
                {
                    printerName = this.GetSettings().ReceiptPrinters.Where(rp => rp.IsDefault).Select(
                        rp => rp.PrinterName).FirstOrDefault();
                }


                using (ReportPrintTool printTool = new ReportPrintTool(report))
                {
                    printTool.PrintingSystem.ShowPrintStatusDialog = false;
                    // The copy count is applied when printing starts. For example, copies = 2 sets
                    // PrinterSettings.Copies to 2, so the spooler prints two receipts from one
                    // job.
                    printTool.PrintingSystem.StartPrint += (sender, args) =>
                    {
                        args.PrintDocument.PrinterSettings.Copies = copies;
                    };

                    if (printerName != null)
                    {
                        printTool.Print(printerName);
                    }
                    else
                    {
                        printTool.Print();
                    }
                }

            }

            return true;
        }


        /// <summary>
        /// Always emails a regular receipt with no gift detail. It returns silently when the
        /// invoice is missing.
        /// </summary>
        public void EmailReceipt(int invoiceId, string emailAddress)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var payingInvoice = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);
                if (payingInvoice == null)
                {
                    return;
                }

                RDStoreReceipt receiptModel = _mapper.MapInvoiceToReceipt(payingInvoice, ReceiptTypeToPrint.Regular, null);
                // The PDF stream goes to SendMessageForReceipt and is not disposed here, so its
                // lifetime rests with that call.
                var stream = _xtraReportReceiptPrinter.GetReceiptAsPDFForInvoice(receiptModel);

                _emailService.SendMessageForReceipt(stream, emailAddress);
            }
        }
    }
}
