/*
 * Tax calculator for es-CL in local currency. Tax components round to whole units and final prices
 * to the nearest ten, for example 1234.5 becomes 1230. Only products carrying one of the listed
 * attribute options bear the secondary tax.
 */
using Galtefen.Charm.Constants.Products;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Tax
{
    [TaxCalculator("es-CL", false)]
    public class TaxCalculator_esCL_CLP : RoundedTaxCalculator
    {
        /// <summary>
        /// Attribute option Gids that make a product liable for the secondary tax.
        /// </summary>
        protected Guid[] SecondaryTaxAttributes = {
            ProductAttributes.Metals.Gold,
            ProductAttributes.Stones.Diamond
        };

        public TaxCalculator_esCL_CLP(IAppSession appSession)
            : base(appSession, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {

        }
        public TaxCalculator_esCL_CLP(TaxTable taxTable)
            : base(taxTable, valuesRoundTo: 0, finalPriceRoundsTo: -1)
        {

        }


        /// <summary>
        /// A null product never qualifies; a single shared Gid between the product's options and
        /// the list is enough.
        /// </summary>
        public override bool QualifiesForSecondaryTax(Product p)
        {
            if (p == null) return false;
            return p.AttributeOptions
                .Select(ao => ao.ProductAttributeOption.Gid)
                .Intersect(SecondaryTaxAttributes)
                .Any();
        }
    }
}
