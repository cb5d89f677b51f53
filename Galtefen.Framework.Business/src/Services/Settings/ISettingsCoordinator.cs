namespace Galtefen.Framework.Business.Services.Settings
{
    /// <summary>
    /// The system, user and station settings of an application session.
    /// </summary>
    public interface ISettingsCoordinator
    {
        SettingsManager system { get; }

        SettingsManager user { get; }

        SettingsManager station { get; }
    }
}
