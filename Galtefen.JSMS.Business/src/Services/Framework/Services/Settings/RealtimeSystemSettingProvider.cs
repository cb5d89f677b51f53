/*
 * Reads and writes system-wide settings directly against the database. Every call opens its own
 * unit of work on the given data layer, so a read shows what is stored at that moment and a write
 * is committed before the call returns.
 */
using Galtefen.JSMS.Business;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class RealtimeSystemSettingProvider : ISettingsProvider, IRealtimeSystemSettingProvider
    {

        private IDataLayer _dataLayer;

        public RealtimeSystemSettingProvider(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
        }

        public Setting getSetting(string key)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                return uow.Query<SystemSetting>().FirstOrDefault(s => s.setting == key);
            }
        }

        public void setSetting(string key, string value)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var setting = uow.Query<SystemSetting>().FirstOrDefault(s => s.setting == key);
                // A key not yet stored becomes an insert; an existing row has its value replaced.
                if (setting == null)
                {
                    setting = new SystemSetting(uow);
                    setting.setting = key;
                }
                setting.value = value;
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// Nothing is cached here, so there is nothing to load or refresh.
        /// </summary>
        public void init(Session s)
        {
            
        }

        public void reload()
        {
            
        }
    }
}
