/*
 * Decides whether the current user, or a given user, may use a security function. Each check opens
 * a unit of work from the app session and looks the function up by its full name. Admin and system
 * users are granted access before the function is even checked. A function missing from storage is
 * denied, and otherwise the function is asked about the user's groups.
 */
using System.Linq;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Services
{
    public class SecurityAccessManager : ISecurityAccessManager
    {

        private Security.SecurityData _data;
        private IAppSession _appSession;

        public SecurityAccessManager(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public bool secCheck(Model.Security.SecFunctionDef function)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Security.SecurityData secData = new Security.SecurityData(uow);
                Function f = secData.getFunctionByFullName(function.fullName);

                // Because this check comes before the null check, admin and system users pass even
                // for functions not in storage.
                if (_appSession.user.isAdmin() || _appSession.user.isSystem())
                {
                    return true;
                }

                if (f == null)
                    return false;

                // The current user is reloaded by id inside this unit of work, so its groups come
                // from the same session as the function.
                var currentUserObject = uow.Query<User>().FirstOrDefault(u => u.id == _appSession.user.id); 
                return f.getAccessForGroups(currentUserObject.groups);
            }

        }

        public bool SecCheckForUser(Model.Security.SecFunctionDef function, User user)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Security.SecurityData secData = new Security.SecurityData(uow);
                Function f = secData.getFunctionByFullName(function.fullName);

                if (user.isAdmin() || user.isSystem())
                {
                    return true;
                }

                if (f == null)
                    return false;

                // The passed user's groups are used as they are, without reloading them into this
                // unit of work.
                return f.getAccessForGroups(user.groups);
            }
        }


    }
}
