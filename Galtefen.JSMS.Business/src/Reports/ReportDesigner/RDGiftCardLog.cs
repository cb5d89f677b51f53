/*
 * One gift card history line (date, reference number, description and amount), as listed on
 * RDGiftCardReceipt.
 */
using System;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDGiftCardLog
    {
        public DateTime Date { get; set; }
        public string ReferenceNumber { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
    }
}
