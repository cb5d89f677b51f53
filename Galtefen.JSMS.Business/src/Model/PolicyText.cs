/*
 * One version of a policy's HTML text, owned by a Policy through the aggregated
 * "Policy-PolicyTexts" association. Policy.GetCurrentPolicyText uses the version number to choose
 * the newest text. CustomerPolicyStatus records which text was shown.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class PolicyText: BaseBO 
    {
        #region Constructor

        public PolicyText(Session sess) : base(sess)
        {
        }

        #endregion

        #region Properties

        private Policy _policy;

        /// <summary>
        /// Pairs with Policy.PolicyTexts; the foreign key column is policyId.
        /// </summary>
        [Association("Policy-PolicyTexts")]
        [PersistentAttribute("policyId")]
        public Policy Policy
        {
            get
            {
                return _policy;
            }
            set
            {
                SetPropertyValue("Policy", ref _policy, value);
            }
        }


        private string _policyHtml;

        public string PolicyHtml
        {
            get
            {
                return _policyHtml;
            }
            set
            {
                SetPropertyValue("PolicyHtml", ref _policyHtml, value);
            }
        }


        private int _policyTextVersion;

        /// <summary>
        /// Not assigned automatically; whoever creates the text sets it, and the highest value
        /// becomes the current text.
        /// </summary>
        public int PolicyTextVersion
        {
            get
            {
                return _policyTextVersion;
            }
            set
            {
                SetPropertyValue("PolicyTextVersion", ref _policyTextVersion, value);
            }
        }


        #endregion
    }

}
