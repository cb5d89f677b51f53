/*
 * Hands out three SettingsManager instances, for system, user and station scope, that share one
 * app session but each have their own provider; each one is built on first access and then reused.
 */
namespace Galtefen.Framework.Business.Services.Settings
{
    public class SettingsCoordinator : ISettingsCoordinator
    {
        private IAppSession _appSession;
        public SettingsCoordinator(IAppSession appSession)
        {
            _appSession = appSession;
        }

        private SettingsManager _systemSettings;
        public SettingsManager system
        {
            get
            {
                if (_systemSettings == null)
                {
                    _systemSettings = new SettingsManager(_appSession, new SystemSettingsProvider(_appSession));
                }

                return _systemSettings;
            }
        }

        private SettingsManager _userSettings;
        public SettingsManager user
        {
            get
            {
                // UserSettingsProvider reads _appSession.user.id at each query rather than
                // capturing it here.
                if(_userSettings == null)
                {
                    _userSettings = new SettingsManager(_appSession, new UserSettingsProvider(_appSession));
                }

                return _userSettings;
            }
        }

        private SettingsManager _stationSettings;
        public SettingsManager station
        {
            get
            {
                // Likewise, StationSettingsProvider reads _appSession.stationId on every query,
                // not when this manager is created.
                if (_stationSettings == null)
                {
                    _stationSettings = new SettingsManager(_appSession, new StationSettingsProvider(_appSession));
                }

                return _stationSettings;
            }
        }
    }
}
