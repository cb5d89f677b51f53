/*
 * Defines a tree of named security functions and checks whether a user may use one of them. Each
 * SecFunctionDef records itself in a shared static list and builds a dotted full name from its
 * chain of parents. SecurityAccessManager opens a unit of work and looks up the stored function by
 * that full name. Admin and system users always pass, an unknown function is denied, and otherwise
 * access depends on the user's groups.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    public class SecFunctionDef
    {
        private string _name;
        private SecFunctionDef _parent;

        public SecFunctionDef(string name, SecFunctionDef parent)
        {
            _name = name;
            _parent = parent;
            // Every instance is added when it is constructed, including ones with a name already
            // in the list, and nothing shown removes them.
            securityFunctionDefs.Add(this);
        }

        public SecFunctionDef(string name)
            : this(name, null)
        {

        }

        public SecFunctionDef parent
        {
            get { return _parent; }
        }

        public string name
        {
            get { return _name; }
        }

        public string fullName
        {
            get
            {
                // Recurses up to the root, so "Users" under "Admin" gives "Admin.Users".
                if (_parent != null)
                    return string.Format("{0}.{1}", _parent.fullName, name);
                else
                    return name;
            }
        }


        public int level
        {
            get
            {
                // A root is level 0, its child is level 1 and a grandchild is level 2.
                if (_parent == null)
                    return 0;
                return 1 + _parent.level;
            }
        }


        /// <summary>
        /// This list is static, so every SecFunctionDef created anywhere in the process is kept in
        /// it.
        /// </summary>
        public static List<SecFunctionDef> securityFunctionDefs = new List<SecFunctionDef>();

    }


  

    public class SecurityAccessManager : ISecurityAccessManager
    {
        private SecurityData _data;

        private IAppSession _appSession;

        public SecurityAccessManager(IAppSession appSession)
        {
            _appSession = appSession;
        }


        public bool secCheck(SecFunctionDef function)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                SecurityData sd = new SecurityData(uow);
                var functionObject = sd.getFunctionByFullName(function.fullName);
                // This check runs after the lookup, so admin and system users pass even when the
                // function has no stored record.
                if (_appSession.user.IsAdmin() || _appSession.user.IsSystem())
                    return true;
                if (functionObject == null)
                    return false;
                // Loads the current user again by id through this unit of work, and the groups are
                // then read from that object.
                var usr = uow.Query<User>().FirstOrDefault(u => u.id == _appSession.user.id);
                return functionObject.GetAccessForGroups(usr.Groups);
            }
        }

        /// <summary>
        /// Works like secCheck, but uses the passed user object and its Groups directly, without
        /// loading it again.
        /// </summary>
        public bool SecCheckForUser(SecFunctionDef function, User user)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {

                SecurityData sd = new SecurityData(uow);
                var functionObject = sd.getFunctionByFullName(function.fullName);
                if (user.IsAdmin() || user.IsSystem())
                    return true;
                if (functionObject == null)
                    return false;
                return functionObject.GetAccessForGroups(user.Groups);
            }
        }

    }
}
