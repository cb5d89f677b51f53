/*
 * Reads and upserts global settings keyed only by name through short-lived units of work from the
 * app session; each write commits before returning.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model.Settings;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Settings
{
    public class SystemSettingsProvider : ISettingsProvider
    {
        private readonly IAppSession _appSession;

        public SystemSettingsProvider(IAppSession appSession) 
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Returns null for an unknown key; the returned object's unit of work is already disposed.
        /// </summary>
        public Setting getSetting(string key) 
        {
            using (var uow = _appSession.BeginUnitOfWork()) 
            {
                return (new XPQuery<SystemSetting>(uow))
                    .Where(s => s.setting == key)
                    .FirstOrDefault();
            }            
        }

        public void setSetting(string key, string value) 
        {
            using (var uow = _appSession.BeginUnitOfWork()) 
            {
                var settingValue = (new XPQuery<SystemSetting>(uow))
                    .Where(s => s.setting == key)
                    .FirstOrDefault();

                // The first write of a key creates the row; later writes overwrite its value.
                if (settingValue == null) 
                {
                    settingValue = new SystemSetting(uow);
                    settingValue.setting = key;
                }

                settingValue.value = value;
                uow.CommitChanges();
            }

        }
    }
}
