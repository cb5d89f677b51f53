/*
 * Tax calculator for es-NI in local currency: tax components round to cents, and final prices
 * round to one decimal, so 12.34 becomes 12.3.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-NI", false)]
    public class TaxCalculator_esNI_NIO : RoundedTaxCalculator
    {
        public TaxCalculator_esNI_NIO(IAppSession appSession)
            : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 1)
        {

        }
        public TaxCalculator_esNI_NIO(TaxTable taxTable)
            : base(taxTable, 2, finalPriceRoundsTo: 1)
        {
        }

    }
}
