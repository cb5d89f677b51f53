using NLog;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.Globalization;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Localization
{
    /// <summary>
    /// Gives the culture configured in the system settings.
    /// </summary>
    public interface ICurrentCultureProvider
    {
        bool? ForceUsdCurrency { get; }
        CharmCultureInfo GetConfiguredCulture();
    }
}
