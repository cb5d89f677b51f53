/*
 * Recomputes the tax-inclusive price of every product, logging each change and each failed save.
 * Each product is copied into a nested unit of work, where UpdatePriceWithTax runs. The nested
 * commit is made only when that call reports a change, and it moves the changes into the outer
 * unit of work.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Products
{
    public class PriceWithTaxSetter
    {
        private Framework.Services.Security.IAppSession _appSession;
        public PriceWithTaxSetter(Framework.Services.Security.IAppSession appSession)
        {
            _appSession = appSession;

        }



        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        public void UpdatePricing()
        {
            _logger.Trace("Updating pricing (Tax price)");
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                foreach (var product in uow.Query<Product>())
                {

                    using (NestedUnitOfWork nuow = uow.BeginNestedUnitOfWork())
                    {
                        var p = nuow.GetNestedObject<Product>(product);

                        var priceWithTax = p.PriceWithTax;
                        p.IsImporting = true;
                        if (p.UpdatePriceWithTax())
                        {
                            _logger.Trace(p.styleNumber + " changed from " + priceWithTax.ToString("n2") + " to " + p.PriceWithTax.ToString("n2"));
                            try
                            {
                                nuow.CommitChanges();
                            }
                            catch (Exception e)
                            {
                                _logger.Error("Error updating " + p.styleNumber + " -> " + e.Message + " ");

                            }
                        }
                    }
                    product.IsImporting = true;

                    // The outer unit of work is saved after each product, which writes that
                    // product's accepted changes to the database.
                    uow.CommitChanges();

                }
            }
        }
    }
}
