/*
 * A SettingsManager fixed to system-wide settings, built on a SystemSettingsProvider over the
 * given app session.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    public class SystemSettingsManager : SettingsManager, ISystemSettingsManager
    {
        public SystemSettingsManager(IAppSession ap) : base(ap, new SystemSettingsProvider(ap)) { }
    }
}
