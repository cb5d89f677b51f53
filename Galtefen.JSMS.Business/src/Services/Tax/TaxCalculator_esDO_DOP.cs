/*
 * Tax calculator for es-DO: tax components round to cents and final prices to one decimal.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-DO", false)]
    public class TaxCalculator_esDO_DOP : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_esDO_DOP(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 1)
        {

        }
        public TaxCalculator_esDO_DOP(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 1)
        {

        }

        /// <summary>
        /// Hides the base property, which also returns true, so callers see prices with tax
        /// whichever reference type they hold.
        /// </summary>
        public bool PricesShownWithTaxIncluded
        {
            get { return true; }
        }
    }
}
