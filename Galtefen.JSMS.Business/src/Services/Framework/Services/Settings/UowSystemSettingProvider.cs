/*
 * Reads and writes system-wide settings in a caller's unit of work; setSetting leaves committing
 * to the caller.
 */
using System.Linq;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class UowSystemSettingProvider : ISettingsProvider
    {
        UnitOfWork _uow;

        public UowSystemSettingProvider(UnitOfWork uow)
        {
            _uow = uow;
        }

        public Setting getSetting(string key)
        {
            // QueryInTransaction includes uncommitted objects in this unit of work, so setting the
            // same key twice before commit updates one new row instead of creating two.
            return _uow.QueryInTransaction<SystemSetting>().FirstOrDefault(s => s.setting == key);
        }

        public void setSetting(string key, string value)
        {
            SystemSetting setting = _uow.QueryInTransaction<SystemSetting>().FirstOrDefault(s => s.setting == key);
            if (setting == null)
            {
                setting = new SystemSetting(_uow);
                setting.setting = key;
            }
            setting.value = value;
        }

        public void init(Session s)
        {
        }

        public void reload()
        {
        }
    }
}
