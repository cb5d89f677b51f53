using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    /// <summary>
    /// Reads and writes the settings of one scope (system, user or station).
    /// </summary>
    public interface ISettingsProvider
    {
        Setting getSetting(string key);
        void setSetting(string key, string value);
    }
}
