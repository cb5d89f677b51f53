/*
 * Declares the inventory queries a caller uses to pick the products an inventory task covers and
 * to read current stock, task stats and vendors for a location.
 */
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess
{
    public interface IInventoryData
    {
        IEnumerable<LastInventoryTaskStatsModel> GetStationDailyRunSummary();
        IEnumerable<Product> GetProductsTouchedSinceLastAutomaticInventoryTask(int productLocationId);
        IEnumerable<Product> GetProductsNProductsWithOldestLastInventoryTime(int numberToGet, int productLocationId);
        IEnumerable<Product> GetProductsThatHaveErrorFlagOnLastInventoryTask(int productLocationId);
        int GetCurrentInventoryForProduct(int productId, int locationId);
        /// <summary>
        /// Both filters are optional, and a null value means that filter is not applied.
        /// </summary>
        IEnumerable<CurrentProductInventory> GetAllProductsForTask(int? productLocationId, int? vendorId = null);
        IEnumerable<ProductVendor> GetAllVendorsForLocation(int? productLocationId);
    }
}
