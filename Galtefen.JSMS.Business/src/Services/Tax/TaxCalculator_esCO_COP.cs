/*
 * Tax calculator for es-CO in local currency: tax components round to whole units, and the final
 * price rounds to the nearest ten because DecimalRound treats a negative digit count as places
 * left of the point.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-CO", false)]
    public class TaxCalculator_esCO_COP : RoundedTaxCalculator
    {
        public TaxCalculator_esCO_COP(IAppSession appSession)
            : base(appSession, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {

        }
        public TaxCalculator_esCO_COP(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {

        }

    }
}
