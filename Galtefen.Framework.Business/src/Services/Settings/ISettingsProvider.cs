using Galtefen.Framework.Business.Model.Settings;

namespace Galtefen.Framework.Business.Services.Settings
{
    /// <summary>
    /// Reads and writes one kind of setting (system, station or user) for SettingsManager.
    /// </summary>
    public interface ISettingsProvider
    {
        Setting getSetting(string key);

        void setSetting(string key, string value);
    }
}
