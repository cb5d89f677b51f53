/*
 * Holds one receipt printer's id, display name and whether it is the default.
 */
namespace Galtefen.JSMS.Business.Services.ReceiptPrinting
{
    public class ReceiptPrinter
    {
        public string PrinterId { get; set; }
        public string PrinterName { get; set; }
        public bool IsDefault { get; set; }
    }
}
