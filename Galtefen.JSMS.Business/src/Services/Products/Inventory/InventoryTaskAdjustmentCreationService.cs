/*
 * Rewrites an adjustment so it holds one move per counted task detail, for the difference between
 * the counted quantity and the on-hand quantity found for the task's location, with the source
 * location on the other side of each move. CanMakeInventoryTaskCountsFinalInLocation checks the
 * same two task conditions that the builder enforces by throwing.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using InventoryTaskType = Galtefen.JSMS.Business.Model.InventoryTaskType;

namespace Galtefen.JSMS.Business.Services.Products.Inventory
{
    public class InventoryTaskAdjustmentCreationService
    {
        private readonly IAppSession _appSession;

        public InventoryTaskAdjustmentCreationService(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public bool CanMakeInventoryTaskCountsFinalInLocation(InventoryTask Task)
        {
            if (Task.Type != InventoryTaskType.Manual) return false;
            if(Task.Location == null) return false;
            return true;
        }

       public ProductInventoryAdjustment MakeInventoryTaskCountsFinalInLocationWithMove(InventoryTask task, ProductLocation sourceLocation, ProductInventoryAdjustment adjustment)
        {
            if (task.Type != InventoryTaskType.Manual)
                throw new Exception("Task Must Be Manual");

            if (task.Location == null)
                throw new Exception("Task must have a location");

            if (sourceLocation == null)
                throw new Exception("Must have source location");

            adjustment.comments =
                $"Make Inventory Task Counts Final for location: {task.Location.description} in Task Id {task.id} Moving To/From: {sourceLocation.description}";

            // Existing details are cleared first, so calling this again rebuilds the moves instead
            // of adding to them.
            adjustment.DeleteAllDetails();

            var uow = adjustment.Session;


            // The task, products and locations are read again through the adjustment's session so
            // that every object linked to the adjustment belongs to that session.
            adjustment.InventoryTask = uow.Query<InventoryTask>().FirstOrDefault(t => t.id == task.id);

            var dataAccess = new InventoryData(uow);

            var products = dataAccess.GetAllProductsForTask(task.Location.id).ToList();

            foreach (var taskDetail in task.TaskDetails)
            {
                if (taskDetail.QtyCounted == null)
                {
                    // An uncounted detail is treated as counted zero, and this change is written
                    // to the task detail itself.
                    taskDetail.QtyCounted = 0;
                }

                // Counted quantity minus the summed on-hand rows for that product. For example,
                // counted 5 against 8 on hand gives -3, while equal values add no move.
                int productQty = taskDetail.QtyCounted.GetValueOrDefault() - products.Where(p => p.product.id == taskDetail.Product.id).Sum(p=>p.qtyOnHand);

                if (productQty != 0)
                {
                    adjustment.AddMove(
                        uow.Query<Product>().First(p => p.id == taskDetail.Product.id), 
                        uow.Query<ProductLocation>().First(p => p.id == sourceLocation.id),
                        uow.Query<ProductLocation>().First(p => p.id == taskDetail.ProductLocation.id),  
                        productQty);
                }
            }

            return adjustment;
        }

    }
}
