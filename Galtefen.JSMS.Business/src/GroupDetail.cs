/*
 * Holds one security group for editing in a private XPO session built on the AppSession's data
 * layer. The group is loaded by id, re-fetched by key from another group object, or newly created.
 * GroupData over the same session supplies that lookup and the list of functions, and Save
 * persists the group through this session.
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


    public class GroupDetail : Services.Framework.Services.Services
    {
        private AppSession _appSession;
        private GroupData _data;
        private Session xpoSession;
        private Group _grp;

        public GroupDetail(AppSession s, int id)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            _data = new GroupData(xpoSession);
            _grp = _data.getGroupById(id);
        }

        public GroupDetail(AppSession s, Group p)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            // The group is fetched again by key, in this instance's session.
            _grp = xpoSession.GetObjectByKey<Group>(p.id);
            _data = new GroupData(xpoSession);
        }

        public GroupDetail(AppSession s)
        {
            _appSession = s;
            xpoSession = new Session(s.dataLayer);
            _data = new GroupData(xpoSession);
            _grp = new Group(xpoSession);
        }

        public Group group { get { return _grp; } }

        /// <summary>
        /// Queries on every read and returns a new list each time.
        /// </summary>
        public List<Function> AvailableFunctions { get { return _data.functionStorage.ToList(); } }

        public void Save()
        {
            _grp.Save();
        }
    }
}
