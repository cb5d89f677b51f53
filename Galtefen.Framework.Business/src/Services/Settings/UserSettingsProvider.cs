/*
 * Stores settings per user, matching each key against the id of the app session's current user at
 * query time, and every call opens and disposes its own unit of work. A write for a missing key
 * attaches a new setting to that user's row and commits, or it logs and returns if the user is not
 * found.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Settings;
using System;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Settings
{
    public class UserSettingsProvider : ISettingsProvider
    {
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;

        public UserSettingsProvider(IAppSession appSession) 
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Key plus user id selects the row, so each user keeps an independent value for the same
        /// key.
        /// </summary>
        private UserSetting GetUserSetting(Session uow, string key) 
        {
            return (new XPQuery<UserSetting>(uow))
                    .Where(setting => setting.setting == key && setting.user.id == _appSession.user.id)
                    .FirstOrDefault();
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
                var settingValue = GetUserSetting(uow, key);

                if (settingValue == null) 
                {
                    var user = (new XPQuery<User>(uow)).Where(u => u.id == _appSession.user.id).FirstOrDefault();
                    if (user == null) 
                    {
                        _logger.Warn("Set Setting Called For Invalid User Id: {0}", _appSession.user.id);
                        _logger.Warn("Trace: {0}", Environment.StackTrace);
                        return;
                    }

                    // Unlike the station provider, the new setting is not added to a collection on
                    // the user; only its user reference is set.
                    settingValue = new UserSetting(uow) { user = user, setting = key };
                }

                settingValue.value = value;
                uow.CommitChanges();
            }

        }
    }
}
