using System.Globalization;
using System.Linq;
using System.Text;
using Galtefen.JSMS.Business.Reports.ReportDesigner;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers
{
    public interface ISpoolerFiscalReceiptPrinter
    {
        SpoolerResponse PrintFileFromRDInvoice(RDStoreReceipt receipt, string outputFolder, string inputFolder);
    }

    /// <summary>The spooler's answer: its text and the status on its first line ("Impreso" once printed).</summary>
    public class SpoolerResponse
    {
        public string RawData { get; set; }
        public string Status { get; set; }

        public static SpoolerResponse ParseFrom(string text)
        {
            var firstLine = (text ?? "").Replace("\r", "").Split('\n').FirstOrDefault() ?? "";
            var status = firstLine.Split('|')[0].Trim();
            return new SpoolerResponse { RawData = text, Status = status };
        }
    }

    /// <summary>
    /// Prints an invoice's receipt on a fiscal printer driven by a spooler program: one
    /// command file per receipt (header, one line per item, payments, close) written into the
    /// printer's output folder, answered by a file of the same name with the extension .ans in its
    /// input folder.
    /// </summary>
    public class SpoolerFiscalReceiptPrinter : ISpoolerFiscalReceiptPrinter
    {
        public SpoolerResponse PrintFileFromRDInvoice(RDStoreReceipt receipt, string outputFolder, string inputFolder)
        {
            var name = (receipt.IsReturn ? "NC" : "FA") + (receipt.InvoiceNumber ?? receipt.InvoiceId.ToString(CultureInfo.InvariantCulture));
            var answer = FolderExchange.Send(outputFolder, name + ".txt", CommandFile(receipt), inputFolder, name + ".ans", Encoding.GetEncoding(1252));
            return answer == null ? null : SpoolerResponse.ParseFrom(answer);
        }

        internal static string CommandFile(RDStoreReceipt r)
        {
            string M(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
            string T(string s) => (s ?? "").Replace("|", " ").Trim();
            var text = new StringBuilder();
            text.AppendLine(string.Join("|", r.IsReturn ? "NOTACREDITO" : "FACTURA", T(r.InvoiceNumber), T(r.CustomerFullName),
                T(r.ClientId), T(r.CustomerAddress1), r.IsReturn ? T(r.RefInvoiceNumber) : ""));
            foreach (var d in r.InvoiceDetails ?? Enumerable.Empty<RDInvoiceDetail>())
                text.AppendLine(string.Join("|", "ITEM", T(d.ProductStyleNumber), T(d.ProductDescription),
                    d.qty.ToString(CultureInfo.InvariantCulture), M(d.Price), M(d.taxRate), M(d.discountAmt)));
            foreach (var p in r.AllPayments ?? Enumerable.Empty<Reports.ReportDesigner.Models.RDPaymentInfo>())
                text.AppendLine(string.Join("|", "PAGO", T(p.TenderTypeCode ?? p.PaymentMethodType.ToString()), M(p.Amount)));
            text.AppendLine(string.Join("|", "CIERRE", M(r.Total)));
            return text.ToString();
        }
    }
}
