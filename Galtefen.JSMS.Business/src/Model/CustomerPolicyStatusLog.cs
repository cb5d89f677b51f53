/*
 * One timestamped message row attached to a CustomerPolicyStatus. CustomerPolicyStatus.AddLogEntry
 * creates these rows, and they are replicated inside that status's DTO.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class CustomerPolicyStatusLog : BaseDO
    {
        public CustomerPolicyStatusLog(Session sess) : base(sess) { }

        private CustomerPolicyStatus _customerPolicyStatus;

        /// <summary>
        /// Pairs with CustomerPolicyStatus.LogEntries through the association name
        /// "customerPolicyStatusLogs"; the column is customerPolicyStatusId.
        /// </summary>
        [PersistentAttribute("customerPolicyStatusId")]
        [AssociationAttribute("customerPolicyStatusLogs")]
        public CustomerPolicyStatus CustomerPolicyStatus
        {
            get
            {
                return _customerPolicyStatus;
            }
            set
            {
                SetPropertyValue("CustomerPolicyStatus", ref _customerPolicyStatus, value);
            }
        }

        /// <summary>
        /// Initialized to local time when the object is constructed, so an entry records when it
        /// was created rather than when it was saved.
        /// </summary>
        private DateTime _timeStamp = DateTime.Now;

        public DateTime TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                SetPropertyValue("TimeStamp", ref _timeStamp, value);
            }
        }

        private string _message;

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                SetPropertyValue("Message", ref _message, value);
            }
        }
    }
}
