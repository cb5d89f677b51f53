/*
 * Stores one persisted history record tied to a compliance event, holding a time, a user, a
 * message and a trace. Every setter goes through XPO's SetPropertyValue, so each change is tracked
 * for the next save.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Compliance
{
    /// <summary>
    /// One entry of a compliance event's history (table ComplianceEventLog): when, by whom, what
    /// happened and the trigger's trace.
    /// </summary>
    [Persistent("ComplianceEventLog")]
    public class ComplianceEventLog : BaseDO
    {
        public ComplianceEventLog(Session session) : base(session) { }

        private ComplianceEvent _complianceEvent;
        private DateTime _timeStamp;
        private User _user;
        private string _message;
        private string _trace;

        /// <summary>
        /// XPO pairs association ends by name, so this name must match the collection end declared
        /// on ComplianceEvent, or the two sides will not link.
        /// </summary>
        [Persistent("complianceEventId"), Association("complianceEventLogEntries")]
        public ComplianceEvent ComplianceEvent
        {
            get { return _complianceEvent; }
            set { SetPropertyValue(nameof(ComplianceEvent), ref _complianceEvent, value); }
        }

        [Persistent("timeStamp")]
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { SetPropertyValue(nameof(TimeStamp), ref _timeStamp, value); }
        }

        /// <summary>
        /// Saved as a foreign key in column userId; a null user leaves that column empty.
        /// </summary>
        [Persistent("userId")]
        public User User
        {
            get { return _user; }
            set { SetPropertyValue(nameof(User), ref _user, value); }
        }

        /// <summary>
        /// Unlimited size maps to a large text column, so long messages are not cut to XPO's
        /// default string length; Trace below follows the same rule.
        /// </summary>
        [Persistent("message"), Size(SizeAttribute.Unlimited)]
        public string Message
        {
            get { return _message; }
            set { SetPropertyValue(nameof(Message), ref _message, value); }
        }

        [Persistent("trace"), Size(SizeAttribute.Unlimited)]
        public string Trace
        {
            get { return _trace; }
            set { SetPropertyValue(nameof(Trace), ref _trace, value); }
        }
    }
}
