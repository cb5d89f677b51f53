using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    /// <summary>
    /// The system, user and station settings of a session.
    /// </summary>
    public interface ISettingsCoordinator
    {
        SettingsManager system { get; }
        SettingsManager user { get; }
        SettingsManager station { get; }
    }
}
