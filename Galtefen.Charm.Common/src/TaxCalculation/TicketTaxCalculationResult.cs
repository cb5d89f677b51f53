/*
 * Ticket totals filled by CalculateTaxForTicket. Total equals SubTotal plus both taxes. Details
 * starts empty so lines can be appended directly.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TicketTaxCalculationResult
    {
        public decimal SubTotal { get; set; }
        public decimal Taxable1SubTotal { get; set; }
        public decimal Taxable2SubTotal { get; set; }
        public decimal TotalTax1 { get; set; }
        public decimal TotalTax2 { get; set; }
        public decimal Total { get; set; }

        public IList<TicketDetailTaxCalculationResult> Details { get; set; } = new List<TicketDetailTaxCalculationResult>();

    }
}
