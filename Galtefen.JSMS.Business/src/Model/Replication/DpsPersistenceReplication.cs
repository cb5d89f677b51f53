/*
 * Persistent XPO records that track replication between local data and a cloud side, plus
 * lightweight read models bound to database views. CloudReplicationLinkStatus keeps sequence and
 * timestamp checkpoints per source and entity type. RepCloudStatus marks single items with
 * replication and modification times. The RepCloudView classes expose view rows keyed by product
 * and status record, so a caller can tell whether a stock row is live, deleted or incomplete.
 * SyncCheckStatus holds one schema version and a validation date; its static factory loads or
 * creates that row and resets the date whenever the version changes, which makes
 * NeedToValidateInvoices report true.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Replication
{
    /// <summary>
    /// Replication checkpoint record. Every property goes through SetPropertyValue, so XPO tracks
    /// each change for the owning session.
    /// </summary>
    public class CloudReplicationLinkStatus : BaseDO
    {
        private string _sourceComputerGuid;

        private ReplicatedEntityType _entityType;

        /// <summary>
        /// Sequence and time fields start null, meaning no checkpoint has been taken yet in that
        /// direction.
        /// </summary>
        private int? _lastStoreSequence = null;
        private int? _lastCloudSequence = null;

        private DateTime? _lastTimeStoreDataSent = null;
        private DateTime? _lastTimeCloudDataSent = null;

        private DateTime? _lastTimeFullVerificationDone = null;
        private int? _lastFullVerificationErrors = null;

        public CloudReplicationLinkStatus(Session sess) : base(sess) { }

        public string SourceComputerGuid
        {
            get { return _sourceComputerGuid; }
            set { SetPropertyValue("SourceComputerGuid", ref _sourceComputerGuid, value); }
        }

        public ReplicatedEntityType EntityType
        {
            get { return _entityType; }
            set { SetPropertyValue("EntityType", ref _entityType, value); }
        }

        public int? LastStoreSequence
        {
            get { return _lastStoreSequence; }
            set { SetPropertyValue("LastStoreSequence", ref _lastStoreSequence, value); }
        }

        public int? LastCloudSequence
        {
            get { return _lastCloudSequence; }
            set { SetPropertyValue("LastCloudSequence", ref _lastCloudSequence, value); }
        }

        public DateTime? LastTimeStoreDataSent
        {
            get { return _lastTimeStoreDataSent; }
            set { SetPropertyValue("LastTimeStoreDataSent", ref _lastTimeStoreDataSent, value); }
        }

        public DateTime? LastTimeCloudDataSent
        {
            get { return _lastTimeCloudDataSent; }
            set { SetPropertyValue("LastTimeCloudDataSent", ref _lastTimeCloudDataSent, value); }
        }
        
        public DateTime? LastTimeFullVerificationDone
        {
            get { return _lastTimeFullVerificationDone; }
            set { SetPropertyValue("LastTimeFullVerificationDone", ref _lastTimeFullVerificationDone, value); }
        }

        public int? LastFullVerificationErrors
        {
            get { return _lastFullVerificationErrors; }
            set { SetPropertyValue("LastFullVerificationErrors", ref _lastFullVerificationErrors, value); }
        }

        /// <summary>
        /// Sets the store-side sequence and stamps it with DateTime.UtcNow in one call, keeping the
        /// sequence and its time in step.
        /// </summary>
        public void CheckpointStoreSequence(int sequence)
        {
            LastStoreSequence = sequence;
            LastTimeStoreDataSent = DateTime.UtcNow;
        }

        /// <summary>
        /// Cloud-side counterpart of CheckpointStoreSequence, with the same UTC stamping.
        /// </summary>
        public void CheckpointCloudSequence(int sequence)
        {
            LastCloudSequence = sequence;
            LastTimeCloudDataSent = DateTime.UtcNow;
        }

    }

    public class Realm : BaseDO
    {
        public Realm(Session session) : base(session) { }

        private string _realmName;

        /// <summary>
        /// Both identifiers default to Guid.Empty until assigned.
        /// </summary>
        private Guid _realmGid = Guid.Empty;

        private Guid _storeGid = Guid.Empty;

        public Guid RealmGid
        {
            get { return _realmGid; }
            set { SetPropertyValue("RealmGid", ref _realmGid, value); }
        }

        public string RealmName
        {
            get { return _realmName; }
            set { SetPropertyValue("RealmName", ref _realmName, value); }
        }

        public Guid StoreGid
        {
            get { return _storeGid; }
            set { SetPropertyValue("StoreGid", ref _storeGid, value); }
        }
    }

    public class RepCloudStatus : BaseDO
    {
        /// <summary>
        /// Numbering starts at 1, so Invoice is 2; a fresh RepCloudStatus holds 0 in ItemType,
        /// which matches neither member until set.
        /// </summary>
        public enum ReplicationItemType
        {
            StockEntry = 1,
            Invoice
        }

        private ReplicationItemType _itemType;

        private Guid _itemGid;
        
        private DateTime? _timeReplicated;

        private DateTime? _modifiedTime;

        public RepCloudStatus(Session sess) : base(sess) { }

        public ReplicationItemType ItemType
        {
            get { return _itemType; }
            set { SetPropertyValue("ItemType", ref _itemType, value); }
        }

        public Guid ItemGid
        {
            get { return _itemGid; }
            set { SetPropertyValue("ItemGid", ref _itemGid, value); }
        }

        public DateTime? TimeReplicated
        {
            get { return _timeReplicated; }
            set { SetPropertyValue("TimeReplicated", ref _timeReplicated, value); }
        }

        public DateTime? ModifiedTime
        {
            get { return _modifiedTime; }
            set { SetPropertyValue("ModifiedTime", ref _modifiedTime, value); }
        }



    }


    /// <summary>
    /// Read model with no Persistent attribute, so XPO maps it to a table or view named after the
    /// class; Gid is the key.
    /// </summary>
    public class RepCloudView_Invoice : XPLiteObject
    {
        public RepCloudView_Invoice(Session sess) : base(sess) { }

        [Key]
        public Guid Gid { get; set; }

        public String Status { get; set; }
    }

    /// <summary>
    /// Mapped by explicit name, which differs from the class name in casing.
    /// </summary>
    [Persistent("RepCloudview_Invoice_Status")]
    public class RepCloudView_Invoice_Status : XPLiteObject
    {
        public RepCloudView_Invoice_Status(Session sess) : base(sess) { }

        [Key]
        public Guid Gid { get; set; }

        public DateTime ModifiedTime { get; set; }

        public decimal Total { get; set; }

        public DateTime FulfilledDate { get; set; }
    }



    public class RepCloudView_StockEntry : XPLiteObject
    {
        public RepCloudView_StockEntry(Session sess) : base(sess) { }

        /// <summary>
        /// Composite key made of the persistent struct below; XPO maps each struct field to the
        /// column given in its Persistent attribute.
        /// </summary>
        [Key]
        [Persistent]
        public key Key { get; set; }

        public DateTime? ModifiedTime { get; set; }
        public int? QtyOnHand { get; set; }
        public int? QtyOnHandReserved { get; set; }
        public int? QtyOnOrder { get; set; }
        public bool? AppActive { get; set; }
        public DateTime? TimeReplicated { get; set; }

        /// <summary>
        /// A row counts as deleted when it still has a status record but no product id. Example:
        /// ProductGid null with a RepCloudStatus present gives true; ProductGid set gives false
        /// whatever the status.
        /// </summary>
        public bool IsDeleted()
        {
            key k = Key;
            return k.RepCloudStatus != null && !k.ProductGid.HasValue;
        }

        /// <summary>
        /// Live rows need a product id plus ModifiedTime, QtyOnHand, QtyOnHandReserved and
        /// AppActive; QtyOnOrder and TimeReplicated are not checked. Example: a row with a product
        /// id but a null QtyOnHandReserved returns false.
        /// </summary>
        public bool IsValidToReplicate()
        {
            if (!IsDeleted())
            {
                key k = Key;
                return k.ProductGid.HasValue && ModifiedTime.HasValue && QtyOnHand.HasValue && QtyOnHandReserved.HasValue && AppActive.HasValue;
            }

            // Reached only for deleted rows, whose status record IsDeleted has already found
            // non-null, so this branch returns true.
            return Key.RepCloudStatus != null;
        }


        public struct key
        {
            [Persistent("ProductGid")]
            public Guid? ProductGid;

            /// <summary>
            /// Reference to a RepCloudStatus object, resolved through the repCloudStatusId column.
            /// </summary>
            [Persistent("repCloudStatusId")]
            public RepCloudStatus RepCloudStatus;
        }
    }


    /// <summary>
    /// Single-row state for invoice validation; GetOrCreateSyncCheckStatus reads only the first
    /// row.
    /// </summary>
    public class SyncCheckStatus : BaseDO
    {
        private int _invoiceSchemaVersion;
        private DateTime _lastInvoiceReportDateValidated;

        public SyncCheckStatus(Session sess) : base(sess) { }

        public int InvoiceSchemaVersion
        {
            get { return _invoiceSchemaVersion; }
            set { SetPropertyValue("InvoiceSchemaVersion", ref _invoiceSchemaVersion, value); }
        }

        public DateTime LastInvoiceReportDateValidated
        {
            get { return _lastInvoiceReportDateValidated; }
            set { SetPropertyValue("LastInvoiceReportDateValidated", ref _lastInvoiceReportDateValidated, value); }
        }

        /// <summary>
        /// A version change resets the validated date to 2000-01-01, far enough back that
        /// NeedToValidateInvoices returns true on the next check. Passing the current version
        /// leaves both fields untouched.
        /// </summary>
        public void UpdateCurrentInvoiceSchemaVersion(int version)
        {
            if (InvoiceSchemaVersion != version)
            {
                InvoiceSchemaVersion = version;
                LastInvoiceReportDateValidated = new DateTime(2000, 1, 1);
            }
        }

        /// <summary>
        /// Uses local DateTime.Now: true when the last validation is more than 24 hours old.
        /// </summary>
        public bool NeedToValidateInvoices()
        {
            return LastInvoiceReportDateValidated < DateTime.Now.AddDays(-1);
        }

        public static SyncCheckStatus GetOrCreateSyncCheckStatus(Session uow, int currentInvoiceSchemaVersion, bool force)
        {
            // Takes the first existing row or makes a new one in the given session; nothing here
            // saves or commits it. A new object starts at version 0 and DateTime.MinValue, so it
            // still needs validation even when the version passed is 0.
            var s = uow.Query<SyncCheckStatus>().FirstOrDefault() ?? new SyncCheckStatus(uow);

            // Forcing sets the stored version to -1, so the update below sees a mismatch and
            // resets the date for any current version other than -1.
            if (force)
                s.InvoiceSchemaVersion = -1;

            s.UpdateCurrentInvoiceSchemaVersion(currentInvoiceSchemaVersion);

            return s;
        }
    }

}
