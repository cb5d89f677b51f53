/*
 * Request for a payment compliance check. It names the invoice by nullable Gid or Id and gives the
 * pending payment amount and whether that payment is cash.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Model
{
    public class CompliancePaymentCheckMDto
    {
        public Guid? InvoiceGid { get; set; }
    
        public int? InvoiceId { get; set; }

        public long PendingPaymentAmount { get; set; }

        public bool IsPendingPaymentCash { get; set; }
    }
}
