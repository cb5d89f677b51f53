/*
 * Tax calculator for es-PA, not tagged as USD-forced, rounding tax components and final prices to
 * two decimals.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-PA", false)]
    public class TaxCalculator_esPA_USD : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_esPA_USD(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 2)
        {

        }

        public TaxCalculator_esPA_USD(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 2)
        {
        }
    }
}
