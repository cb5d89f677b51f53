/*
 * Mutable holder for the tax calculation settings. The defaults are 2 digits for values and final
 * prices, multiplier 1, FromTotal and prices shown without tax, the same set the provider gives
 * for US and KY. The public constructor keeps these defaults. The internal constructor is used by
 * TaxCalculatorProvider for country presets.
 */
using System;

namespace Galtefen.Charm.Common.TaxCalculation.Config
{
    public class TaxCalculationConfig : ITaxCalculationConfig
    {
        private int _valuesRoundTo = 2;
        private int _finalPriceRoundsTo = 2;
        private int _multiplier = 1;
        private TicketTaxCalculationMethod _ticketTaxCalculationMethod = TicketTaxCalculationMethod.FromTotal;
        private bool _pricesShownWithTaxIncluded = false;

        public TaxCalculationConfig()
        {

        }

        /// <summary>
        /// Assigns the fields directly, so the Multiplier setter's check does not run here. The
        /// provider passes only 1 or 20.
        /// </summary>
        internal TaxCalculationConfig(int valuesRoundTo, 
            int finalPriceRoundsTo,
            int multiplier,
            TicketTaxCalculationMethod method,
            bool pricesShownWithTaxIncluded)
        {
            this._valuesRoundTo = valuesRoundTo;
            this._finalPriceRoundsTo = finalPriceRoundsTo;
            this._multiplier = multiplier;
            this._ticketTaxCalculationMethod = method;
            this._pricesShownWithTaxIncluded = pricesShownWithTaxIncluded;
        }

        /// <summary>
        /// Digits passed to DecimalRound for taxes and intermediate amounts. A negative value
        /// rounds to tens, hundreds and so on.
        /// </summary>
        public int ValuesRoundTo { 
            get
            {
                return _valuesRoundTo;
            }
            set
            {
                _valuesRoundTo = value;
            }
        }
        /// <summary>
        /// Digits for the final tax-inclusive price in CalculateTaxFor. -1 rounds to the nearest
        /// ten.
        /// </summary>
        public int FinalPriceRoundsTo {
            get
            {
                return _finalPriceRoundsTo;
            }
            set
            {
                _finalPriceRoundsTo = value;
            }
        }

        public int Multiplier { 
            get 
            { 
                return _multiplier;  
            } 
            set 
            { 
                // Zero or less is rejected because CalculateTaxFor divides the rounded price by
                // this value.
                if (value <= 0) throw new ArgumentOutOfRangeException("Multiplier must be greater than 0");
                _multiplier = value; 
            } 
        }

        public TicketTaxCalculationMethod TicketTaxCalculationMethod { 
            get
            {
                return _ticketTaxCalculationMethod;
            }
            set
            {
                _ticketTaxCalculationMethod = value;
            }
        }

        public bool PricesShownWithTaxIncluded { 
            get
            {
                return _pricesShownWithTaxIncluded;
            }
            set 
            { 
                _pricesShownWithTaxIncluded = value; 
            } 
        }


    }
}
