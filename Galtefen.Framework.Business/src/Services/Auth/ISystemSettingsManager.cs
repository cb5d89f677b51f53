namespace Galtefen.Framework.Business.Services.Auth
{
    /// <summary>
    /// The system settings, read and written by key.
    /// </summary>
    public interface ISystemSettingsManager
    {
        string this[string settingKey] { get; set; }

        string getSettingAsString(string key, string defaultValue);

        void setSetting(string key, string value);
    }
}
