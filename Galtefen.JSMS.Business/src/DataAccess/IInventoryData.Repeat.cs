/*
 * Inventory queries scoped by location. They pick products to count by recent activity, by oldest
 * last count or by an error flag on the last task. They also give current stock for one product,
 * the products and vendors for a task, and per-station daily run summaries.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess
{
    public interface IInventoryData
    {
        IEnumerable<Product> GetProductsTouchedSinceLastAutomaticInventoryTask(int productLocationId);
        IEnumerable<Product> GetProductsNProductsWithOldestLastInventoryTime(int numberToGet, int productLocationId);
        IEnumerable<Product> GetProductsThatHaveErrorFlagOnLastInventoryTask(int productLocationId);
        int GetCurrentInventoryForProduct(int productId, int locationId);
        IEnumerable<CurrentProductInventory> GetAllProductsForTask(int? productLocationId, int? vendorId);
        IEnumerable<ProductVendor> GetAllVendorsForLocation(int? productLocationId);
        IEnumerable<LastInventoryTaskStatsModel> GetStationDailyRunSummary();
    }
}
