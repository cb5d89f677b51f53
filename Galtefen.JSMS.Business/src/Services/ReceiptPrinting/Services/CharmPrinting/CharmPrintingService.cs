/*
 * Prints and previews receipts for invoices, payments, e-commerce pickups and test receipts. It
 * can route through a fiscal document queue or through locally stored printer records. When the
 * culture is es-AR and the fiscal config has OverridePrinters set, GetSettings lists the config's
 * destinations and PrintReceipt queues a fiscal job and polls it; otherwise both use
 * CharmReceiptPrinter records. Most other methods load an entity in a unit of work, map it to a
 * receipt model with the mapper, and build or print an XtraReport. Local printing picks Windows
 * printing, the spooler fiscal printer or the DspFerma printer by the record's Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using DevExpress.DataAccess.Excel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Constants;

using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Printers;
using Galtefen.JSMS.Business.Services.EMail;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.ReceiptTextTemplates;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Business.DataAccess.Repositories;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.CharmPrinting
{
    public class CharmPrintingService : IReceiptPrintingService
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly IXtraReportReceiptPrinter _xtraReportReceiptPrinter;
        private readonly IAppSession _appSession;
        private readonly InvoiceToReceiptModelMapper _mapper;
        private readonly ISpoolerFiscalReceiptPrinter _spoolerFiscalReceiptPrinter;
        private readonly IDspFermaReceiptPrinter _dspFermaReceiptPrinter;
        private readonly ISpoolerFiscalRepository _repository;
        /// <summary>
        /// Supplies the fiscal config that can replace the local printer list. It is consulted only
        /// when _checkFiscalConfig is true.
        /// </summary>
        private readonly IFiscalDocumentConfigProvider _fiscalConfigProvider;

        /// <summary>
        /// Takes fiscal receipt jobs and reports their status. PrintReceipt uses it to queue a job
        /// and then poll it.
        /// </summary>
        private readonly IFiscalDocumentGeneratingQueueService _queue;

        private readonly EMailService _emailService;

        /// <summary>
        /// Set once in the constructor, true only when the culture string is "es-AR". GetSettings
        /// and PrintReceipt consult the fiscal config only when it is true.
        /// </summary>
        private bool _checkFiscalConfig;


        public CharmPrintingService(
            IXtraReportReceiptPrinter xtraReportReceiptPrinter,
            IAppSession appSession,
            ISpoolerFiscalReceiptPrinter spoolerFiscalReceiptPrinter,
            InvoiceToReceiptModelMapper mapper,
            IDspFermaReceiptPrinter dspFermaReceiptPrinter,
            ISpoolerFiscalRepository repository,
            EMailService emailService,
            IFiscalDocumentConfigProvider fiscalConfigProvider,
            ICharmCultureInfo cultureInfo,
            IFiscalDocumentGeneratingQueueService queue
        )
        {
            _xtraReportReceiptPrinter = xtraReportReceiptPrinter;
            _appSession = appSession;
            _spoolerFiscalReceiptPrinter = spoolerFiscalReceiptPrinter;
            _mapper = mapper;
            _emailService = emailService;
            _dspFermaReceiptPrinter = dspFermaReceiptPrinter;
            _repository = repository;
            _fiscalConfigProvider = fiscalConfigProvider;
            _checkFiscalConfig = cultureInfo.CultureString == "es-AR";
            _queue = queue;
        }

        /// <summary>
        /// Seeds printer records from the "iPad.printers.associated" setting, and only when no
        /// CharmReceiptPrinter exists yet. Any existing record means it returns without changes, so
        /// repeated calls are harmless.
        /// </summary>
        public static void ConvertPrintersIfNeeded(IAppSession appSession)
        {
            using (var uow = new UnitOfWork(appSession.dataLayer))
            {
                _logger.Trace("Checking to see if printers need to be converted.");
                var sc = new SettingsCoordinator(appSession);

                if (uow.Query<CharmReceiptPrinter>().Any())
                {
                    _logger.Trace("Printers already defined.  All Good");
                    return;
                }

                _logger.Trace("Converting");

                var iPadConfig = sc.system.getSetting<iPadPrinterInterfaceConfig>("iPad.printers.associated");

                int ndx = 0;
                foreach (var printer in iPadConfig.ipadPrinters)
                {
                    // Creating the printer with the unit of work registers it there, so the single
                    // CommitChanges after the loop saves every record.
                    var crp = new CharmReceiptPrinter(uow)
                    {
                        Code = printer.code,
                        Name = printer.descrip,
                        WindowsPrinterName = printer.windowsPrinterName,
                        Type = CharmReceiptPrinter.PrinterType.WindowsPrinter,
                        IsDefault = ndx == 0
                    };

                    ndx++;

                    _logger.Trace("Added {0}-{1} -> {2}", crp.Code, crp.Name, crp.WindowsPrinterName);
                }

                uow.CommitChanges();
            }
        }

        /// <summary>
        /// Describes which printers and receipt features the client may offer. A fiscal override
        /// replaces the whole answer; otherwise the features depend on whether any Windows printer
        /// is stored.
        /// </summary>
        public ReceiptPrinterSettings GetSettings()
        {
            if (_checkFiscalConfig)
            {
                // Task.Run with .Result keeps this method synchronous while calling the provider.
                // A null provider yields a null config, which falls through to the local printer
                // list.
                var config = Task.Run(() => _fiscalConfigProvider?.GetConfig()).Result;

                if (config != null && config.OverridePrinters)
                    return new ReceiptPrinterSettings()
                    {
                        CanEmailReceipt = false,
                        CanGeneratePreviewImage = false,
                        CanGeneratePreviewXtraReport = false,
                        CanGenerateMultipleReceipts = false,
                        CanGenerateGiftReceipt = config.CanGenerateGiftReceipts,
                        CanGenerateSelectiveGitReceipt = config.CanGenerateGiftReceipts,

                        ReceiptPrinters = config.Destinations.Select(p => new ReceiptPrinter()
                        {
                            PrinterId = p.Gid.ToString(),
                            PrinterName = p.Description.ToString()
                        }
                    )
                };
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var printerList = uow.Query<CharmReceiptPrinter>().ToList();
                // One Windows printer switches on emailing, multiple receipts, XtraReport preview
                // and selective gift receipts, and switches off image preview. With no printers
                // stored, only gift receipts and image preview are offered.
                var hasWinPrinters = printerList.Any(p => p.Type == CharmReceiptPrinter.PrinterType.WindowsPrinter);

                var retList = new ReceiptPrinterSettings()
                {
                    CanEmailReceipt = hasWinPrinters,
                    CanGeneratePreviewImage = !hasWinPrinters,
                    CanGenerateMultipleReceipts = hasWinPrinters,
                    CanGeneratePreviewXtraReport = hasWinPrinters,
                    CanGenerateGiftReceipt = true,
                    CanGenerateSelectiveGitReceipt = hasWinPrinters,

                    ReceiptPrinters = printerList.Select(p => new ReceiptPrinter()
                    {
                        PrinterId = p.Code,
                        PrinterName = p.Name,
                        IsDefault = p.IsDefault
                    }
                    )
                };

                return retList;
            }    
        }

        /// <summary>
        /// Sends the invoice's regular receipt as a PDF to the given address. An unknown invoice id
        /// returns without sending or reporting anything.
        /// </summary>
        public void EmailReceipt(int invoiceId, string emailAddress)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var thisInv = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

                if (thisInv == null)
                {
                    return;
                }

                // Always maps a regular receipt with no partial gift details, whatever the invoice
                // was printed as.
                var rdInv = _mapper.MapInvoiceToReceipt(thisInv, ReceiptTypeToPrint.Regular, null);
                var invoicePDFBytes = _xtraReportReceiptPrinter.GetReceiptAsPDFForInvoice(rdInv);

                _emailService.SendMessageForReceipt(invoicePDFBytes, emailAddress);
            }
        }

        /// <summary>
        /// Builds the invoice's receipt report, regular or gift, optionally limited to partial gift
        /// details. It returns null when the invoice id is not found.
        /// </summary>
        public XtraReport GetReceiptXtraReport(int invoiceId, ReceiptTypeToPrint typeToPrint = ReceiptTypeToPrint.Regular, IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var thisInv = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

                if (thisInv == null)
                {
                    return null;
                }

                var rdInv = _mapper.MapInvoiceToReceipt(thisInv, typeToPrint, partialGiftDetail);

                var xtraReport = _xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(rdInv);
                return xtraReport;
            }
        }

        /// <summary>
        /// Looks up an InvoicePayment, not an Invoice, and builds its payment receipt report. It
        /// returns null when the id is not found.
        /// </summary>
        public XtraReport GetPaymentReceiptXtraReport(int invoicePaymentId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var thisInv = uow.Query<InvoicePayment>().FirstOrDefault(i => i.id == invoicePaymentId);

                if (thisInv == null)
                {
                    return null;
                }

                var rdInv = _mapper.MapPaymentToReceipt(thisInv);

                var xtraReport = _xtraReportReceiptPrinter.GetReceiptXtraReportForPayment(rdInv);
                return xtraReport;
            }
        }

        public bool PrintPaymentReceipt(int paymentId, string printerCode)
        {
            return true;
        }

        /// <summary>
        /// Builds the click-and-collect pickup receipt for an e-commerce order. It returns null
        /// when the order is not found.
        /// </summary>
        public XtraReport GetEComOrderReceipt(int eComOrderId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var theEComOrder = uow.Query<Galtefen.JSMS.Business.Model.ECom.EComOrder>().FirstOrDefault(i => i.id == eComOrderId);

                if (theEComOrder == null)
                {
                    return null;
                }

                var rdEcomOrder = _mapper.MapEComOrderToReceipt(theEComOrder);

                var xtraReport = _xtraReportReceiptPrinter.GetReceiptXtraRportForEComClickAndCollectPickup(rdEcomOrder);
                return xtraReport;
            }
        }

        /// <summary>
        /// Prints the pickup receipt to the Windows printer name stored on the matching printer
        /// record. It returns false if the order or the printer code is not found. The order is
        /// mapped before the printer is looked up.
        /// </summary>
        public bool PrintEComOrderReceipt(int eComOrderId, string printerCode)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var theEComOrder = uow.Query<Galtefen.JSMS.Business.Model.ECom.EComOrder>().FirstOrDefault(i => i.id == eComOrderId);
                if (theEComOrder == null)
                {
                    return false;
                }
                var rdEComOrder = this._mapper.MapEComOrderToReceipt(theEComOrder);

                var charmReceiptPrinter = uow.Query<CharmReceiptPrinter>().FirstOrDefault(crp => crp.Code == printerCode);

                if (charmReceiptPrinter == null)
                {
                    return false;
                }

                using (var report = new ReportPrintTool(_xtraReportReceiptPrinter.GetReceiptXtraRportForEComClickAndCollectPickup(rdEComOrder), false))
                {
                    // Turns off the DevExpress print progress dialog so printing runs without user
                    // interaction.
                    report.PrintingSystem.ShowPrintStatusDialog = false;
                    report.Print(charmReceiptPrinter.WindowsPrinterName);
                    return true;
                }
            }
        }

        /// <summary>
        /// Prints a generated sample receipt of the given type to the printer with this code. No
        /// invoice is read. The unit of work serves only the printer lookup, and an unknown code
        /// returns false.
        /// </summary>
        public bool PrintTestReceipt(string printerCode, ReceiptTypeToPrint receiptTypingType)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var thisInv = this._mapper.GenerateTestReceipt(receiptTypingType);

                var charmReceiptPrinter = uow.Query<CharmReceiptPrinter>().FirstOrDefault(crp => crp.Code == printerCode);

                if (charmReceiptPrinter == null)
                {
                    return false;
                }

                using (var report = new ReportPrintTool(_xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(thisInv), false))
                {
                    report.PrintingSystem.ShowPrintStatusDialog = false;
                    report.Print(charmReceiptPrinter.WindowsPrinterName);
                    return true;
                }
            }
        }

        /// <summary>
        /// Prints an invoice receipt. With an active fiscal override it goes through the fiscal
        /// queue; otherwise it goes to the local printer matched by printerCode. It returns false
        /// for an unknown invoice or printer. copies is honored only by Windows printers and by the
        /// fiscal job.
        /// </summary>
        public bool PrintReceipt(
            int invoiceId, 
            string printerCode,
            short copies = 1,
            ReceiptTypeToPrint typeToPrint = ReceiptTypeToPrint.Regular,
            IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null
            )
        {
            _logger.Trace("PrintReceipt(invoiceId={0},printerCode={1}, copies={2})", invoiceId, printerCode, copies);

            if (_checkFiscalConfig)
            {
                var config = Task.Run(() => _fiscalConfigProvider?.GetConfig()).Result;

                if (config?.OverridePrinters == true)
                {
                    _logger.Trace("Fiscal config overriding printers.");
                    using (var uow = _appSession.BeginUnitOfWork())
                    {
                        var thisInv = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

                        if (thisInv == null)
                        {
                            return false;
                        }

                        // The job asks for one fewer copy than requested: copies 3 becomes
                        // NumberOfCopies 2. printerCode must be a destination Gid as listed by
                        // GetSettings, or Guid.Parse throws a FormatException.
                        var parms = new FiscalDocumentReceiptRequestParameters()
                        {
                            InvoiceGid = thisInv.gid,
                            IsGiftReceipt = typeToPrint == ReceiptTypeToPrint.Gift,
                            NumberOfCopies = copies - 1,
                            PartialGiftReceiptDetails = partialGiftDetail,
                            DestinationGid = Guid.Parse(printerCode)
                        };

                        var result = Task.Run(() => _queue.QueueReceiptJob(parms)).Result;

                        DateTime started = DateTime.Now;

                        // Polls the job status once a second. A completed job returns true if a
                        // document was generated and otherwise throws its error message. After 15
                        // seconds without completion, at roughly the fifteenth poll, a
                        // TimeoutException is thrown.
                        while (true)
                        {
                            Thread.Sleep(1000);

                            var status = Task.Run(() => _queue.GetStatus(result.JobGid)).Result;

                            if (status.IsCompleted)
                            {
                                if (status.Results.DocumentGenerated)
                                    return true;
                                else throw new Exception(status.Results.ErrorMessage);
                            }

                            if ((DateTime.Now.Subtract(started)).TotalSeconds >= 15)
                                throw new TimeoutException("Timeout waiting for print job to complete");
                        }
                    }
                }
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var thisInv = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

                if (thisInv == null)
                {
                    return false;
                }

                // The invoice is mapped before the printer lookup, so an unknown printer code
                // still costs a full mapping before returning false.
                var rdInv = _mapper.MapInvoiceToReceipt(thisInv, typeToPrint, partialGiftDetail);

                var charmReceiptPrinter = uow.Query<CharmReceiptPrinter>().FirstOrDefault(crp => crp.Code == printerCode);

                if (charmReceiptPrinter == null)
                {
                    return false;
                }

                switch (charmReceiptPrinter.Type)
                {
                    case CharmReceiptPrinter.PrinterType.WindowsPrinter:
                        _logger.Debug("Printer code  {0} is Windows Printer {1} ", printerCode, charmReceiptPrinter.WindowsPrinterName);

                        using (var report = new ReportPrintTool(_xtraReportReceiptPrinter.GetReceiptXtraReportForInvoice(rdInv), false))
                        {
                            report.PrintingSystem.ShowPrintStatusDialog = false;

                            // The same report is sent once per requested copy. With copies 0 or
                            // less nothing is printed, yet the method still returns true.
                            for (int i = 0; i < copies; i++)
                            {
                                _logger.Debug($"Sending print receipt request #{i}");
                                report.Print(charmReceiptPrinter.WindowsPrinterName);
                            }

                            return true;
                        }

                    case CharmReceiptPrinter.PrinterType.SpoolerFiscal:
                        thisInv.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Using Spooler Fiscal For printing receipt");
                        // The spooler exchanges files through the printer record's output and
                        // input folders. Each outcome is logged on the invoice and committed
                        // before returning, so the log persists even on failure.
                        SpoolerResponse resp = _spoolerFiscalReceiptPrinter.PrintFileFromRDInvoice(rdInv, charmReceiptPrinter.OutputFolder, charmReceiptPrinter.InputFolder);
                        if (resp == null)
                        {
                            thisInv.AddLogMessage(InvoiceLog.LogEntryType.letWarning, "Got no response from spooler fiscal");
                            uow.CommitChanges();
                            return false;
                        }
                        thisInv.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Spooler Fiscal Response: {resp.RawData}");
                        uow.CommitChanges();
                        // Success requires the spooler's status to equal "Impreso" exactly; any
                        // other status returns false, with the raw response already logged.
                        return resp.Status == "Impreso";

                    case CharmReceiptPrinter.PrinterType.DspFerma:
                        thisInv.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Using DspFerma for printing receipt");
                        // Passes the stored spooler settings, the printer record and the invoice's
                        // ReceiptPrinted flag along with the mapped receipt.
                        DspFermaResponse dspresp = _dspFermaReceiptPrinter.PrintFileFromRDInvoice(rdInv, _repository.GetSpoolerSettings(), charmReceiptPrinter, thisInv.ReceiptPrinted);
                        if (dspresp == null)
                        {
                            thisInv.AddLogMessage(InvoiceLog.LogEntryType.letWarning, "Got no response from dspFerma");
                            uow.CommitChanges();
                            return false;
                        }
                        thisInv.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "dspFerma response: " + dspresp.RawText);
                        uow.CommitChanges();
                        return dspresp.Success;
                }
            }
            // Reached when the printer's Type matches none of the three handled cases.
            return false;
        }
    }
}
