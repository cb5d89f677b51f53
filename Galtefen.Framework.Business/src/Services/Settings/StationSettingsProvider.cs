/*
 * Stores settings per station, matching each key together with the station id that the app session
 * holds at query time. Every get or set opens and disposes its own unit of work from the session.
 * Writing a missing key creates the setting under its station, but only if that station exists.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Settings;
using System;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Settings
{
    public class StationSettingsProvider : ISettingsProvider
    {
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;

        public StationSettingsProvider(IAppSession appSession) 
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Filtering on both key and station lets the same key hold a separate value per station;
        /// returns null when the pair is absent.
        /// </summary>
        private StationSetting GetStationSetting(Session uow, string key) 
        {
            return (new XPQuery<StationSetting>(uow))
                    .Where(setting => setting.setting == key && setting.station.id == _appSession.stationId)
                    .FirstOrDefault();
        }

        public Setting getSetting(string key) 
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {                
                return GetStationSetting(uow, key);
            }
        }
        public void setSetting(string key, string value) 
        {
            using (var uow = _appSession.BeginUnitOfWork()) 
            {
                var settingValue = GetStationSetting(uow, key);

                // A new setting needs its Station row to attach to; an unknown stationId is logged
                // with a stack trace and the write is dropped without an error.
                if (settingValue == null) 
                {
                    var station = (new XPQuery<Station>(uow)).Where(f => f.id == _appSession.stationId).FirstOrDefault();
                    if (station == null) 
                    {
                        _logger.Warn("Set Setting Called For Invalid Station Id: {0}", _appSession.stationId);
                        _logger.Warn("Trace: {0}", Environment.StackTrace);
                        return;
                    }

                    settingValue = new StationSetting(uow) { station = station, setting = key };
                    station.stationSettings.Add(settingValue);
                }

                settingValue.value = value;
                uow.CommitChanges();
            }

        }
    }
}
