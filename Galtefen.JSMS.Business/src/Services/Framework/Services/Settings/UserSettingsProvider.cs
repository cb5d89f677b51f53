/*
 * Stores settings per user, looking each key up together with the id of the app session's current
 * user, so users keep separate values for one key. Every call opens its own unit of work from the
 * app session, and a write commits before returning.
 */
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class UserSettingsProvider : ISettingsProvider
    {
        readonly IAppSession _appSession;
        private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        public UserSettingsProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }
        UserSetting GetUserSetting(Session uow, string key)
        {
            return uow.Query<UserSetting>()
                .FirstOrDefault(setting => setting.setting == key && setting.user.id == _appSession.user.id);
        }
        public Setting getSetting(string key)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return GetUserSetting(uow, key);
            }
        }

        public void setSetting(string key, string value)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var setting = GetUserSetting(uow, key);
                if (setting == null)
                {
                    // This is the first write of this key for the user, so the user row must exist
                    // for the new setting to reference.
                    var user = uow.Query<User>().FirstOrDefault(u => u.id == _appSession.user.id);
                    if (user == null)
                    {
                        _logger.Warn("Set Setting Called For Invalid User Id: {0}", _appSession.user.id);
                        // The stack trace is written through the placeholder in this message.
                        _logger.Warn("Trace: {0}", System.Environment.StackTrace);
                        // An unknown user id saves nothing and raises no exception; only the
                        // warnings record it.
                        return;
                    }
                    // The new setting is linked through its user property only; it is not added to
                    // a collection on the user here.
                    setting = new UserSetting(uow) { user = user, setting = key };
                }
                setting.value = value;
                uow.CommitChanges();
            }
        }
    }
}
