/*
 * Carries one customer policy to display: its status record id, code, title, HTML body and whether
 * a signature is required.
 */
namespace Galtefen.JSMS.Business.Services.CustomerPolicies
{
    public class CustomerPolicyShowEvent
    {
        public int CustomerPolicyStatusId { get; set; }

        public string PolicyCode { get; set; }

        public string PolicyTitle { get; set; }

        public string PolicyHtml { get; set; }

        public bool RequiresSignature { get; set; }


    }
    
}
