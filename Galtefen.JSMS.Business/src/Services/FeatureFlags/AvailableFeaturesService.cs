/*
 * Exposes feature flags as properties backed by system settings, asking the coordinator's system
 * settings manager each time a property is read.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.FeatureFlags
{
    public class AvailableFeaturesService
    {
        readonly ISettingsCoordinator _settingsCoordinator;

        public AvailableFeaturesService(ISettingsCoordinator settingsCoordinator)
        {
            _settingsCoordinator = settingsCoordinator;
        }

        public bool InterStoreTransfersScreen
        {
            get
            {
                // False is passed as the default, so the screen stays off unless the setting says
                // otherwise.
                return _settingsCoordinator.system.getSettingAsBool("system.featureflags.interstoretransfersscreen",
                    false);
            }
        }
    }
}
