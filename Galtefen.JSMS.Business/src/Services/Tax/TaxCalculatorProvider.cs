/*
 * Ninject provider that creates a TaxCalculator for the configured culture by taking the first of
 * three paths that applies. If the override setting is on, the calculator is built from explicit
 * rounding and pricing settings. Otherwise, if the web-importing setting is on, a web-importing
 * calculator is used. Otherwise the library picks its best calculator for the culture's region and
 * forced-USD flag. Each path then attaches the default tax rate table read from the database. The
 * static TaxCalculatorTypeForCulture is a separate lookup over the static type dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Ninject;
using Ninject.Activation;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Constants;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Common.TaxCalculation.Config;

namespace Galtefen.JSMS.Business.Services.Tax
{
    public class TaxCalculatorProvider : Ninject.Activation.Provider<TaxCalculator>
    {
        private readonly ICurrentCultureProvider _cultureProvider;
        private readonly ISettingsCoordinator _settingsCoordinator;

        /// <summary>
        /// Dictionary of calculators supported and their corresponding tax calculator.
        /// 
        /// Use the TaxCalculatorTypeForCulture(culture) to retrieve the Type of the calculator to instantiate.
        /// </summary>
        private static IDictionary<CharmCultureInfo, Type> _taxCalculatorTypes;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public TaxCalculatorProvider(ICurrentCultureProvider cultureProvider, ISettingsCoordinator settingsCoordinator)
        {
            _cultureProvider = cultureProvider;
            _settingsCoordinator = settingsCoordinator;
        }

        /// <summary>
        /// Tries three matches in order and returns the first hit, or null if none match. First it
        /// tries the same culture with forced USD, but only when the culture forces USD. Then it
        /// tries the same culture without forced USD, and finally any en-US entry. For example,
        /// es-MX forcing USD with only a plain es-MX entry gets that entry, and a culture with no
        /// entry at all gets en-US whatever its flag. When several entries match, dictionary order
        /// decides.
        /// </summary>
        public static Type TaxCalculatorTypeForCulture(CharmCultureInfo culture)
        {
            Type calculatorType = null;

            //prioritize currency match and culture
            if (culture.ForceUSDCurrency)
            {
                calculatorType = _taxCalculatorTypes.Where(t => t.Key.CultureString == culture.CultureString && t.Key.ForceUSDCurrency).
                    Select(t => t.Value).FirstOrDefault();
            }

            //if no forced currency match then match by culture only
            if (calculatorType == null)
            {
                calculatorType = _taxCalculatorTypes.Where(t => t.Key.CultureString == culture.CultureString && !t.Key.ForceUSDCurrency).
                    Select(t => t.Value).FirstOrDefault();
            }

            //if no calculator exists for the language try to fall back on the default USD only calculator
            if (calculatorType == null)
            {
                calculatorType = _taxCalculatorTypes.Where(t => t.Key.CultureString == "en-US").Select(t => t.Value).FirstOrDefault();
            }

            return calculatorType;
        }

        /// <summary>
        /// Settings are read again for every instance created, so the next resolution sees current
        /// values.
        /// </summary>
        protected override TaxCalculator CreateInstance(IContext context)
        {
            var cultureInfo = this._cultureProvider.GetConfiguredCulture();

            TaxCalculator calculator;

            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemTaxCalculationOverrideDefaults, false))
            {
                // The fallbacks passed are two decimals for the final price and for values,
                // multiplier 1, and prices without tax included. The calculation method falls back
                // to 2, and whatever integer is stored is cast straight to
                // TicketTaxCalculationMethod without a range check.
                var taxConfig = new TaxCalculationConfig
                {
                    FinalPriceRoundsTo = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemTaxCalculationFinalPriceRoundsTo, 2),
                    ValuesRoundTo = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemTaxCalculationValuesRoundTo, 2),
                    Multiplier = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemTaxCalculationMultiplier, 1),
                    PricesShownWithTaxIncluded = _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemTaxCalculationPricesShownWithTaxes, false),
                    TicketTaxCalculationMethod = (TicketTaxCalculationMethod)_settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemTaxCalculationTicketCalculationMethod, 2)
                };

                calculator = global::Galtefen.Charm.Common.TaxCalculation.TaxCalculatorProvider.CalculatorWithConfig(taxConfig);

                calculator.RateTable = GetDefaultTaxTable(context);

                return calculator;
            }

            if (_settingsCoordinator.system.getSettingAsBool("system.UseWebImportingTaxProvider", false))
            {
                // Substring(3, 2) takes the region part of the culture string, so en-US gives US.
                // A culture string shorter than five characters throws
                // ArgumentOutOfRangeException.
                calculator = global::Galtefen.Charm.Common.TaxCalculation.TaxCalculatorProvider.CalculatorForWebImporting(cultureInfo.CultureString.Substring(3, 2));
                calculator.RateTable = GetDefaultTaxTable(context);
                return calculator;
            }

            //Use default calculators
            calculator = global::Galtefen.Charm.Common.TaxCalculation.TaxCalculatorProvider.BestCalculatorFor(cultureInfo.CultureString.Substring(3, 2), cultureInfo.ForceUSDCurrency);
            calculator.RateTable = GetDefaultTaxTable(context);
            return calculator;
            

        }

        /// <summary>
        /// Uses the same lookup as DefaultTaxRateTableProvider: the first row flagged as default,
        /// or zero rates if there is none. A new unit of work is opened and disposed on each call.
        /// </summary>
        private TaxRateTable GetDefaultTaxTable(IContext context)
        {
            using (var session = context.Kernel.Get<IAppSession>().BeginUnitOfWork())
            {
                var taxTable = session.Query<TaxTable>().FirstOrDefault(tt => tt.defaultRate);
                if (taxTable == null)
                {
                    //no tax table marked as default, return zero tax.
                    return new TaxRateTable { TaxRate1 = 0, TaxRate2 = 0 };
                }

                return new TaxRateTable { TaxRate1 = taxTable.rate, TaxRate2 = taxTable.SecondaryTaxRate };
            }
        }
    }
}
