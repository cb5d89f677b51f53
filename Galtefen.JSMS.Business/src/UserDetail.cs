/*
 * Holds one user for editing in a private XPO session on the AppSession's data layer. The user is
 * loaded by id, re-fetched by key from a given user, or newly created. UserData over that session
 * supplies the group list and the group lookups. AssignGroups replaces the user's group
 * memberships, and Save persists the user through the same session.
 */
namespace Galtefen.JSMS.Business
{
    using DevExpress.Xpo;
    using Galtefen.JSMS.Business.Data;
    using Galtefen.JSMS.Business.Model.Admin.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using System.Collections.Generic;
    using System.Linq;


    public class UserDetail : Services.Framework.Services.Services
    {
        private AppSession _appSession;
        private UserData _data;
        private Session xpoSession;
        private User _user;

        public UserDetail(AppSession s, int id)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            _data = new UserData(xpoSession);
            _user = _data.getUserById(id);
        }

        public UserDetail(AppSession s, User p)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            // Re-fetching by key places the user in this instance's session, the same one _data
            // uses.
            _user = xpoSession.GetObjectByKey<User>(p.id);
            _data = new UserData(xpoSession);
        }

        public UserDetail(AppSession s)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            _data = new UserData(xpoSession);
            _user = new User(xpoSession);
        }

        public User user { get { return _user; } }

        /// <summary>
        /// Queries on every read and returns a new list each time.
        /// </summary>
        public List<Group> AvailableGroups { get { return _data.userGroupStorage.ToList(); } }

        /// <summary>
        /// Clears and then re-adds, so the result is exactly the given ids: groups {1,2} with ids
        /// [2,3] end as {2,3}. ToList takes a snapshot before anything is removed.
        /// </summary>
        public void AssignGroups(List<int> grpIds)
        {
            foreach (var userOldGroup in _user.Groups.ToList())     //Remove all Current Groups
            {
                _user.Groups.Remove(userOldGroup);

            }


            //Add User to Group
            foreach (var l in grpIds)
            {
                _user.Groups.Add(_data.getGroupById(l));
            }


        }

        public void Save()
        {
            _user.Save();
        }

    }
}
