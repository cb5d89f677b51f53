/*
 * Builds calculators from per-country presets. The preset arguments are values digits, final-price
 * digits, multiplier, ticket method and tax-included display. BestCalculatorFor tries the code
 * with the USD flag, then without it, then falls back to the US preset. So it always returns a
 * calculator with a config, but the rate table is empty until rates are set.
 */
using Galtefen.Charm.Common.TaxCalculation.Config;
using System;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TaxCalculatorProvider
    {
        public static TaxCalculator CalculatorWithConfig(TaxCalculationConfig config)
        {
            return new TaxCalculator(config); 
        }

        public static TaxCalculator CalculatorForWebImporting(string countryCode)
        {
            // This preset is fixed: 2-digit rounding, multiplier 1, per-unit taxes and
            // tax-included prices.
            return CalculatorWithConfig(new TaxCalculationConfig(2, 2, 1, TicketTaxCalculationMethod.FromUnitPrice, true));
        }

        public static TaxCalculator BestTaxCalculatorFor(ITaxCalculationConfig config)
        {
            return new TaxCalculator(config);
        }

        public static TaxCalculator BestCalculatorFor(string countryCode, bool forceUsd = false)
        {
            ITaxCalculationConfig config = null;

            config = ConfigFor(countryCode, forceUsd);

            if (config == null && forceUsd) config = ConfigFor(countryCode, false);
            if (config == null) config = ConfigFor("US", false);

            return new TaxCalculator(config);
        }

        public static TaxCalculationConfig ConfigFor(string countryCode, bool forceUsd)
        {
            // The code is upper-cased, so "cr" matches "CR". A null code throws here.
            switch (countryCode.ToUpper())
            {
                //US
                case "US":
                case "KY":
                    // US and KY are the only presets using FromTotal and prices shown without tax.
                    return new TaxCalculationConfig(2, 2, 1, TicketTaxCalculationMethod.FromTotal, false);
                //Costa Rica
                case "CR":
                    if (forceUsd)
                    {
                        // Final prices round to whole units after multiplying by 20, which gives
                        // steps of 0.05.
                        return new TaxCalculationConfig(2, 0, 20, TicketTaxCalculationMethod.FromUnitPrice, true);
                    }
                    else
                    {
                        // Taxes round to whole units and final prices to the nearest ten, for
                        // example 1133 becomes 1130.
                        return new TaxCalculationConfig(0, -1, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                    }
                //Honduras
                case "HN":
                    if (forceUsd)
                    {
                        return new TaxCalculationConfig(2, 2, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                    }
                    else
                    {
                        // Final prices keep one decimal.
                        return new TaxCalculationConfig(2, 1, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                    }
                case "SV":
                case "EC":
                    return new TaxCalculationConfig(2, 0, 20, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "PA":
                case "BB":
                    return new TaxCalculationConfig(2, 2, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "CL":
                case "CO":
                    return new TaxCalculationConfig(0, -1, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "DO":
                case "NI":
                case "UY":
                    return new TaxCalculationConfig(2, 1, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "PE":
                    // Final prices round to whole units with no multiplier.
                    return new TaxCalculationConfig(2, 0, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "GT":
                    return new TaxCalculationConfig(2, 2, 1, TicketTaxCalculationMethod.FromUnitPrice, true);
                case "MX":
                case "AR":
                case "BR":
                case "BO":
                    return new TaxCalculationConfig(2, 0, 20, TicketTaxCalculationMethod.FromUnitPrice, true);
                default:
                    // Unknown codes return null, which BestCalculatorFor turns into the US
                    // fallback.
                    return null;
            }
        }

    }
}
