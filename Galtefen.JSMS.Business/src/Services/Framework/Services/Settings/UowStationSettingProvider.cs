/*
 * Reads and writes station settings inside a unit of work that the caller supplies; writes only
 * change objects in that unit of work, and the caller decides when to commit.
 */
using System.Linq;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class UowStationSettingProvider : ISettingsProvider
    {
        UnitOfWork _uow;
        Station _station;

        public UowStationSettingProvider(UnitOfWork uow, int stationId)
        {
            _uow = uow;
            // The station is loaded once here, and stationId must match a station, since every
            // later call goes through _station.
            _station = uow.Query<Station>().FirstOrDefault(f => f.id == stationId);
        }

        public Setting getSetting(string key)
        {
            // Searches the station's loaded settings collection, so a setting added by setSetting
            // is found again before commit.
            return _station.stationSettings.FirstOrDefault(setting => setting.setting == key);
        }

        public void setSetting(string key, string value)
        {
            StationSetting setting = getSetting(key) as StationSetting;
            if (setting == null)
            {
                setting = new StationSetting(_uow);
                setting.station = _station;
                setting.setting = key;
                _station.stationSettings.Add(setting);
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
