/*
 * Holds one invoice line for fiscal reporting; it has no base type, so two instances compare by
 * reference, and every numeric field is zero until set.
 */
namespace Galtefen.Charm.Objects.DTO.Fiscal {
	public class CharmInvoiceDetailFiscalDto {
		public string ItemNumber { get; set; }
		public string ItemDescription { get; set; }
		public int Qty { get; set; }
		public decimal UnitListPrice { get; set; }
		public decimal UnitPrice { get; set; }
		public decimal UnitDiscount { get; set; }
		public decimal LineTaxAmount1 { get; set; }
		public decimal LineTaxAmount2 { get; set; }
		public decimal LineTaxAmount1Rate { get; set; }
		public decimal LineTaxAmount2Rate { get; set; }
	}
}
