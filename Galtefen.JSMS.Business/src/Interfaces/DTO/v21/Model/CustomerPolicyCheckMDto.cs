/*
 * Request to check a customer's policy, optionally tied to an invoice.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Model
{
    public class CustomerPolicyCheckMDto
    {
        public Guid CustomerGid { get; set; }

        public Guid? InvoiceGid { get; set; }
    }
}
