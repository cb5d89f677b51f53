using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using static Galtefen.JSMS.Business.Constants.SettingKeys;

namespace Galtefen.JSMS.Business.Services.Misc
{
    /// <summary>
    /// This service helps deal with querying and saving the api Key 
    /// It was created because the old JSMS did not implement a way to 
    /// do this and I did not want to create new database infrastructure for it.
    /// </summary>
    public class ApiKeyService
    {
        ISettingsCoordinator _settingsCoordinator;
        public ApiKeyService(ISettingsCoordinator settingsCoordinator)
        {
            _settingsCoordinator = settingsCoordinator;
        }

        /// <summary>
        /// The key is kept as a system-wide setting under skCharmAPIKey, not in a table of its own.
        /// </summary>
        public string GetCurrentKey()
        {
            return _settingsCoordinator.system[skCharmAPIKey];
        }
        
        public void SetKey(string newValue)
        {
            _settingsCoordinator.system[skCharmAPIKey] = newValue;

        }

    }
}
