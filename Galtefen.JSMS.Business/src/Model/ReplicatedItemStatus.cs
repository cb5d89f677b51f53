/*
 * Stored record of one item's replication state with one partner: which item (guid and type), when
 * and under which serial it was replicated, whether it was deleted, and whether the last attempt
 * failed, with what kind of error and message. Before each save of a record that is not being
 * deleted, OnSaving runs validate and throws ValidationFailedException with the collected errors
 * if any rule fails. validate clears old errors and then checks several things: that partner and
 * item guid are present, that the guid is unique for each partner (by a query in the same
 * session), and that isErroring, replicatedTime and errorType agree.
 */
using System;
using System.Linq;
using Galtefen.Framework.Business;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    public class ReplicatedItemStatus : BaseDO
    {
        /// <summary>
        /// Each prop_ constant is the name passed to SetPropertyValue for change notification and
        /// attached to any validation error about that property.
        /// </summary>
        public const string prop_partner = "partner";
        private ReplicationPartner _partner;

        public const string prop_replicatedTime = "replicatedTime";
        private DateTime? _replicatedTime;

        public const string prop_replicatedSerial = "replicatedSerial";
        private string _replicatedSerial;

        public const string prop_itemGuid = "itemGuid";
        private Guid _itemGuid;

        public const string prop_itemType = "itemType";
        private ReplicationObjectType _itemType;

        public const string prop_isDeleted = "isDeleted";
        private bool _isDeleted;

        public ReplicatedItemStatus(Session s) : base(s) { }

        /// <summary>
        /// These are the error codes that validate adds. val_errorTypeInvalid serves both
        /// directions of the isErroring/errorType mismatch.
        /// </summary>
        public const string val_partnerreq = "PARTNERREQ";
        public const string val_itemguidreq = "ITEMGUIDREQ";
        public const string val_itemtypereq = "ITEMTYPEREQ";
        public const string val_itemguidunique = "ITEMGUIDUNIQ";
        public const string val_repltimereq = "REPLTIMEREQ";
        public const string val_errorTypeInvalid = "ERRORTYPEINVALID";


        public const string prop_isErroring = "isErroring";
        private bool _isErroring;

        public const string prop_lastErrorMessage = "lastErrorMessage";
        private string _lastErrorMessage;

        public const string prop_errorType = "errorType";
        private ReplicationErrorType _errorType;
        /// <summary>
        /// none is the one value allowed while isErroring is false, and the one value rejected
        /// while isErroring is true.
        /// </summary>
        public enum ReplicationErrorType { none, exportError, importError }
        

        /// <summary>
        /// Owning side of the association that ReplicationPartner.replicatedItems exposes. The
        /// reference is stored in the column partnerId.
        /// </summary>
        [Association("ReplicationPartnerReplicationItemStatus")]
        [Persistent("partnerId")]
        public ReplicationPartner partner
        {
            get { return _partner; }
            set { SetPropertyValue<ReplicationPartner>(prop_partner, ref _partner, value); }
        }

        

        /// <summary>
        /// May stay null only while isErroring is true; otherwise validate rejects the record.
        /// </summary>
        public DateTime? replicatedTime
        {
            get { return _replicatedTime; }
            set { SetPropertyValue<DateTime?>(prop_replicatedTime, ref _replicatedTime, value); }
        }

        public string replicatedSerial
        {
            get { return _replicatedSerial; }
            set { SetPropertyValue<string>(prop_replicatedSerial, ref _replicatedSerial, value); }
        }

        public Guid itemGuid
        {
            get { return _itemGuid; }
            set { SetPropertyValue<Guid>(prop_itemGuid, ref _itemGuid, value); }
        }

        public ReplicationObjectType itemType
        {
            get { return _itemType; }
            set { SetPropertyValue<ReplicationObjectType>(prop_itemType, ref _itemType, value); }
        }

        public bool isDeleted
        {
            get { return _isDeleted; }
            set{ SetPropertyValue<bool>(prop_isDeleted, ref _isDeleted, value); }
        }

        public bool isErroring
        {
            get { return _isErroring; }
            set { SetPropertyValue<bool>(prop_isErroring, ref _isErroring, value); }
        }

        /// <summary>
        /// Unlimited size lets the column hold error text of any length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string lastErrorMessage
        {
            get { return _lastErrorMessage; }
            set { SetPropertyValue<string>(prop_lastErrorMessage, ref _lastErrorMessage, value); }
        }

        public ReplicationErrorType errorType
        {
            get { return _errorType; }
            set { SetPropertyValue<ReplicationErrorType>(prop_errorType, ref _errorType, value); }
        }



        protected override void OnSaving()
        {

            // Records being deleted skip validation, so a record that now breaks a rule can still
            // be removed.
            if (!IsDeleted)
            {
                if (!validate())
                {
                    // Passes the whole errors collection that validate just filled, so the caller
                    // sees every broken rule.
                    throw new Galtefen.Framework.Business.Services.ValidationFailedException(errors);
                }
                
            }
        }

        public bool validate()
        {
            // Errors from an earlier call are dropped, so the result reflects only the current
            // field values.
            clearErrors();

            if (_partner == null)
            {
                errors.Add(ReplicatedItemStatus.val_partnerreq, "Partner is Required", prop_partner);

            }

            if (_itemGuid == Guid.Empty)
            {
                errors.Add(ReplicatedItemStatus.val_itemguidreq, "Item Guid is Required", prop_itemGuid);
            }

            // Counts other records (different id) in this session with the same guid and the same
            // partner. The same item guid may therefore appear once for each partner, but not
            // twice for one partner.
            var linqobj1 = new XPQuery<ReplicatedItemStatus>(Session);
            if (linqobj1.Count(r => r.itemGuid == _itemGuid && r.id != id && r.partner == _partner) > 0)
            {
                errors.Add(ReplicatedItemStatus.val_itemguidunique, "Item Guid must be unique", prop_itemGuid);
            }

            // A replication time is required unless the record is erroring. For example,
            // isErroring false with a null replicatedTime fails, while isErroring true with a null
            // replicatedTime passes.
            if (!replicatedTime.HasValue && !isErroring)
            {
                errors.Add(ReplicatedItemStatus.val_repltimereq, "Replicated time is required", prop_replicatedTime);
            }

            // This check and the next keep errorType in step with isErroring. For example,
            // isErroring true with none fails, isErroring false with importError fails, and
            // isErroring true with exportError passes.
            if (isErroring && _errorType == ReplicationErrorType.none)
            {
                errors.Add(ReplicatedItemStatus.val_errorTypeInvalid, "Error type invalid (must be set if isErroring)", prop_errorType);
            }

            if (!isErroring && _errorType != ReplicationErrorType.none)
            { 
                errors.Add(ReplicatedItemStatus.val_errorTypeInvalid, "Error type should be none if we are not erroring", prop_errorType);
            }

            // Every check runs before this return, so one call reports all broken rules at once.
            return !(hasErrors);


        }
    }
}
