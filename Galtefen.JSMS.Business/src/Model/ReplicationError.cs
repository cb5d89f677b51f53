/*
 * Stored record of a replication failure: the kind of object, a direction held as a plain integer,
 * when the error happened and when import was last attempted, the message, and the gid of the
 * affected item. objectTypeAsInt turns the object type into a number and is not stored.
 */
using System;
using Galtefen.Framework.Business;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    public class ReplicationError : BaseDO
    {
        public ReplicationError(Session s) : base(s) { }

        private ReplicationObjectType _objectType;
        public ReplicationObjectType objectType { set { SetPropertyValue<ReplicationObjectType>("objectType", ref _objectType, value); } get { return _objectType; } }

        private int _direction;
        /// <summary>
        /// No range is enforced here; any int is accepted.
        /// </summary>
        public int direction { set { SetPropertyValue<int>("direction", ref _direction, value); } get { return _direction; } }

        private DateTime _errorTime;
        public DateTime errorTime { set { SetPropertyValue<DateTime>("errorTime", ref _errorTime, value); } get { return _errorTime; } }

        private DateTime _lastAttemptImport;
        public DateTime lastAttemptImport { set { SetPropertyValue<DateTime>("lastAttemptImport", ref _lastAttemptImport, value); } get { return _lastAttemptImport; } }

        private string _errorMessage;
        public string errorMessage { set { SetPropertyValue<string>("errorMessage", ref _errorMessage, value); } get { return _errorMessage; } }

        private Guid _gid;
        public Guid gid { set { SetPropertyValue<Guid>("gid", ref _gid, value); } get { return _gid; } }

        [NonPersistent]
        public int objectTypeAsInt
        {
            get
            {
                // Only WebOrder and Customer get their own number (1 and 2). Every other type, for
                // example Product (4), falls to the default and returns 1, the same as WebOrder.
                switch (_objectType)
                {
                    case ReplicationObjectType.WebOrder: return 1;
                    case ReplicationObjectType.Customer: return 2;
                    default: return 1;
                }
            }
        }

    }
}
