/*
 * Holds one payment on an invoice, pairing its type codes with the amount.
 */
namespace Galtefen.Charm.Objects.DTO.Fiscal {
	public class CharmInvoiceDetailPaymentDto {
		public string PaymentTypeCode { get; set; }
		public string PaymentTypeFiscalCode { get; set; }
		public decimal PaymentAmount { get; set; }
	}
}
