/*
 * Two settings providers that work inside a UnitOfWork supplied by the caller instead of opening
 * their own, so writes are only staged and nothing persists until the caller commits. One scopes
 * settings to a station resolved at construction, the other covers the whole system.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Settings;
using System;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Settings
{    
    public class UowStationSettingProvider : ISettingsProvider
    {
        UnitOfWork _uow;
        Station _station;

        public UowStationSettingProvider(UnitOfWork uow, int stationId)
        {
            _uow = uow;
            // Resolved once; later calls read and extend this object's stationSettings collection
            // directly.
            _station = uow.Query<Station>().Where(f => f.id == stationId).FirstOrDefault();
        }

        public Setting getSetting(string key)
        {
            // Filters the station's stationSettings collection, which also holds settings added
            // through setSetting in this same unit of work.
            return _station.stationSettings.Where(setting => setting.setting == key).FirstOrDefault();
        }

        public void setSetting(string key, string value)
        {
            StationSetting st = getSetting(key) as StationSetting;
            if(st == null)
            {
                st = new StationSetting(_uow);
                st.station = _station;
                st.setting = key;
                _station.stationSettings.Add(st);
            }
            st.value = value;
        }

        #region Obselete
        public void init(Session s)
        {
            
        }

        public void reload()
        {

        }
        #endregion
    }
    
    public class UowSystemSettingProvider : ISettingsProvider
    {
        DevExpress.Xpo.UnitOfWork _uow;
        public UowSystemSettingProvider(DevExpress.Xpo.UnitOfWork uow)
        {
            _uow = uow;
        }

        public Setting getSetting(string key)
        {
            // QueryInTransaction also sees objects created or changed in this unit of work but not
            // yet committed, so a second setSetting for the same key updates the new row instead
            // of adding another.
            return _uow.QueryInTransaction<SystemSetting>()
                        .Where(s => s.setting == key)
                        .FirstOrDefault();
        }

        public void setSetting(string key, string value)
        {
            var settingValue = _uow.QueryInTransaction<SystemSetting>()
                    .Where(s => s.setting == key)
                    .FirstOrDefault();

            if (settingValue == null)
            {
                settingValue = new SystemSetting(_uow);
                settingValue.setting = key;
            }

            settingValue.value = value;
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
