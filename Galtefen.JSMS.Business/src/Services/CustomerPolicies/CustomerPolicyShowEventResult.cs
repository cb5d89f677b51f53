using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CustomerPolicies
{
    public class CustomerPolicyShowEventResult
    {
        public int CustomerPolicyStatusId { get; set; }

        /// <summary>
        /// Unknown is 0, so an unset EventType reads as Unknown.
        /// </summary>
        public enum CustomerPolicyShowEventAction
        {
            Unknown=0, Shown, Accepted, Declined,

            // The names the sale screen and the opt-in form use: the customer signed (accepted)
            // or refused the policy shown to them.
            PolicyShownToCustomer = Shown, NoReply = Accepted, Rejected = Declined
        }

        public CustomerPolicyShowEventAction EventType { get; set; }

        public CustomerPolicyShowEventDevice Device { get; set; }
        
        public int? InvoiceId { get; set; }

        /// <summary>
        /// Signature image as PNG bytes, for policies where RequiresSignature is set.
        /// </summary>
        public byte[] SignaturePng { get; set; }
    }
}
