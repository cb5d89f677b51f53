/*
 * A persisted record of one customer's standing with one policy. It moves through its states by
 * ShowRequested, Shown, OptedIn, OptedOut and Reset. Each of those methods first appends a
 * CustomerPolicyStatusLog entry and then sets State and the matching dates. When the record is
 * saved, OnSaving derives IsCurrentlyOptedIn and NeedsToBeShown from State, so those flags match
 * State only as of the last save. AsCharmObject flattens the record, with its log entries ordered
 * by id, into a StoreCustomerPolicyStatusDto.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Policies;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class CustomerPolicyStatus : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreCustomerPolicyStatusDto> {

        public CustomerPolicyStatus(Session sess) : base(sess) { }

		private Customer _customer;

		/// <summary>
		/// The association name must match the collection on Customer that lists these records; the
		/// foreign key column is customerId.
		/// </summary>
		[AssociationAttribute("Customer-PolicyOptStatuses")]
		[PersistentAttribute("customerId")]
		public Customer Customer
		{
			get
			{
				return _customer;
			}
			set
			{
				SetPropertyValue("Customer", ref _customer, value);
			}
		}
		
		private Policy _policy;

        /// <summary>
        /// Pairs with Policy.CustomerPolicyStatuses, which carries the same association name
        /// "CustomerPolicyStatuses"; the column is policyId.
        /// </summary>
        [AssociationAttribute("CustomerPolicyStatuses")]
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


        private PolicyText _policyText;

        /// <summary>
        /// A plain reference with no association; ShowRequested sets it to the policy text that was
        /// current at that moment.
        /// </summary>
        [PersistentAttribute("policyTextId")]
        public PolicyText PolicyText
        {
            get => _policyText;
            set => SetPropertyValue(nameof(PolicyText), ref _policyText, value);
        }


        private CustomerPolicyState _state;

        public CustomerPolicyState State
        {
            get
            {
                return _state;
            }
            set
            {
                SetPropertyValue("State", ref _state, value);
            }
        }

		private DateTime? _policyShownDate;

		public DateTime? PolicyShownDate
		{
			get
			{
				return _policyShownDate;
			}
			set
			{
				SetPropertyValue("PolicyShownDate", ref _policyShownDate, value);
			}
        }

        private DateTime? _policyOptInDate;

        public DateTime? PolicyOptInDate
        {
            get
            {
                return _policyOptInDate;
            }
            set
            {
                SetPropertyValue("PolicyOptInDate", ref _policyOptInDate, value);
            }
        }

        private DateTime? _policyOptOutDate;

        public DateTime? PolicyOptOutDate
        {
            get
            {
                return _policyOptOutDate;
            }
            set
            {
                SetPropertyValue("PolicyOptOutDate", ref _policyOptOutDate, value);
            }
        }

        /// <summary>
        /// Holds the bytes exactly as passed to OptedIn. Reset and ShowRequested leave it in place;
        /// only another OptedIn call replaces it.
        /// </summary>
        private byte[] _customerSignature;

        public byte[] CustomerSignature
        {
            get
            {
                return _customerSignature;
            }
            set
            {
                SetPropertyValue("CustomerSignature", ref _customerSignature, value);
            }
        }


        /// <summary>
        /// Recomputed by UpdateCurrentStatus on every save, so a value assigned directly is
        /// overwritten the next time the record is saved.
        /// </summary>
        private bool _isCurrentlyOptedIn;

        public bool IsCurrentlyOptedIn
        {
            get
            {
                return _isCurrentlyOptedIn;
            }
            set
            {
                SetPropertyValue("IsCurrentlyOptedIn", ref _isCurrentlyOptedIn, value);
            }
        }


        /// <summary>
        /// Defaults to true, so a new record counts as needing display until it is saved in the
        /// OptedIn or OptedOut state.
        /// </summary>
        private bool _needsToBeShown = true;

        public bool NeedsToBeShown
        {
            get
            {
                return _needsToBeShown;
            }
            set
            {
                SetPropertyValue("NeedsToBeShown", ref _needsToBeShown, value);
            }
        }

        /// <summary>
        /// Aggregated makes the log entries part of this object in XPO, so deleting the status
        /// deletes its entries too.
        /// </summary>
        [Aggregated, Association("customerPolicyStatusLogs")]
        public XPCollection<CustomerPolicyStatusLog> LogEntries
        {
            get
            {
                return GetCollection<CustomerPolicyStatusLog>(nameof(LogEntries));
            }
        }

        /// <summary>
        /// Marks the policy as requested to be shown, using the current policy text.
        /// </summary>
        public void ShowRequested()
        {
            this.AddLogEntry("Show Requested");
            this.State = CustomerPolicyState.ShowRequested;
            // GetCurrentPolicyText returns null when the policy has no texts, which leaves
            // PolicyText null; a null Policy throws here, after the log entry and State have
            // already been changed in the session.
            this.PolicyText = this.Policy.GetCurrentPolicyText();
            // Clearing all three dates starts a new show cycle; after a save, State ShowRequested
            // gives NeedsToBeShown true and IsCurrentlyOptedIn false.
            this.PolicyOptInDate = null;
            this.PolicyOptOutDate = null;
            this.PolicyShownDate = null;
        }

        public void Shown(CustomerPolicyShowEventDevice device)
        {
            // The device label comes from GetDeviceName; the message keeps its trailing space.
            this.AddLogEntry("Policy shown on " + this.GetDeviceName(device) + " ");
            State = CustomerPolicyState.Shown;
            // Uses local time from DateTime.Now; OptedIn and OptedOut stamp their dates the same
            // way.
            this.PolicyShownDate = DateTime.Now;
        }

        /// <summary>
        /// Marks the Policy as opted-in.
        /// </summary>
        public void OptedIn(byte[] signaturePng)
        {
            // Only State, the opt-in date and the signature change; PolicyOptOutDate from an
            // earlier opt-out is left as it was.
            this.AddLogEntry("Customer accepted policy.");
            this.State = CustomerPolicyState.OptedIn;
            this.PolicyOptInDate = DateTime.Now;
            // The given array is stored as-is, and null is accepted.
            this.CustomerSignature = signaturePng;
        }

        /// <summary>
        /// Marks the Policy as opted-out.
        /// </summary>
        public void OptedOut()
        {
            this.AddLogEntry("Customer has opted out.");
            this.State = CustomerPolicyState.OptedOut;
            // PolicyOptInDate and CustomerSignature are not cleared, so a record that opted in and
            // later out keeps both dates.
            this.PolicyOptOutDate = DateTime.Now;
        }

        /// <summary>
        /// Mark the policy for being shown again.
        /// </summary>
        public void Reset()
        {
            // Unlike ShowRequested, this keeps the current PolicyText and sets State to NotShown
            // rather than ShowRequested.
            this.AddLogEntry("Resetting policy status");
            PolicyOptInDate = null;
            PolicyOptOutDate = null;
            PolicyShownDate = null;
            this.State = CustomerPolicyState.NotShown;
        }

        protected override void OnSaving()
        {
            // The base save logic runs first, then the derived flags are refreshed from State, so
            // each save keeps them consistent with State.
            base.OnSaving();
            this.UpdateCurrentStatus();
        }

        /// <summary>
        /// Figures out the current state of the policy and updates the flags on the policy-customer combo record.
        /// </summary>
        private void UpdateCurrentStatus()
        {
            // For example, State OptedOut gives IsCurrentlyOptedIn false and NeedsToBeShown false,
            // while State Shown gives false and true.
            this.IsCurrentlyOptedIn = State == CustomerPolicyState.OptedIn;
            this.NeedsToBeShown = State != CustomerPolicyState.OptedIn && State != CustomerPolicyState.OptedOut;
        }

        private string GetDeviceName(CustomerPolicyShowEventDevice device)
        {
            // Any device value other than Windows or iPad falls to the default branch and logs as
            // "Unknown".
            switch (device)
            {
                case CustomerPolicyShowEventDevice.Windows:
                    return "PC";
                case CustomerPolicyShowEventDevice.iPad:
                    return "iPad";
                default:
                    return "Unknown";
            }
        }

        private void AddLogEntry(string message)
        {
            // The entry is created in this object's Session so it is saved with it; its TimeStamp
            // defaults to its construction time.
            var logEntry = new CustomerPolicyStatusLog(Session) { Message = message, CustomerPolicyStatus = this };
            this.LogEntries.Add(logEntry);
        }

        /// <summary>
        /// Reads the backing fields, so the two flags are the values from the last save or explicit
        /// set, not recomputed here. State is cast between two enum types, which relies on their
        /// underlying numeric values lining up. LogEntries is a deferred Select and OrderBy, so the
        /// log entries are only read when the DTO's sequence is enumerated.
        /// </summary>
        public StoreCustomerPolicyStatusDto AsCharmObject()
        {
            return new StoreCustomerPolicyStatusDto
            {
                MasterId = id,
                CustomerSignature = _customerSignature,
                IsCurrentlyOptedIn = _isCurrentlyOptedIn,
                NeedsToBeShown = _needsToBeShown,
                PolicyOptInDate = _policyOptInDate.AsRepV3DateTime(),
                PolicyOptOutDate = _policyOptOutDate.AsRepV3DateTime(),
                PolicyShownDate = _policyShownDate.AsRepV3DateTime(),
                State = (Galtefen.Charm.Objects.DTO.Policies.CustomerPolicyState)_state,
                LogEntries = LogEntries.Select(thisLogEntry => new StoreCustomerPolicyStatusLogDto { Message = thisLogEntry.Message, MasterId = thisLogEntry.id, CustomerPolicyStatusMasterId = thisLogEntry.CustomerPolicyStatus.id, TimeStamp = thisLogEntry.TimeStamp.AsRepV3DateTime() }).OrderBy(le => le.MasterId),
                CustomerMasterId = this.Customer?.id,
                PolicyMasterId = this.Policy?.id,
                PolicyTextMasterId = this.PolicyText?.id,
            };
        }

        /// <summary>
        /// Explicit non-generic implementation; it returns the typed DTO as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }
}
