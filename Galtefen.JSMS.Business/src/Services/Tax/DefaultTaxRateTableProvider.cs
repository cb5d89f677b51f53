/*
 * Ninject provider that builds the tax rate table from the first TaxTable row flagged as default,
 * copying its primary and secondary rates inside a short-lived unit of work. If no row is flagged,
 * both rates are zero.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Ninject;
using Ninject.Activation;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.Charm.Common.TaxCalculation;

namespace Galtefen.JSMS.Business.Services.Tax
{
    public class DefaultTaxRateTableProvider : Provider<ITaxRateTable>
    {
        protected override ITaxRateTable CreateInstance(IContext context)
        {
            using (UnitOfWork session = context.Kernel.Get<IAppSession>().BeginUnitOfWork())
            {
                // FirstOrDefault has no ordering here, so if several rows are flagged, the one
                // returned depends on the order of the query results.
                TaxTable taxTable = session.Query<TaxTable>().FirstOrDefault(tt => tt.defaultRate);
                if (taxTable == null)
                {
                    //no tax table marked as default, return zero tax.
                    return new TaxRateTable { TaxRate1 = 0, TaxRate2 = 0 };
                }
                return new TaxRateTable { TaxRate1 = taxTable.rate, TaxRate2 = taxTable.SecondaryTaxRate };
            }
        }
    }
}
