/*
 * Stores settings per workstation, looking each key up together with the app session's current
 * station id, so two stations can hold different values for one key. Reads and writes each open
 * their own unit of work from the app session, and a write commits before returning.
 */
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class StationSettingsProvider : ISettingsProvider
    {
        readonly IAppSession _appSession;
        private static readonly ILogger _logger = NLog.LogManager.GetCurrentClassLogger();

        public StationSettingsProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }
        StationSetting GetStationSetting(Session uow, string key)
        {
            // The station id is read from the app session on every query, not captured at
            // construction.
            return uow.Query<StationSetting>()
                .FirstOrDefault(setting => setting.setting == key && setting.station.id == _appSession.stationId);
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
                var setting = GetStationSetting(uow, key);
                if (setting == null)
                {
                    // This is the first write of this key for the station, so the station row must
                    // exist for the new setting to point at.
                    var station = uow.Query<Station>().FirstOrDefault(f => f.id == _appSession.stationId);
                    if (station == null)
                    {
                        _logger.Warn("Set Setting Called For Invalid Station Id: {0}", _appSession.stationId);
                        // The stack trace is written through the message placeholder.
                        _logger.Warn("Trace: {0}", System.Environment.StackTrace);
                        // Without a station nothing is saved and no exception is raised; only the
                        // log records it.
                        return;
                    }
                    setting = new StationSetting(uow) { station = station, setting = key };
                    // The new setting is linked both ways: through its station property and in the
                    // station's settings collection.
                    station.stationSettings.Add(setting);
                }
                setting.value = value;
                uow.CommitChanges();
            }
        }
    }
}
