/*
 * One line item of an invoice transaction: product, quantity and prices, tax and discount amounts,
 * stock and reserve locations, and the promotions applied to it.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class InvoiceDetailDTO : BaseDTO {
	
		public int id { get; set; }
		public Guid gid { get; set; }
		public Guid productGid { get; set; }
		public String descrip { get; set; }
		public decimal price { get; set; }
		public decimal listPrice { get; set; }
		public decimal taxAmount { get; set; }
		public decimal secondaryTaxAmount { get; set; }
		public int qty { get; set; }
		public decimal total { get; set; }
		public decimal cost { get; set; }
		public decimal discountAmount { get; set; }
		public decimal discountPercent { get; set; }
		public int discountType { get; set; } //See InvoiceDetailDiscountType.cs
		public Guid locationGid { get; set; }
		public Guid reserveLocationGid { get; set; }
		/// <summary>
		/// Defaults to Guid.Empty when not set, as do the other Guid members here.
		/// </summary>
		public Guid refInvoiceDetailGid { get; set; }
		public int invoiceDetailType { get; set; } // See InvoiceDetailType.cs		
		public Guid transactionGid { get; set; }
		public bool taxable { get; set; }

		/// <summary>
		/// Initialized inline rather than in a constructor, so every new instance starts with an
		/// empty promotions list.
		/// </summary>
		public List<InvoicePromotionDTO> promotions { get; set; } = new List<InvoicePromotionDTO>();
		
	}
}
