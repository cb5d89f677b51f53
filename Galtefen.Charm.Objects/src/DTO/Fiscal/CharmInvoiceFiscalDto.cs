/*
 * Gathers an invoice header with its lines and payments for fiscal reporting as a plain property
 * bag; it has no base type, so equality is by reference.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.DTO.Fiscal {
	public class CharmInvoiceFiscalDto {
		public Guid CharmInvoiceGid { get; set; }
		public int CharmInvoiceNumber { get; set; }
		public string CharmInvoiceReferenceNumber { get; set; }
		public string CharmInvoiceLookupCode { get; set; }
		public string CharmInvoiceTransactionNumber { get; set; }
		/// <summary>
		/// CharmInvoiceFulfilledDate is not nullable, so an invoice with no date set reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime CharmInvoiceFulfilledDate { get; set; }
		public decimal SubTotal { get; set; }
		public decimal Tax { get; set; }
		public decimal SecondaryTax { get; set; }
		public decimal Balance { get; set; }
		public decimal Total { get; set; }
		public string RefInvoiceClass { get; set; }
		public string RefInvoiceClassCode { get; set; }
		public string RefInvoiceNumber { get; set; }
		/// <summary>
		/// RefInvoiceDate is not nullable either, so it holds DateTime.MinValue whenever no value
		/// is set.
		/// </summary>
		public DateTime RefInvoiceDate { get; set; }
		public Guid RefInvoiceGid { get; set; }
		public string ClassCode { get; set; }
		public string ClassName { get; set; }
		public string ClassReceiptText { get; set; }
		public string ClassReceiptCode { get; set; }
		public string ClassReceiptData1 { get; set; }
		public string ClassReceiptData2 { get; set; }
		public string CustomField1Value { get; set; }
		public string CustomField2Value { get; set; }
		public string CustomField3Value { get; set; }

		/// <summary>
		/// Details and Payments stay null until assigned, so readers must handle a null sequence as
		/// well as an empty one.
		/// </summary>
		public IEnumerable<CharmInvoiceDetailFiscalDto> Details { get; set; }
		public IEnumerable<CharmInvoiceDetailPaymentDto> Payments { get; set; }
	}
}
