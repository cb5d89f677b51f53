/*
 * Computes taxes from two rates in a rate table and rounding rules in a config. CalculateTaxFor
 * works forward from a base price. CalculateTaxFromPriceWithTaxes backs taxes out of a
 * tax-inclusive price. CalculateTaxForTicket walks ticket lines: FromUnitPrice uses one of those
 * two methods per line, while FromTotal taxes the subtotals once and pushes the rounding residue
 * onto a single line. All rounding goes through DecimalRound.
 */
using Galtefen.Charm.Common.TaxCalculation.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Charm.Common.TaxCalculation
{
    public class TaxCalculator : ITaxCalculator
    {
        private ITaxRateTable _rateTable;
        public ITaxRateTable RateTable { 
            get
            {
                // When no table is set, the shared EmptyTable is used, so every tax comes out
                // zero.
                return _rateTable ?? TaxRateTable.EmptyTable;
            }
            set
            {
                _rateTable  = value;
            }
        }
        public ITaxCalculationConfig Config { get; set; }


        /// <summary>
        /// Rates stay zero until RateTable is replaced, for example through WithRates.
        /// </summary>
        public TaxCalculator(ITaxCalculationConfig config) : this(config, new TaxRateTable()) //dummy empty rate table
        {
            
        }

        public TaxCalculator(ITaxCalculationConfig config, ITaxRateTable taxRateTable)
        {
            this.Config = config;
            this.RateTable = taxRateTable;
        }


        /// <summary>
        /// Non-negative digits use Math.Round, which rounds midpoints to even. Negative digits
        /// round to powers of ten: 1234.5 with -1 becomes 123.45, then 123, then 1230, and 1250
        /// becomes 125, then 120.
        /// </summary>
        public static decimal DecimalRound(decimal value, int digits)
        {
            if (digits >= 0)
            {
                return Math.Round(value, digits);
            }
            else
            {
                digits = Math.Abs(digits);
                return Math.Round(value/(decimal)Math.Pow(10, digits), 0)*(decimal)Math.Pow(10, digits);
            }

        }

        public decimal PreTaxPriceFor(decimal price, bool applyTax1, bool applyTax2)
        {
            decimal tax2Rate = 0;
            // Without the main tax the price is returned untouched, even if applyTax2 is true.
            if (!applyTax1) return price;
            if (applyTax2) tax2Rate = this.RateTable.TaxRate2;

            // Example: 113 with rate1 0.13 and no tax 2 gives 113 / 1.13 = 100.00.
            return DecimalRound(price / (this.RateTable.TaxRate1 + tax2Rate + 1), this.Config.ValuesRoundTo);
        }

        public TaxCalculationResults CalculateTaxFromPriceWithTaxes(decimal priceWithTaxes, bool applyTax2, bool applyTax1 = true)
        {
            var tax1applies = applyTax1 ? RateTable.TaxRate1 : 0;
            // The secondary rate counts only when the main tax applies.
            var tax2applies = (applyTax1 && applyTax2) ? RateTable.TaxRate2 : 0;


            decimal priceWithTaxeslessTaxes = priceWithTaxes / (1 + tax2applies + tax1applies);

            var result = new TaxCalculationResults
            {
                PriceWithTaxes = priceWithTaxes,
                MainTaxRate = this.RateTable.TaxRate1,
                SecondaryTaxRate = this.RateTable.TaxRate2,
                SecondaryTax = DecimalRound(priceWithTaxeslessTaxes * tax2applies, Config.ValuesRoundTo),
                MainTax = DecimalRound(priceWithTaxeslessTaxes * tax1applies, Config.ValuesRoundTo)
            };

            // Base is found by subtraction, so base plus both rounded taxes equals the input
            // exactly. Example: 113 at 0.13 gives MainTax 13.00 and BasePrice 100.
            result.BasePrice = priceWithTaxes - result.SecondaryTax - result.MainTax;

            return result;
        }

        public TaxCalculationResults CalculateTaxFor(decimal basePrice, bool applyTax2, bool applyTax1 = true, bool useValuesRounding = false, decimal taxAdjustment = 0, decimal secondaryTaxAdjustment = 0)
        {
            var roundTo = this.Config.FinalPriceRoundsTo;
            var multiplier = this.Config.Multiplier;

            // Value rounding drops the multiplier and uses the intermediate digits for the final
            // price.
            if (useValuesRounding)
            {
                multiplier = 1;
                roundTo = this.Config.ValuesRoundTo;
            }

            var result = new TaxCalculationResults 
                             { 
                                BasePrice = basePrice, 
                                SecondaryTax = (applyTax2 && applyTax1) ? DecimalRound(basePrice * RateTable.TaxRate2, Config.ValuesRoundTo): 0, 
                                MainTaxRate = RateTable.TaxRate1, 
                                SecondaryTaxRate = RateTable.TaxRate2 
                            };
            // The adjustment is kept even on the early return below.
            result.SecondaryTax += secondaryTaxAdjustment;

            // With no rates or no main tax, the price stays at base. SecondaryTax still holds any
            // adjustment.
            if ((this.RateTable.TaxRate1 == 0 && this.RateTable.TaxRate2 == 0) || !applyTax1) 
            {
                result.PriceWithTaxes = basePrice;
                result.MainTax = 0;
                return result;
            }

            // Multiplying before rounding lets a grid finer than whole digits apply. Example,
            // roundTo 0 and multiplier 20: base 10.01 plus tax 1.30 gives 11.31, times 20 is
            // 226.2, which rounds to 226, and 226 / 20 = 11.30, the nearest 0.05.
            result.PriceWithTaxes = DecimalRound((DecimalRound(basePrice * RateTable.TaxRate1, Config.ValuesRoundTo) + taxAdjustment + result.SecondaryTax + basePrice) * multiplier, roundTo)/multiplier;
            // MainTax is taken by subtraction, so it absorbs the final rounding and taxAdjustment.
            // It always rounds to 2 digits, whatever the config says. Example above: 11.30 - 10.01
            // = 1.29.
            result.MainTax = DecimalRound(result.PriceWithTaxes - result.SecondaryTax - result.BasePrice, 2);

            // This excludes taxAdjustment and the multiplier and feeds RoundingErrorAmount.
            result.PriceWithTaxesValueRounded = DecimalRound(DecimalRound(basePrice * RateTable.TaxRate1, Config.ValuesRoundTo) + result.SecondaryTax + basePrice, Config.ValuesRoundTo);

            // With only a secondary rate, any main tax left here comes from rounding or adjustment
            // and is moved under the secondary tax.
            if (this.RateTable.TaxRate1 == 0 && this.RateTable.TaxRate2 > 0 && result.MainTax != 0) //all tax in one
            {
                result.SecondaryTax += result.MainTax;
                result.MainTax = 0;
            }

            if (result.MainTax < 0) //something went wrong ( like applying GT primary tax to PR). Revert
            {
                // Every tax and the value-rounded price are cleared, so the line is reported
                // untaxed.
                result.PriceWithTaxes = basePrice;
                result.MainTax = 0;
                result.SecondaryTax = 0;
                result.PriceWithTaxesValueRounded = 0;
            }

            return result;
        }

        public TicketTaxCalculationResult CalculateTaxForTicket(IEnumerable<TicketTaxDetail> details)
        {
            var result = new TicketTaxCalculationResult();
            foreach (var td in details)
            {
                // Negative prices are made positive and written back to the caller's objects.
                td.UnitPrice = Math.Abs(td.UnitPrice);
                td.UnitPriceWithTax = Math.Abs(td.UnitPriceWithTax);
                var calcResult = new TicketDetailTaxCalculationResult {Gid =  td.Gid, Source = td};
                if (td.IsTaxable)
                {
                    // The taxable subtotals are gathered in both modes. The secondary subtotal
                    // counts only lines that are also main-taxable.
                    result.Taxable1SubTotal += td.UnitPrice*(decimal)td.Qty;
                    if (td.IsTaxable2)
                    {
                        result.Taxable2SubTotal += td.UnitPrice * (decimal)td.Qty;
                    }
                }

                switch (this.Config.TicketTaxCalculationMethod)
                {
                    case TicketTaxCalculationMethod.FromTotal:
                        // These per-line values are provisional. EnsureLineItemsAddUpToTotals may
                        // change one line.
                        calcResult.TotalTax1 = td.IsTaxable ?  
                                DecimalRound((decimal)td.Qty * td.UnitPrice * this.RateTable.TaxRate1, Config.ValuesRoundTo) : 0; //tax is applied proportionally in the end
                        calcResult.TotalTax2 = (td.IsTaxable && td.IsTaxable2) ?  
                                DecimalRound((decimal)td.Qty * td.UnitPrice * this.RateTable.TaxRate2, Config.ValuesRoundTo) : 0; //tax is applied proportionally in the end
                        break;
                    case TicketTaxCalculationMethod.FromUnitPrice:
                        TaxCalculationResults unitTaxResult;

                        // The base price is backed out of the tax-inclusive unit price and stored
                        // in UnitPrice, so the subtotal below uses it.
                        if (td.CalculateTaxAmountFromUnitPriceWithTax){
                            unitTaxResult = CalculateTaxFromPriceWithTaxes(td.UnitPriceWithTax, td.IsTaxable2, td.IsTaxable);  
                            td.UnitPrice = unitTaxResult.BasePrice;
                        } else {
                            unitTaxResult =  CalculateTaxFor(td.UnitPrice, td.IsTaxable2, td.IsTaxable, td.UseValueRounding, td.UnitTaxAdjustment, td.UnitSecondaryTaxAdjustment);
                        }
                        
                        // The unit tax is multiplied by quantity with no further rounding.
                        // Example: 0.13 x 3 = 0.39.
                        calcResult.TotalTax1 = unitTaxResult.MainTax*td.Qty;
                        calcResult.TotalTax2 = unitTaxResult.SecondaryTax * td.Qty;
                        calcResult.UnitResults = unitTaxResult;


                        result.TotalTax1 += calcResult.TotalTax1;
                        result.TotalTax2 += calcResult.TotalTax2;
                        // Total is built per line only in this mode. FromTotal sets it after the
                        // loop.
                        result.Total += calcResult.TotalTax1 + calcResult.TotalTax2 + td.UnitPrice*(decimal)td.Qty;
                        break;

                }
                result.Details.Add(calcResult);
                result.SubTotal += td.UnitPrice*td.Qty;

            }

            if (this.Config.TicketTaxCalculationMethod == TicketTaxCalculationMethod.FromTotal)
            {
                // Tax is rounded once on the subtotal. Example at 0.07: three 0.10 lines each
                // round 0.007 to 0.01, summing 0.03, but 0.30 x 0.07 = 0.021 rounds to 0.02.
                result.TotalTax1 = DecimalRound(result.Taxable1SubTotal * this.RateTable.TaxRate1, Config.ValuesRoundTo);
                result.TotalTax2 = DecimalRound(result.Taxable2SubTotal * this.RateTable.TaxRate2, Config.ValuesRoundTo);

                EnsureLineItemsAddUpToTotals(result);

                result.Total = result.SubTotal + result.TotalTax1 + result.TotalTax2;
            }
            
            return result;
        }

        /// <summary>
        /// Moves the whole difference between ticket totals and summed line taxes onto one line per
        /// tax, so the details add up to the totals. An empty ticket has zero totals, so it never
        /// reaches the throw.
        /// </summary>
        private void EnsureLineItemsAddUpToTotals(TicketTaxCalculationResult result)
        {
            if (result.TotalTax1 != result.Details.Sum(rd => rd.TotalTax1))
            {
                // The line with the largest tax takes the residue, and ties go to the lowest Gid.
                // In the example above that line drops from 0.01 to 0.00.
                var lineItemWithTax1 = result.Details.OrderByDescending(rd => rd.TotalTax1).ThenBy(rd => rd.Gid).FirstOrDefault();
                if (lineItemWithTax1 == null) throw new Exception("Unable to find a line item, but taxes don't add up?");

                lineItemWithTax1.TotalTax1 += (result.TotalTax1 - result.Details.Sum(rd => rd.TotalTax1));
            }

            if (result.TotalTax2 != result.Details.Sum(rd => rd.TotalTax2))
            {
                var lineItemWithTax2 = result.Details.OrderByDescending(rd => rd.TotalTax2).ThenBy(rd => rd.Gid).FirstOrDefault();
                if (lineItemWithTax2 == null) throw new Exception("Unable to find a line item, but taxes don't add up?");

                lineItemWithTax2.TotalTax2 += (result.TotalTax2 - result.Details.Sum(rd => rd.TotalTax2));
            }
        }
    }
}
