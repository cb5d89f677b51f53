/*
 * Hands out group detail managers, either creating a new group or loading an existing one by id.
 * It also deletes groups through a nested unit of work on this manager's session.
 */
using DevExpress.Xpo;using DevExpress.Xpo.DB;

namespace Galtefen.Framework.Business.Services
{
    public class SecurityGroupsManager : Manager
    {
        public SecurityGroupsManager(AppSession s) : base(s) { }

        public SecurityGroupDetailManager getNewGroupDetailManager()
        {
            SecurityGroupDetailManager dm = new SecurityGroupDetailManager(appSession);
            dm.createNew();
            return dm;
        }

        /// <summary>
        /// Only g's id is used, so g may come from any session.
        /// </summary>
        public SecurityGroupDetailManager getNewGroupDetailManager( Group g)
        {
            SecurityGroupDetailManager dm = new SecurityGroupDetailManager(appSession);
            dm.loadById(g.id);
            return dm;
        }

        public void deleteGroup(Group g)
        {
            // GetNestedObject maps g into the nested unit of work. Committing it hands the
            // deletion to this manager's session.
            using (var nuw = xpoSession.BeginNestedUnitOfWork())
            {
                nuw.GetNestedObject<Group>(g).Delete();
                nuw.CommitChanges();
            }
        }
    }
}
