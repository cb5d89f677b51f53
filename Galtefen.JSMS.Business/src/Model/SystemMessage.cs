/*
 * Persisted message record tied to one User, with a date range from startdate to EndDate, a sort
 * order, a priority and a read flag. Each setter notifies XPO through SetPropertyValue under a
 * change name that matches its property.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class SystemMessage : BaseDO
    {
        #region -------------- Class Definition ---------------
        private string _name;
        private string _message;
        private bool _hasRead;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Reference to the User this message belongs to; null when no user is assigned.
        /// </summary>
        private User _user;
        private int _sortOrder;
        private int _priority;

        public SystemMessage(Session session) : base(session) { }
        /// <summary>
        /// Size(60) limits both name and message to 60 characters in storage.
        /// </summary>
        [Size(60)]
        public string name
        {
            get { return _name; }
            set { SetPropertyValue("name", ref _name, value); }
        }
        [Size(60)]
        public string message
        {
            get { return _message; }
            set { SetPropertyValue("message", ref _message, value); }
        }
        /// <summary>
        /// The change name given is "startdate", matching the property name, so listeners
        /// watching startdate see changes.
        /// </summary>
        public DateTime startdate
        {
            get { return _startDate; }
            set { SetPropertyValue("startdate", ref _startDate, value); }
        }
        /// <summary>
        /// Change names differ in casing (startdate, EndDate, HasRead); each must match its own
        /// property name exactly for listeners to see changes.
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { SetPropertyValue("EndDate", ref _endDate, value); }
        }
        public User user
        {
            get { return _user; }
            set { SetPropertyValue("user", ref _user, value); }
        }

        public int SortOrder
        {
            get { return _sortOrder; }
            set { SetPropertyValue("SortOrder", ref _sortOrder, value); }
        }

        public int Priority
        {
            get { return _priority; }
            set { SetPropertyValue("Priority", ref _priority, value); }
        }

        /// <summary>
        /// A single flag stored on the message itself, not a separate record per reader.
        /// </summary>
        public bool HasRead
        {
            get { return _hasRead; }
            set { SetPropertyValue("HasRead", ref _hasRead, value); }
        }
        #endregion
    }
}
