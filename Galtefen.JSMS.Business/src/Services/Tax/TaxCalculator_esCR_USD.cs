/*
 * Tax calculator for es-CR with USD forced. A multiplier of 20 with zero final digits rounds
 * prices to the nearest 0.05: 10.37 times 20 is 207.4, which rounds to 207, and 207 divided by 20
 * gives 10.35.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-CR", true)]
    public class TaxCalculator_esCR_USD : RoundedTaxCalculator
    {
        public TaxCalculator_esCR_USD(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }
        public TaxCalculator_esCR_USD(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }
    }
}
