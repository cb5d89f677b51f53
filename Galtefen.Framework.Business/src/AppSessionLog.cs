/*
 * Holds one application session as an XPO-persisted record: the user, machine and Windows account,
 * start and end times, and whether the session can be resumed.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business
{
    public class AppSessionLog : BaseDO
    {
        public AppSessionLog(Session s) : base(s) { }

        private User _user;
        private string _machineName;
        private string _winUserName;
        private DateTime? _sessionStart;
        private DateTime? _sessionEnd;
        /// <summary>
        /// New records start as resumable; a record loaded from storage takes its stored value
        /// instead.
        /// </summary>
        private bool _canResume = true;

        public User user
        {
            get => _user;
            // Every setter passes its own property name to SetPropertyValue, which updates the
            // field and raises XPO's change notification, so the string must match the property.
            set => SetPropertyValue("user", ref _user, value);
        }

        public string machineName
        {
            get => _machineName;
            set => SetPropertyValue("machineName", ref _machineName, value);
        }

        public string winUserName
        {
            get => _winUserName;
            set => SetPropertyValue("winUserName", ref _winUserName, value);
        }

        public DateTime? sessionStart
        {
            get => _sessionStart;
            set => SetPropertyValue("sessionStart", ref _sessionStart, value);
        }

        public DateTime? sessionEnd
        {
            get => _sessionEnd;
            set => SetPropertyValue("sessionEnd", ref _sessionEnd, value);
        }

        public bool canResume
        {
            get => _canResume;
            set => SetPropertyValue("canResume", ref _canResume, value);
        }
    }
}
