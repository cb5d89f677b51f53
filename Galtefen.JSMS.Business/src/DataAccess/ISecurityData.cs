/*
 * Security lookups, each run in the caller's XPO Session, so the users and stations returned
 * belong to that session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.DataAccess
{
    public interface ISecurityData
    {
        User GetUserByCredentials(Session sess, string username, string password);
        Station GetOrCreateStationWithName(Session sess, string name);
        User GetUserById(Session sess, int id);
        Station GetStationById(Session sess, int id);
    }
}
