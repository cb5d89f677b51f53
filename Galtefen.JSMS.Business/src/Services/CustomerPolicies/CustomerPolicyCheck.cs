/*
 * Identifies a customer, and optionally an invoice, for a policy check.
 */
namespace Galtefen.JSMS.Business.Services.CustomerPolicies
{
    public class CustomerPolicyCheck
    {
        public int CustomerId { get; set; }

        public int? InvoiceId { get; set; }
    }
}
