using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    /// <summary>
    /// Whether the session's user, or a given user, may run a secured function.
    /// </summary>
    public interface ISecurityAccessManager
    {
        bool secCheck(SecFunctionDef function);
        bool SecCheckForUser(SecFunctionDef function, User user);
    }
}
