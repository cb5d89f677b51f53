/*
 * A policy definition that owns versioned PolicyText records and the per-customer
 * CustomerPolicyStatus records. Both collections are aggregated. GetCurrentPolicyText picks the
 * text with the highest version, and CustomerPolicyStatus.ShowRequested uses it. GetPolicyUsage
 * counts this policy's statuses with queries. AsCharmObject flattens the policy and its texts into
 * a StorePolicyDto for replication.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Policies;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Base;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class Policy : BaseBO, IRepV3RootEntityReplicatedToSlave<StorePolicyDto>
    {
        #region Constructor

        public Policy(Session sess) : base(sess)
        {
        }

        #endregion

        #region Properties

        private string _code;
		public string Code
		{
			get
			{
				return _code;
			}
			set
			{
				SetPropertyValue("Code", ref _code, value);
			}
		}

		private string _title;
		public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetPropertyValue("Title", ref _title, value);
            }
        }


		private bool _isActive;
		public bool IsActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				SetPropertyValue("IsActive", ref _isActive, value);
			}
		}


		private bool _requiresSignature;
		public bool RequiresSignature
		{
			get
			{
				return _requiresSignature;
			}
			set
			{
				SetPropertyValue("RequiresSignature", ref _requiresSignature, value);
			}
		}

        /// <summary>
        /// Pairs with PolicyText.Policy; being aggregated, the texts are deleted with the policy.
        /// </summary>
        [Association("Policy-PolicyTexts"), Aggregated]
        public XPCollection<PolicyText> PolicyTexts
        {
            get
            {
                return GetCollection<PolicyText>(nameof(PolicyTexts));
            }
        }


        /// <summary>
        /// Pairs with CustomerPolicyStatus.Policy; being aggregated, deleting the policy also
        /// deletes every customer's status record for it.
        /// </summary>
        [Association("CustomerPolicyStatuses"), Aggregated]
        public XPCollection<CustomerPolicyStatus> CustomerPolicyStatuses
        {
            get
            {
                return GetCollection<CustomerPolicyStatus>(nameof(CustomerPolicyStatuses));
            }
        }

		public PolicyText GetCurrentPolicyText()
        {
            // Returns the text with the highest PolicyTextVersion, or null when there are none.
            // For versions 1, 3 and 2 it returns version 3. Because OrderByDescending is stable,
            // the earlier text in the collection wins a tie.
            return this.PolicyTexts.OrderByDescending(pt => pt.PolicyTextVersion).FirstOrDefault();
        }


        public PolicyUsageSummary GetPolicyUsage()
        {
            var usageSummary = new PolicyUsageSummary();
            // statuses is a deferred query, so each Count below runs as its own query with this
            // filter added, three in all.
            var statuses =
                Session.Query<CustomerPolicyStatus>().Where(p => p.Policy == this);
            // Counts every record with a shown date, whatever its state, so a shown record that
            // opted in is counted here and in CustomersOptedIn. Records that were Reset or
            // re-requested drop out, because those methods clear the date.
            usageSummary.CustomersShown = statuses.Count(c => c.PolicyShownDate != null);
            usageSummary.CustomersOptedIn = statuses.Count(c => c.State == CustomerPolicyState.OptedIn);
            usageSummary.CustomersOptedOut = statuses.Count(c => c.State == CustomerPolicyState.OptedOut);
            return usageSummary;
        }

        public class PolicyUsageSummary
        {
            /// <summary>
            /// The internal constructor means only code in this assembly creates summaries.
            /// </summary>
            internal PolicyUsageSummary()
            {
            }

            public int CustomersShown { get; set; }

            public int CustomersOptedIn { get; set; }

            public int CustomersOptedOut { get; set; }
        }


        #endregion

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Texts are ordered by MasterId in the DTO. The user references use ?. so a missing
        /// creator or modifier gives a null id. comments, createdTime and the other lower-case
        /// members come from the base class.
        /// </summary>
        public StorePolicyDto AsCharmObject()
        {
            return new StorePolicyDto
            {
                Code = _code,
                Comments = comments,
                CreatedTime = createdTime.AsRepV3DateTime(),
                IsActive = _isActive,
                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                PolicyTexts = PolicyTexts.Select(thisPolicyText => new StorePolicyTextDto { Comments = thisPolicyText.comments, CreatedTime = thisPolicyText.createdTime.AsRepV3DateTime(), ModifiedTime = thisPolicyText.modifiedTime.AsRepV3DateTime(), PolicyHtml = thisPolicyText.PolicyHtml, PolicyTextVersion = thisPolicyText.PolicyTextVersion, CreatedByMasterId = thisPolicyText.createdBy?.id, ModifiedByMasterId = thisPolicyText.modifiedBy?.id, MasterId = thisPolicyText.id, PolicyMasterId = thisPolicyText.Policy.id }).OrderBy(pt => pt.MasterId),
                RequiresSignature = _requiresSignature,
                Title = _title,
                CreatedByMasterId = createdBy?.id,
                MasterId = this.id,
                ModifiedByMasterId = modifiedBy?.id,
            };
        }
    }
}
