/*
 * Turns an RD store receipt into a fiscal-printer receipt and trades it with the spooler through
 * files. PrintFileFromRDInvoice works out the invoice number, file names and folders, gets the
 * command text from BuildReceipt, hands it to FolderExchange.Send and parses any answer.
 * BuildReceipt maps the header, document type, lines, payment totals and trailers. IsTaxCredit
 * decides the tax-credit cases for both BuildReceipt and ValidateForDO.
 */
using System;
using System.Globalization;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma
{
    public interface IDspFermaReceiptPrinter
    {
        DspFermaResponse PrintFileFromRDInvoice(RDStoreReceipt receipt, PanamaPrinterSettings spoolerSettings, CharmReceiptPrinter printer, bool receiptPrinted);
    }

    /// <summary>
    /// Prints an invoice's receipt on a Dominican fiscal printer (Epson or Dascom) through the
    /// DspFerma spooler: the receipt's command text (ReceiptModel.Receipt) goes into the printer's
    /// output folder under the spooler settings' sale/return file name, and the spooler's answer
    /// is read from its input folder under the matching response name.
    /// </summary>
    public class DspFermaReceiptPrinter : IDspFermaReceiptPrinter
    {
        /// <summary>
        /// Checks an invoice before payment in the Dominican Republic: an invoice with tax credit
        /// (class code ending in 01, as NCF B01) needs the customer's company name and an RNC of 9
        /// or a cédula of 11 digits. Null when it passes, else the message to show.
        /// </summary>
        public static string ValidateForDO(string classCode, string company, string clientId)
        {
            // A code counts as tax credit only when its trimmed text ends in "01". So "B02"
            // returns null here with no further checks, while " B01 " goes on to the company and
            // ID checks.
            if (!IsTaxCredit(classCode)) return null;
            if (string.IsNullOrWhiteSpace(company))
                return "La factura de crédito fiscal requiere la razón social del cliente.";
            // Only the digits count. A null ID gives zero digits and fails, while a formatted
            // cédula such as 001-1234567-8 yields 11 digits and passes.
            var digits = new string((clientId ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length != 9 && digits.Length != 11)
                return "La factura de crédito fiscal requiere el RNC (9 dígitos) o la cédula (11 dígitos) del cliente.";
            return null;
        }

        private static bool IsTaxCredit(string classCode) =>
            !string.IsNullOrWhiteSpace(classCode) && classCode.Trim().EndsWith("01", StringComparison.Ordinal);

        public DspFermaResponse PrintFileFromRDInvoice(RDStoreReceipt receipt, PanamaPrinterSettings spoolerSettings, CharmReceiptPrinter printer, bool receiptPrinted)
        {
            // The base number wins, then the invoice number, then the id in invariant culture, so
            // the request and response names carry the same text.
            var number = (receipt.InvoiceNumberBase ?? receipt.InvoiceNumber ?? receipt.InvoiceId.ToString(CultureInfo.InvariantCulture));
            // PadLeft never shortens: with length 8, "1234" becomes "00001234" but a ten-digit
            // number stays as it is. Zero or less leaves the number unpadded.
            if (spoolerSettings.LeftPaddingWithZerosLength > 0) number = number.PadLeft(spoolerSettings.LeftPaddingWithZerosLength, '0');
            var requestName = string.Format(receipt.IsReturn ? spoolerSettings.ReturnFileNameFormat : spoolerSettings.SaleFileNameFormat, number);
            var responseName = string.Format(receipt.IsReturn ? spoolerSettings.ReturnResponseFileNameFormat : spoolerSettings.SaleResponseFileNameFormat, number);
            var outFolder = string.IsNullOrWhiteSpace(printer.OutputFolder) ? spoolerSettings.OutFolder : printer.OutputFolder;
            var inFolder = string.IsNullOrWhiteSpace(printer.InputFolder) ? spoolerSettings.InFolder : printer.InputFolder;

            var text = BuildReceipt(receipt, spoolerSettings, printer, receiptPrinted).ToString();
            // Blocks while FolderExchange polls for the response until its timeout. When no answer
            // comes, the null is returned without parsing.
            var answer = FolderExchange.Send(outFolder, requestName, text, inFolder, responseName, spoolerSettings.GetFileEncoding());
            return answer == null ? null : DspFermaResponse.ParseFrom(answer);
        }

        /// <summary>The receipt to print; one already printed goes out again as a non-fiscal copy.</summary>
        internal static Receipt BuildReceipt(RDStoreReceipt r, PanamaPrinterSettings settings, CharmReceiptPrinter printer, bool receiptPrinted)
        {
            var receipt = Receipt.ForPrinterType(printer.PrinterDeviceType);
            if (printer.PrinterPort >= 1 && printer.PrinterPort <= 4) receipt.Puerto = printer.PrinterPort;
            receipt.Caja = printer.PrinterLocationNumber;
            receipt.Sucursal = printer.PrinterBranchOfficeNumber;
            receipt.DocumentoFiscal = !receiptPrinted;
            receipt.DocumentoReferencia = r.InvoiceNumber;
            // && binds tighter than ||. A class code ending in 01 is enough on its own. Otherwise
            // the receipt class code must end in 01 and both the client ID and the company name
            // must be non-blank.
            var taxCredit = IsTaxCredit(r.ClassCode) || !string.IsNullOrWhiteSpace(r.ClientId) && !string.IsNullOrWhiteSpace(r.CustomerCompanyName) && IsTaxCredit(r.ClassReceiptCode);
            // A reprint is always a non-sale document, even for a return. Otherwise returns become
            // credit notes and sales become invoices, each split by tax credit.
            receipt.TipoDocumento = receiptPrinted ? Receipt.DocumentTypes.DocumentoNoVenta
                : r.IsReturn ? (taxCredit ? Receipt.DocumentTypes.NotaDeCreditoConDerechoACreditoFiscal : Receipt.DocumentTypes.NotaDeCreditoAConsumidorFinal)
                : (taxCredit ? Receipt.DocumentTypes.FacturaConDerechoACreditoFiscal : Receipt.DocumentTypes.FacturaAConsumidorFinal);
            receipt.NCF = r.FiscalDocumentNumber;
            if (taxCredit)
            {
                receipt.RNC = new string((r.ClientId ?? "").Where(char.IsDigit).ToArray());
                receipt.RazonSocial = r.CustomerCompanyName;
            }
            if (r.IsReturn) receipt.DocumentoAfectado = r.RefInvoiceNumber;

            foreach (var d in r.InvoiceDetails ?? Enumerable.Empty<RDInvoiceDetail>())
            {
                var detail = receipt.CreateDetail();
                detail.Descripcion = d.ProductDescription;
                // A negative quantity, as on a return line, prints as its absolute value. Price,
                // tax rate and discount go through unchanged.
                detail.Cantidad = Math.Abs(d.qty);
                detail.Precio = d.Price;
                detail.TasaITBIS = d.taxRate;
                detail.DescuentoLinea = d.discountAmt;
                detail.Codigo = d.ProductStyleNumber;
                detail.CodigoDeBarra = d.Ean;
            }

            // Other payment types have no field of their own, so they are added into the cash
            // total. A null payment list counts as zero.
            receipt.PagoEfectivo = (r.CashPayments?.Sum(p => p.CashPaymentAmount) ?? 0) + (r.OtherPayments?.Sum(p => p.OtherPaymentTypeAmount) ?? 0);
            receipt.PagoCheque = r.CheckPayments?.Sum(p => p.CheckPaymentAmount) ?? 0;
            receipt.PagoTarjetaCredito = r.CreditPayments?.Sum(p => p.CreditCardPaymentAmount) ?? 0;
            receipt.PagoTarjetaDebito = r.DebitPayments?.Sum(p => p.DebitCardAmount) ?? 0;
            receipt.PagoTarjetaPropia = r.GiftCardPayments?.Sum(p => p.GiftCardPaymentAmount) ?? 0;
            receipt.PagoCupon = r.VoucherPayments?.Sum(p => p.VoucherPaymentAmount) ?? 0;
            receipt.PagoNotaCredito = r.StoreCreditPayments?.Sum(p => p.StoreCreditAmount) ?? 0;

            var comments = new[] { settings.Trailer1, settings.Trailer2, settings.Trailer3, settings.Trailer4 };
            // Trailers keep their position: a blank Trailer2 leaves Comentarios[1] as it was, and
            // Trailer3 still lands in slot 2.
            for (var i = 0; i < comments.Length; i++)
                if (!string.IsNullOrWhiteSpace(comments[i])) receipt.Comentarios[i] = comments[i];
            return receipt;
        }
    }
}
