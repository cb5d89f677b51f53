/*
 * Works out which culture and currency code the application should use, starting from the
 * system.language and system.useUSDForCurrency settings and falling back to the operating system
 * culture and then en-US. GetConfiguredCulture builds a new CharmCultureInfo and reads the
 * settings on every call, so a changed setting takes effect on the next call. A static flag,
 * shared by every instance, limits the step-by-step debug logging to calls made before the first
 * call finishes.
 */
using NLog;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.Globalization;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Localization
{
    public class CurrentCultureProvider : ICurrentCultureProvider
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private static bool Initialized = false;

        /// <summary>
        /// Any culture outside this list is replaced, whether it came from the settings or from the
        /// operating system.
        /// </summary>
        public static readonly string[] AllowedCultures = { KnownCulture.Argentina, KnownCulture.Barbados, KnownCulture.Belize, KnownCulture.Bolivia,
            KnownCulture.Brazil, KnownCulture.CaymanIslands, KnownCulture.Chile, KnownCulture.Colombia, KnownCulture.CostaRica,
            KnownCulture.DominicanRepublic, KnownCulture.Ecuador, KnownCulture.ElSalvador, KnownCulture.Guatemala, KnownCulture.Honduras,
            KnownCulture.Mexico, KnownCulture.Nicragua, KnownCulture.Panama, KnownCulture.Paraguay, KnownCulture.Peru, KnownCulture.UnitedStates,
            KnownCulture.Uruguay, KnownCulture.Venezuela };

        //Default USD Culutre for Latin America               
        public static readonly string[] ForceUSDByDefaultCultures = {KnownCulture.CostaRica, KnownCulture.Panama, KnownCulture.ElSalvador,
            KnownCulture.Honduras };

        private readonly IRealtimeSystemSettingProvider _settingsProvider;

        public CurrentCultureProvider(IRealtimeSystemSettingProvider settingsProvider)
        {
            _settingsProvider = settingsProvider;
        }

        /// <summary>
        /// Returns null both when the setting is missing and when its value does not parse as a
        /// boolean, which lets the caller fall back to the per-culture default.
        /// </summary>
        public bool? ForceUsdCurrency
        {
            get
            {
                Setting s = _settingsProvider.getSetting("system.useUSDForCurrency");
                if (s == null) return null;

                bool result = false;
                if (bool.TryParse(s.value, out result))
                {
                    return result;
                }

                return null;
            }
        }

        public CharmCultureInfo GetConfiguredCulture()
        {
            if (!Initialized)
            {
                _logger.Debug($"System culture set to {CultureInfo.CurrentCulture.Name}");
            }
            var fromSettings
                = new CharmCultureInfo
                {
                    CultureString = _settingsProvider.getSetting("system.language")?.value,
                    SetFromSettings = true
                };

            if (!Initialized)
            {
                _logger.Debug($"DB Culture set to: {fromSettings.CultureString}");
            }

            // A missing setting also lands here, because null matches no entry, so SetFromSettings
            // stays true only when the setting holds a listed value.
            if (!AllowedCultures.Any(ac => ac == fromSettings.CultureString))
            {
                if (!Initialized)
                {
                    _logger.Debug("DB Culture is not in supported list, clearing...");
                }
                fromSettings.CultureString = null;
                fromSettings.SetFromSettings = false;
            }

            if (string.IsNullOrEmpty(fromSettings.CultureString))
            {
                fromSettings.CultureString = CultureInfo.CurrentCulture.Name;
                fromSettings.SetFromSettings = false;
                if (!Initialized)
                {
                    _logger.Debug($"  -- Using system culture of {fromSettings.CultureString}");
                }
            }
            // The operating system culture is checked against the list as well, so a machine set
            // to de-DE falls back to en-US with SetFromSettings false.
            if (!AllowedCultures.Any(ac => ac==fromSettings.CultureString))
            {
                _logger.Warn($"Unsupported culture {fromSettings.CultureString}. Reverting to en-US");
                fromSettings.CultureString = KnownCulture.UnitedStates;
            }


            // An explicit setting wins. Without one, the cultures in ForceUSDByDefaultCultures
            // default to USD, so es-PA with no setting gets ForceUSDCurrency true.
            var useUsd = ForceUsdCurrency;
            if (useUsd == null)
            {
                fromSettings.ForceUSDCurrency = ForceUSDByDefaultCultures.Any(c =>c == fromSettings.CultureString);
            }
            else
            {
                fromSettings.ForceUSDCurrency = useUsd.Value;
            }

            try

            {

                var culture = new CultureInfo(fromSettings.CultureString);
                fromSettings.CultureInfo = culture;
                // RegionInfo is built from the culture's LCID to read its ISO currency symbol, for
                // example COP for es-CO.
                var region = new RegionInfo(culture.LCID);
                fromSettings.CurrencyCode = region.ISOCurrencySymbol;

            }
            catch (CultureNotFoundException)
            {
                _logger.Warn($"Culture {fromSettings.CultureString} not found in Windows, reverting CurrencyCode to en-US");
                fromSettings.CultureInfo = new CultureInfo(KnownCulture.UnitedStates);
                fromSettings.CurrencyCode = "USD";
            }

            // Both branches overwrite the code set above. It becomes either the forced USD or the
            // region symbol of the resolved CultureInfo, which after the fallback in the catch
            // block is en-US.
            if (fromSettings.ForceUSDCurrency && fromSettings.CultureInfo!=null)
            {
                fromSettings.CurrencyCode = "USD";
            }
            else
            {
                RegionInfo region = new RegionInfo(fromSettings.CultureInfo.LCID);
                fromSettings.CurrencyCode = region.ISOCurrencySymbol;
            }

            if (!Initialized)
            {
                _logger.Debug($"Culture Info = {fromSettings}");
            }

            // The lock is taken on the CharmCultureInfo type object. After this line the debug
            // messages stop, but the unsupported-culture warning is still logged on every call.
            lock (typeof(CharmCultureInfo)) Initialized = true;

            return fromSettings;
        }


    }

    public class CharmCultureInfo : ICharmCultureInfo
    {
        public string CultureString { get; set; }
        public bool SetFromSettings { get; set; }
        public bool ForceUSDCurrency { get; set; }
        public string CurrencyCode { get; set; }
        public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Used by the debug log line that shows the resolved culture.
        /// </summary>
        public override string ToString()
        {
            return $"Culture = {CultureString}; ForceUSDCurrency = {ForceUSDCurrency}; FromSettings={SetFromSettings}; CurrencyCode={CurrencyCode}";
        }


    }


}
