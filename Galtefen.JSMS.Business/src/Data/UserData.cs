/*
 * Runs LINQ queries over users and groups through one XPO Session and looks up a single user or
 * group by id, returning null when none matches.
 */
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.Data
{
    public class UserData
    {
        Session _session;

        public UserData(Session s)
        {
            _session = s;
        }

        /// <summary>
        /// Opens a new Session over the app session's data layer rather than reusing an existing
        /// one.
        /// </summary>
        public UserData(AppSession appSession) : this(new Session(appSession.dataLayer) )
        {
        }

        public XPQuery<User> userStorage
        {
            get { return new XPQuery<User>(_session); }
        }

        public User getUserById(int id)
        {
            return userStorage.FirstOrDefault(c => c.id == id);
        }

        /// <summary>
        /// Queries the same Group type and session as groupStorage below, so the two properties
        /// give the same results.
        /// </summary>
        public XPQuery<Group> userGroupStorage
        {
            get { return new XPQuery<Group>(_session); }
        }

        public Group getGroupById(int id)
        {
            return groupStorage.FirstOrDefault(c => c.id == id);
        }

        public XPQuery<Group> groupStorage
        {
            get { return new XPQuery<Group>(_session); }
        }
    }
}
