/*
 * Billing address attached to an invoice and linked back through invoiceGid; its fields match
 * InvoiceShippingAddressDTO name for name.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class InvoiceBillingAddressDTO : BaseDTO {
	
		public int id { get; set; }
		public Guid gid { get; set; }
		public String description { get; set; }
		
		public Guid invoiceGid { get; set; }
		
		public String name { get; set; }
		public String address1 { get; set; }
		public String address2 { get; set; }
		public String address3 { get; set; }
		public String cityName { get; set; }
		/// <summary>
		/// StateCode starts with a capital letter, unlike its neighbours, which matters to any
		/// mapping that matches names exactly.
		/// </summary>
		public String StateCode { get; set; }
		public String zipCode { get; set; }
		public String phoneNumber { get; set; }
	}
}
