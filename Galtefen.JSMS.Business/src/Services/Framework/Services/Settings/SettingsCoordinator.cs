/*
 * Gives access to three setting scopes, system, user and station, each as a SettingsManager paired
 * with its own provider over the same app session. Each manager is built on the first read of its
 * property, and that same instance is returned afterward, so whatever a manager holds lives as
 * long as the coordinator.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class SettingsCoordinator : ISettingsCoordinator
    {
        readonly IAppSession _appSession;

        SettingsManager _systemSettings;
        SettingsManager _userSettings;
        SettingsManager _stationSettings;

        public SettingsCoordinator(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public SettingsManager system
        {
            get
            {
                // Created only on first access; later reads reuse it.
                if (_systemSettings == null)
                    _systemSettings = new SettingsManager(_appSession, new SystemSettingsProvider(_appSession));
                return _systemSettings;
            }
        }


        public SettingsManager user
        {
            get
            {
                if (_userSettings == null)
                    _userSettings = new SettingsManager(_appSession, new UserSettingsProvider(_appSession));
                return _userSettings;
            }
        }

        public SettingsManager station
        {
            get
            {
                if (_stationSettings == null)
                    _stationSettings = new SettingsManager(_appSession, new StationSettingsProvider(_appSession));
                return _stationSettings;
            }
        } 
    }
}
