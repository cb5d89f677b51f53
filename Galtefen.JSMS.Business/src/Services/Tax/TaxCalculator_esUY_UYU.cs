/*
 * Tax calculator for es-UY in local currency: tax components keep two decimals and final prices
 * round to one decimal, so 45.67 becomes 45.7.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-UY", false)]
    public class TaxCalculator_esUY_UYU : RoundedTaxCalculator
    {
        public TaxCalculator_esUY_UYU(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 1)
        {

        }
        public TaxCalculator_esUY_UYU(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 1)
        {
        }

    }
}
