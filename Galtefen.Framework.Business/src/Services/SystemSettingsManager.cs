/*
 * Works as a SettingsManager whose values come from a SystemSettingsProvider built on the given
 * app session.
 */
using Galtefen.Framework.Business.Services.Auth;
using Galtefen.Framework.Business.Services.Settings;
using Galtefen.Framework.Business.Services;
 
namespace Galtefen.Framework.Business.Services
{
    public class SystemSettingsManager : SettingsManager, ISystemSettingsManager
    {
        public SystemSettingsManager( IAppSession ap) : base(ap, new Settings.SystemSettingsProvider(ap)) { }
    }
}
