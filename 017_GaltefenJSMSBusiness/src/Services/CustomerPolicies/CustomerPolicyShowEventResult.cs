using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CustomerPolicies
{
    public class CustomerPolicyShowEventResult
    {
        public int CustomerPolicyStatusId { get; set; }

        /// <summary>
        /// Unknown is 0, so an unset EventType reads as Unknown.
        /// </summary>
        public enum CustomerPolicyShowEventAction { Unknown=0, Shown, Accepted, Declined }

        public CustomerPolicyShowEventAction EventType { get; set; }

        public CustomerPolicyShowEventDevice Device { get; set; }
        
        public int? InvoiceId { get; set; }

        /// <summary>
        /// Signature image as PNG bytes, for policies where RequiresSignature is set.
        /// </summary>
        public byte[] SignaturePng { get; set; }
    }
}
