/*
 * Stored replication partner, identified by a unique code and holding a name and URL. It also
 * holds the ReplicatedItemStatus records linked to it, the times of the last attempted and last
 * successful replication, and the last error message. Every save, including one made while
 * deleting, calls validate. validate clears earlier errors, requires code, name and url to be
 * non-empty, and rejects a code that another partner in the session already uses. On any failure
 * OnSaving throws ValidationFailedException with a fixed code and message, while the detailed
 * errors stay on the object.
 */
using System;
using System.Linq;
using Galtefen.Framework.Business;
using DevExpress.Xpo;


namespace Galtefen.JSMS.Business.Model
{
    public class ReplicationPartner : BaseBO
    {

        public ReplicationPartner(Session s) : base(s) { }

        public const string prop_name = "name";
        private string _name;
        public const string prop_code = "code";
        private string _code;
        public const string prop_url = "url";
        private string _url;

        /// <summary>
        /// Inverse side of the association whose owning reference is ReplicatedItemStatus.partner.
        /// XPO fills it from the status records that point at this partner.
        /// </summary>
        [Association("ReplicationPartnerReplicationItemStatus")]
        public XPCollection<ReplicatedItemStatus> replicatedItems
        {
            get
            {
                return GetCollection<ReplicatedItemStatus>("replicatedItems");
            }
        }

        /// <summary>
        /// Both timestamps are nullable and stay null until set.
        /// </summary>
        public const string prop_lastSuccessfullReplication = "lastSuccessfullReplication";
        private DateTime? _lastSuccessfullReplication;

        public const string prop_lastAttemptedReplication = "lastAttemptedReplication";
        private DateTime? _lastAttemptedReplication;

        public const string prop_isErroring = "isErroring";
        private bool _isErroring = false;

        public const string prop_lastErrorMessage = "lastErrorMessage";
        private string _lastErrorMessage;
        

        /// <summary>
        /// These are the error codes that validate adds, one for each rule.
        /// </summary>
        public const string val_codereq = "COREREQ";
        public const string val_namereq = "NAMEREQ";
        public const string val_urlreq = "URLREQ";
        public const string val_codeunique = "CODEUNIQ";

        public string name
        {
            get { return _name; }
            set { SetPropertyValue<string>(prop_name, ref _name, value); }
        }

        public string code
        {
            get { return _code; }
            set { SetPropertyValue<string>(prop_code, ref _code, value); }
        }

        public string url
        {
            get { return _url; }
            set { SetPropertyValue<string>(prop_url, ref _url, value); }
        }

        public DateTime? lastSuccessfullReplication
        {
            get { return _lastSuccessfullReplication; }
            set { SetPropertyValue<DateTime?>(prop_lastSuccessfullReplication, ref _lastSuccessfullReplication, value); }
        }

        public DateTime? lastAttemptedReplication
        {
            get { return _lastAttemptedReplication; }
            set { SetPropertyValue<DateTime?>(prop_lastAttemptedReplication, ref _lastAttemptedReplication, value); }
        }

        public string lastErrorMessage
        {
            get { return _lastErrorMessage; }
            set { SetPropertyValue<string>(prop_lastErrorMessage, ref _lastErrorMessage, value); }
        }


        protected override void OnSaving()
        {
            // Unlike ReplicatedItemStatus, this runs even when the object is being deleted. The
            // exception carries only a generic code and message, not the errors collection.
            if (!validate())
            {
                throw new Galtefen.Framework.Business.Services.ValidationFailedException("VE", "Validation Failed", "");
            }
        }


        public bool validate()
        {
            clearErrors();

            // IsNullOrEmpty treats a whitespace-only value such as " " as present, so it passes
            // this check.
            if (string.IsNullOrEmpty(_code))
            {
                errors.Add(ReplicationPartner.val_codereq, "Code is Required", prop_code);
            }

            if (string.IsNullOrEmpty(_name))
            {
                errors.Add(ReplicationPartner.val_namereq, "Name is Required", prop_name);
            }

            if (string.IsNullOrEmpty(_url))
            {
                errors.Add(ReplicationPartner.val_urlreq, "URL is Required", prop_url);
            }

            // Excludes this object by id, so saving an existing partner again does not count its
            // own row as a duplicate.
            var linqobj1 = new XPQuery<ReplicationPartner>(Session);
            if (linqobj1.Count(r => r.code == _code && r.id != id) > 0)
            {
                errors.Add(ReplicationPartner.val_codeunique, "Code must be unique", prop_code);
            }

            // All four rules are checked before returning, so errors lists every failure together.
            return !(hasErrors);
        }
    }

}
