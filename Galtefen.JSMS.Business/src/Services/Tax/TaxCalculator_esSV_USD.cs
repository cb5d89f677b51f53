/*
 * Tax calculator for es-SV, not USD-forced. Tax components round to cents. Multiplier 20 snaps
 * final prices to the nearest 0.05, so 5.62 becomes 5.60.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-SV", false)]
    public class TaxCalculator_esSV_USD : RoundedTaxCalculator
    {
        public TaxCalculator_esSV_USD(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }
        public TaxCalculator_esSV_USD(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }


    }
}
