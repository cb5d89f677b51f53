/*
 * Row for a pickup list of invoices, with invoice number, total, creation time, customer contact
 * fields, a last4 string and the invoice state.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	public class PickupListItemDTO
	{

		public int oid { get; set; }
		/// <summary>
		/// gid is a string here, not a Guid as in most other types.
		/// </summary>
		public String gid { get; set; }
		public String invoiceNumber { get; set; }
		public decimal total { get; set; }
		public DateTime createdTime { get; set; }
		public String fullName { get; set; }
		public String eMail { get; set; }
		public String phoneNum1 { get; set; }
		public String last4 { get; set; }
    public int state { get; set; }  // See InvoiceState.cs
  }
}
