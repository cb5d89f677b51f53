/*
 * Zeroes every inventory quantity in one product location by posting an adjustment whose details
 * negate the current on-hand, on-hand reserved, on-order and on-order reserved values. An unknown
 * location id throws InvalidOperationException before anything is created.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Products.Inventory
{
    public class ProductLocationInventoryWipeService
    {
        private readonly IAppSession _appSession;

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductLocationInventoryWipeService(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public void RemoveAllInventoryFromLocationWithId(int id)
        {
            _logger.Info($"Removing all inventory from location with id {id}");

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var target = uow.Query<Model.ProductLocation>().FirstOrDefault(l => l.id == id);
                if (target == null) throw new InvalidOperationException($"No Location found with id {id}");

                // This query is deferred, so each Any, Sum and foreach below runs it again, and
                // the final log line reads the totals again after the commit.
                var currentInventory = uow.Query<Model.CurrentProductInventory>().Where(i => i.productLocation.id == id);

                var adjustmentType = ProductInventoryAdjustmentType.Wipe;
                // A location with any reserved or on-order quantity gets the AdminWipe type
                // instead of Wipe.
                if (currentInventory.Any(q => q.qtyOnOrderReserved != 0 || q.qtyOnOrder != 0 || q.qtyOnHandReserved != 0)) adjustmentType = ProductInventoryAdjustmentType.AdminWipe;

                var adjustment = new Model.ProductInventoryAdjustment(uow)
                {
                    comments = "Wipe for location " + target.description,
                    Type = adjustmentType,
                    ProductLocation = target
                };

                _logger.Info("   Location: " + target.description);
                _logger.Info($"   Total QtyOnHand: {currentInventory.Sum(p => p.qtyOnHand)}");

                foreach (var ci in currentInventory)
                {
                    // Rows whose quantities are all already zero get no detail.
                    if (ci.qtyOnHand != 0 || ci.qtyOnHandReserved != 0 || ci.qtyOnOrder != 0 || ci.qtyOnOrderReserved != 0)
                    {
                        var detail = new Model.ProductInventoryAdjustmentDetail(uow)
                        {
                            Product = ci.product,
                            ProductInventoryAdjustment = adjustment
                        };

                        // Each quantity is negated, so 7 on hand gives an adjustment of -7.
                        detail.QtyOnHandAdjustment = ci.qtyOnHand * -1;
                        detail.QtyOnHandReservedAdjustment = ci.qtyOnHandReserved * -1;
                        detail.QtyOnOrderAdjustment = ci.qtyOnOrder * -1;
                        detail.QtyOnOrderReservedAdjustment = ci.qtyOnOrderReserved * -1;

                        adjustment.Details.Add(detail);
                    }
                }

                _logger.Info($"   Saving Adjustments...");

                // The commit after Post saves the adjustment and its details together in this unit
                // of work.
                adjustment.Post();
                uow.CommitChanges();

                _logger.Info($"   Done.");
                _logger.Info($"   Total QtyOnHand: {currentInventory.Sum(p => p.qtyOnHand)}");
            }
        }
    }
}
