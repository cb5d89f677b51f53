/*
 * Tax calculator for es-MX: with multiplier 20 and zero final digits, a price of 10.03 plus 16%
 * tax (1.60) totals 11.63, which becomes 11.65, the nearest 0.05.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-MX", false)]
    public class TaxCalculator_esMX_MXN : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_esMX_MXN(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }
        public TaxCalculator_esMX_MXN(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 2, finalPriceRoundsTo: 0, multiplier: 20)
        {

        }


    }
}
