/*
 * Per-line ticket result. UnitResults is set only in FromUnitPrice mode. Source references the
 * caller's detail.
 */
using System;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TicketDetailTaxCalculationResult
    {
        public Guid Gid { get; set; }
        public decimal TotalTax1 { get; set; }
        public decimal TotalTax2 { get; set; }
        public TaxCalculationResults UnitResults { get; set; }
        public TicketTaxDetail Source { get; set; }
    }
}
