using NLog;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.Globalization;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Localization
{
    /// <summary>
    /// The culture the store runs in: its name, whether it came from the settings, and its currency.
    /// </summary>
    public interface ICharmCultureInfo
    {
        string CultureString { get; set; }
        bool SetFromSettings { get; set; }
        bool ForceUSDCurrency { get; set; }
        string CurrencyCode { get; set; }
        CultureInfo CultureInfo { get; set; }
    }
}
