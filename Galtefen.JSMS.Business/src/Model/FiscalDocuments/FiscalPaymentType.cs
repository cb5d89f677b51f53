/*
 * Holds one fiscal payment type as an XPO record in the "FiscalPaymentType" table: a name, a
 * fiscal code, a GUID, an integer version and a boolean status. Every persisted setter goes
 * through SetPropertyValue, so the session sees each change. Optimistic locking is switched off,
 * so XPO does not check a lock field when this row is saved by more than one session. For the
 * replication interface, AsCharmObject returns the object itself.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.FiscalDocuments
{
    [Persistent("FiscalPaymentType")]
    [OptimisticLocking(false)]
    public class FiscalPaymentType : BaseBO, IRepV3EntityReplicatedToSlave
    {
        public FiscalPaymentType(Session xpoSession) : base(xpoSession)
        {
        }

        string _name;
        [Persistent("name")]
        public string name
        {
            get { return _name; }
            set {
                SetPropertyValue(nameof(name), ref _name, value);
            }
        }
        string _fiscalCode;
        [Persistent("fiscalCode")]
        public string fiscalCode
        {
            get { return _fiscalCode; }
            set { 
                SetPropertyValue(nameof(fiscalCode), ref _fiscalCode, value);
            }
        }
        // GID
        Guid _gid;
        [Persistent("gid")]
        public Guid gid
        {
            get { return _gid; }
            set { 
                SetPropertyValue(nameof(gid), ref _gid , value);
            }
        }
        // VERSION
        
        int _version;
        [Persistent("version")]
        public int version
        {
            get { return _version; }
            set { 
                SetPropertyValue(nameof(version), ref _version, value);
            }
        }
        
        bool _status;
        [Persistent("status")]
        public bool status
        {
            get { return _status; }
            set {
                SetPropertyValue(nameof(status), ref _status, value);
            }
        }

        /// <summary>
        /// Levels is marked NonPersistent and is a plain auto-property, so it raises no change
        /// notification and is lost whenever the object is reloaded from the database.
        /// </summary>
        [NonPersistent]
        public string[] Levels
        {
            get;
            set;
        }

        /// <summary>
        /// Returns this same live persistent instance, not a detached copy, so whoever takes the
        /// result can see later edits made to it.
        /// </summary>
        public object AsCharmObject()
        {
            return this;
        }
    }
}
