namespace Galtefen.Framework.Business.Services.Settings
{
    /// <summary>
    /// A system settings provider that reads the committed value on every call.
    /// </summary>
    public interface IRealtimeSystemSettingProvider : ISettingsProvider
    {
    }
}
