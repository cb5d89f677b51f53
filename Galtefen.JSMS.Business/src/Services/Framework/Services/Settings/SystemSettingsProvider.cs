/*
 * Reads and writes system-wide settings, which are keyed by name alone. Each call opens a unit of
 * work from the app session, and a write commits before returning.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class SystemSettingsProvider : ISettingsProvider
    {
        readonly IAppSession _appSession;

        public SystemSettingsProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }


        public Setting getSetting(string key)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return uow.Query<SystemSetting>()
                    .FirstOrDefault(s => s.setting == key);
            }
        }

        public void setSetting(string key, string value)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var setting = uow.Query<SystemSetting>().FirstOrDefault(s => s.setting == key);
                // Repeated writes of a key update the first matching row instead of adding rows;
                // only a key not found is inserted.
                if (setting == null)
                {
                    setting = new SystemSetting(uow);
                    setting.setting = key;
                }
                setting.value = value;
                uow.CommitChanges();
            }
        }
    }
}
