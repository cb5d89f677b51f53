using Galtefen.JSMS.Business;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    /// <summary>
    /// System settings read straight from the database, reloaded on demand.
    /// </summary>
    public interface IRealtimeSystemSettingProvider
    {
        Setting getSetting(string key);
        void setSetting(string key, string value);
        void init(Session s);
        void reload();
    }
}
