/*
 * Input line for CalculateTaxForTicket, which overwrites its prices with absolute values.
 * UnitPrice is also replaced when CalculateTaxAmountFromUnitPriceWithTax is set. IsTaxable2
 * matters only with IsTaxable.
 */
using System;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TicketTaxDetail
    {
        public Guid Gid { get; set; }
        public decimal UnitPrice { get; set; }
        public int Qty { get; set; }
        public bool IsTaxable { get; set; }
        public bool IsTaxable2 { get; set; }
        public decimal UnitTaxAdjustment { get; set; }
        public decimal UnitSecondaryTaxAdjustment { get; set; }
        public decimal UnitPriceWithTax { get; set; }
        public bool UseValueRounding { get; set; }
        public bool CalculateTaxAmountFromUnitPriceWithTax { get; set; }
    }
}
