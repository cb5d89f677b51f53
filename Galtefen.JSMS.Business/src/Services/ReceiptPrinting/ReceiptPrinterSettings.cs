/*
 * Groups flags for the optional receipt features with the list of available receipt printers;
 * unlike the flags, ReceiptPrinters is a public field, not a property.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting
{
    public class ReceiptPrinterSettings
    {
        public Boolean CanGeneratePreviewImage { get; set; }
        public Boolean CanEmailReceipt { get; set; }
        public Boolean CanGeneratePreviewXtraReport { get; set; }
        public Boolean CanGenerateMultipleReceipts { get; set; }
        public Boolean CanGenerateSelectiveGitReceipt { get; set; }
        public Boolean CanGenerateGiftReceipt { get; set; }
        public IEnumerable<ReceiptPrinter> ReceiptPrinters;
    }
}
