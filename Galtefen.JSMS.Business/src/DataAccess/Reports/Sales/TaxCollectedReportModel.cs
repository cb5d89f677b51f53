/*
 * Flat, non-persistent row for a tax collected report: an invoice's id, number, fulfilment date,
 * subtotal, tax, secondary tax and total.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    [NonPersistent]
    public class TaxCollectedReportModel
    {
        public int id { get; set; }
        public string invoiceNumber { get; set; }
        public DateTime fulfilledDate { get; set; }
        public decimal subTotal { get; set; }
        public decimal tax { get; set; }
        public decimal secondaryTaxTotal { get; set; }
        public decimal total { get; set; }
    }
}
