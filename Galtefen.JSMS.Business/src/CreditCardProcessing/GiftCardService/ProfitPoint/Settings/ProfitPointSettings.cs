/*
 * Holds the provider's identifiers and credentials in ProfitPointSettings and fills that object
 * through ISettingsProvider, either from system settings or from fixed test values. A caller first
 * gets a settings object from GetSettings and then calls GetStandardHeader, which copies the four
 * identifiers into a new request header.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Settings
{
    using Galtefen.JSMS.Business.Constants;
    using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

    public class ProfitPointSettings
    {
        /// <summary>
        /// SystemId, ClientId, LocationId and TerminalId are the only values GetStandardHeader
        /// copies, and a null here goes into the header unchanged.
        /// </summary>
        public string SystemId { get; set; }
        public string ClientId { get; set; }
        public string LocationId { get; set; }
        public string Auth { get; set; }
        public string Password { get; set; }
        public string TerminalId { get; set; }

        /// <summary>
        /// Builds the provider's request header; Auth and Password are not part of it.
        /// </summary>
        public RequestStandardHeaderComponent GetStandardHeader()
        {
            // A new header is built on each call, so changing a property later does not alter
            // headers already returned.
            var header = new RequestStandardHeaderComponent()
            {
                clientId = ClientId,
                systemId = SystemId,
                locationId = LocationId,
                terminalId = TerminalId
            };
            return header;
        }
    }

    /// <summary>
    /// Keeps the coordinator given at construction and reads through it each time GetSettings runs.
    /// </summary>
    public class ProfitPointCharmSettingsProvider : ISettingsProvider
    {
        private ISettingsCoordinator _settingsCoordinator;

        public ProfitPointCharmSettingsProvider(ISettingsCoordinator settingsCoordinator)
        {
            _settingsCoordinator = settingsCoordinator;
        }

        /// <summary>
        /// Reads each value fresh from system settings on every call, with no caching.
        /// </summary>
        public ProfitPointSettings GetSettings()
        {
            // Auth and Password are read from settings as well, although only the four identifiers
            // reach the request header.
            var settings = new ProfitPointSettings()
            {
                Auth = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointAuth],
                Password = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointPassword],
                SystemId = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointSystemId],
                ClientId = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointClientId],
                LocationId = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointLocationId],
                TerminalId = _settingsCoordinator.system[SettingKeys.skSystemGiftCardProviderProfitPointTerminalId]
            };
            return settings;
        }
    }

    #region Testing Settings

    /// <summary>
    /// Fixed values with no settings lookup; Module binds ISettingsProvider to the settings-backed
    /// provider instead.
    /// </summary>
    public class ProfitPointTestSettingsProvider : ISettingsProvider
    {
        public ProfitPointSettings GetSettings()
        {
            // Each call returns a new object with the same constant values, so a caller may change
            // it without affecting later calls.
            var settings = new ProfitPointSettings()
            {
                Auth = "Test_Auth",
                Password = "<test-password>",
                SystemId = "PP",
                ClientId = "TEST",
                LocationId = "TEST001",
                TerminalId = "API"
            };
            return settings;
        }
    }

    #endregion

}
