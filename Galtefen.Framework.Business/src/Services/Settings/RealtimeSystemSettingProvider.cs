/*
 * Reads and writes system-wide settings by key, opening a fresh UnitOfWork over the injected data
 * layer on every call, so each write is committed at once.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model.Settings;
using System;

namespace Galtefen.Framework.Business.Services.Settings
{
    public class RealtimeSystemSettingProvider : ISettingsProvider, IRealtimeSystemSettingProvider
    {
        IDataLayer _dataLayer;
        public RealtimeSystemSettingProvider(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
        }
        /// <summary>
        /// Returns the first SystemSetting matching the key, or null; its unit of work is disposed
        /// before the caller receives the object.
        /// </summary>
        public Setting getSetting(string key)
        {            
            using (var uow = new UnitOfWork(_dataLayer))
            {                
                return (new XPQuery<SystemSetting>(uow))
                    .Where(s => s.setting == key)                    
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// An unknown key gets a new SystemSetting in the same unit of work before the value is set
        /// and committed.
        /// </summary>
        public void setSetting(string key, string value)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var settingValue = (new XPQuery<SystemSetting>(uow))
                .Where(s => s.setting == key)                
                .FirstOrDefault();

                if (settingValue == null)
                {
                    settingValue = new SystemSetting(uow);
                    settingValue.setting = key;
                }

                settingValue.value = value;
                uow.CommitChanges();
            }

        }

        #region Obsolete
        public void init(Session s)
        {
            
        }

        public void reload()
        {
            
        }
        #endregion
    }
}
