/*
 * Tax calculator for es-GT in local currency, keeping tax components and final prices at two
 * decimals, with no multiplier step.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-GT", false)]
    public class TaxCalculator_esGT_GTQ : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_esGT_GTQ(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 2)
        {

        }
        public TaxCalculator_esGT_GTQ(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 2)
        {
        }

    }
}
