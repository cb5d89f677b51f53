/*
 * One transaction within an invoice, with a type code and posting state, holding its detail lines
 * and payments; InvoiceDTO.transactions holds these.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class InvoiceTransactionDTO : BaseDTO {
	
		public int id { get; set; }
		public Guid gid { get; set; }
		public int invoiceTransactionType { get; set; } //See InvoiceTransactionType.cs		
		public bool posted { get; set; }		
		public DateTime postedDate { get; set; }
		public List<InvoiceDetailDTO> details { get; set; } 	
		public List<InvoicePaymentDTO> payments { get; set; } 
        
        /// <summary>
        /// Both lists start empty so details and payments can be appended directly; postedDate
        /// stays DateTime.MinValue until set.
        /// </summary>
        public InvoiceTransactionDTO()
        {
                details = new List<InvoiceDetailDTO>();
                payments = new List<InvoicePaymentDTO>();
        }		
	}

}
