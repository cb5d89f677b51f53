/*
 * Tax calculator for es-CR in local currency, rounding tax components to whole units and final
 * prices to tens, so for example 5847 becomes 5850.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-CR", false)]
    public class TaxCalculator_esCR_CRC : RoundedTaxCalculator
    {
        public TaxCalculator_esCR_CRC(IAppSession appSession)
            : base(appSession, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {

        }
        public TaxCalculator_esCR_CRC(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {
        }
    }
}
