/*
 * Declares the station's receipt printing service. Receipts are picked by invoice id, payment id
 * or e-commerce order id, come back as an XtraReport for preview, and are sent to a printer chosen
 * by its code, with each print call reporting success as a bool.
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

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    /// <summary>
    /// Prints and previews an invoice's receipts on the station's receipt printers.
    /// </summary>
    public interface IReceiptPrintingService
    {
        ReceiptPrinterSettings GetSettings();
        void EmailReceipt(int invoiceId, string emailAddress);
        /// <summary>
        /// Both optional arguments default to a regular receipt with no partial gift detail;
        /// ReceiptTypeToPrint aliases such as GiftReciept carry the same values as its three main
        /// members.
        /// </summary>
        XtraReport GetReceiptXtraReport(int invoiceId, ReceiptTypeToPrint receiptType = ReceiptTypeToPrint.Regular, IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null);
        XtraReport GetPaymentReceiptXtraReport(int invoicePaymentId);
        /// <summary>
        /// Payment receipts are looked up by payment id, not invoice id.
        /// </summary>
        bool PrintPaymentReceipt(int paymentId, string printerCode);
        XtraReport GetEComOrderReceipt(int eComOrderId);
        bool PrintEComOrderReceipt(int eComOrderId, string printerCode);
        /// <summary>
        /// Needs no invoice, only a printer code and the receipt type to print.
        /// </summary>
        bool PrintTestReceipt(string printerCode, ReceiptTypeToPrint receiptTypingType);
        /// <summary>
        /// Takes the same receiptType and partialGiftDetail as GetReceiptXtraReport, plus a short
        /// copy count that defaults to 1.
        /// </summary>
        bool PrintReceipt( int invoiceId, string printerCode, short copies = 1, ReceiptTypeToPrint receiptType = ReceiptTypeToPrint.Regular, IEnumerable<PartialGiftReceiptDetailDTO> partialGiftDetail = null );
    }
}
