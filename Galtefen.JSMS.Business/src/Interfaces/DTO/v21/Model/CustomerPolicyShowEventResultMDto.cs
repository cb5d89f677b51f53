/*
 * Result of showing a customer policy: status id, event type, device, optional invoice, and the
 * signature image held as a string.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Model
{
    public class CustomerPolicyShowEventResultMDto
    {
        public int CustomerPolicyStatusId { get; set; }

        public int EventType { get; set; }

        public int Device { get; set; }

        public Guid? InvoiceGid { get; set; }

        public string SignaturePng { get; set; }
    }
}
