/*
 * Tax calculator for es-PE in local currency: tax components round to cents, and final prices
 * round to whole units, so 118.4 becomes 118.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-PE", false)]

    public class TaxCalculator_esPE_PEN : RoundedTaxCalculator, ITaxCalculator
    {
        public TaxCalculator_esPE_PEN(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 0)
        {

        }
        public TaxCalculator_esPE_PEN(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 2, finalPriceRoundsTo: 0)
        {

        }



    }
}
