/*
 * Answers inventory questions for each location through the XPO session given at construction, and
 * most methods return queries that run only when enumerated. Task products are chosen three ways:
 * products whose stock logs changed since the last automatic task, the N stocked products counted
 * longest ago, and products flagged as miscounted on the last completed automatic task. Other
 * methods sum stock and list stocked rows or vendors.
 */
using System;  
using System.Collections.Generic;
using DevExpress.Xpo;
using System.Linq;
using DevExpress.Data.Filtering;
using Galtefen.JSMS.Business.Model;
using Product = Galtefen.JSMS.Business.Model.Product;


namespace Galtefen.JSMS.Business.DataAccess
{
    public class InventoryData : IInventoryData
    {
        /// <summary>
        /// Every query runs through this session, so returned queries must be enumerated while the
        /// session is still usable.
        /// </summary>
        private Session _sess;


        public InventoryData(Session sess)
        {
            _sess = sess;
        }

        //this comes from a sproc
        public IEnumerable<LastInventoryTaskStatsModel> GetStationDailyRunSummary()
        {

           // Rows come from the named stored procedure and the session maps them onto the model
           // type.
           return _sess.GetObjectsFromSproc<LastInventoryTaskStatsModel>("spGetLastInventoryTaskStats");

        }


        public IEnumerable<Product> GetProductsTouchedSinceLastAutomaticInventoryTask(int productLocationId)
        {
            //get date/time of last inventory task
            var lastInventoryTaskDate =  (_sess.Query<InventoryTask>()
                .Where(it => it.Location.id == productLocationId)
                .Where(it => it.Type == InventoryTaskType.Automatic)
                .Max(it => it.CompletedDate));

            // A completion date earlier than the fixed floor, such as DateTime.MinValue, is raised
            // to that floor, so the log query below always compares against at least that date.
            if (lastInventoryTaskDate < new DateTime(2001, 1, 1))
            {
                lastInventoryTaskDate = new DateTime(2001, 1, 1);
            }

            return GetProductsThatHaveBeenTouched(productLocationId, lastInventoryTaskDate);

        }

        public IEnumerable<Product> GetProductsThatHaveBeenTouched(int productLocationId, DateTime lastTouchedDate)
        {
            // Keeps logs at this location created strictly after the given time whose on-hand or
            // reserved change is non-zero, then returns each product once.
            return _sess.Query<ProductInventoryLog>()
                .Where(log => log.createdTime > lastTouchedDate)
                .Where(log => log.productLocation.id == productLocationId)
                .Where(log => log.qtyOnHand != 0 || log.qtyOnHandReserved != 0)
                .Select(log => log.product)
                .Distinct();
        }

        public IEnumerable<Product> GetProductsNProductsWithOldestLastInventoryTime(int numberToGet, int productLocationId)
        {

            // Only rows with positive total stock count, and ascending last inventoried time puts
            // the longest uncounted first, so a numberToGet of 5 yields those five products.
            return _sess.Query<CurrentProductInventory>()
                .Where(log => log.productLocation.id == productLocationId)
                .Where(log=>log.qtyOnHand + log.qtyOnHandReserved > 0)
                .OrderBy(log => log.lastTimeInventoried)
                .Select(log => log.product)
                .Take(numberToGet);

        }


        //return Products in the last successful  inventory task for this location where the "flag wrong count" bit was set
        public IEnumerable<Product> GetProductsThatHaveErrorFlagOnLastInventoryTask(int productLocationId)
        {
            //get the last successful inventory task for this location
            var lastTaskForLocation = _sess.Query<InventoryTask>().Where(it => it.Location.id == productLocationId)
                                            .Where(it => it.Type == InventoryTaskType.Automatic)
                                            .Where(it => it.Status == InventoryTaskStatus.Completed)
                                            .OrderByDescending(it => it.CompletedDate)
                                            .FirstOrDefault();

            // With no completed automatic task at the location there is nothing to check, so an
            // empty sequence is returned and task details are not queried.
            if (lastTaskForLocation == null)
            {
                return Enumerable.Empty<Product>();
            }

            //return all products for that.task details that were flagged
            return _sess.Query<InventoryTaskDetail>()
                        .Where(td => td.InventoryTask.id == lastTaskForLocation.id)
                        .Where(td => td.FlagAsWrongCount )
                        .Select(td => td.Product);


        }

        

        public int GetCurrentInventoryForProduct(int productId, int locationId)
        {
            

            // Adds on-hand and reserved quantity over every matching stock row, so rows of 5 plus
            // 2 and 3 plus 0 give 10.
            return _sess.Query<CurrentProductInventory>()
                        .Where(cp => cp.product.id == productId && cp.productLocation.id == locationId)
                        .Sum(s=>s.qtyOnHand + s.qtyOnHandReserved);

        }


        /// <summary>
        /// Either filter can be null, and a null filter is not applied. The vendor filter is
        /// applied when the location stocks the requested vendor. Otherwise all stock rows
        /// are returned unfiltered.
        /// </summary>
        public IEnumerable<CurrentProductInventory> GetAllProductsForTask(int? productLocationId,int? vendorId = null)
        {
            IQueryable<CurrentProductInventory> returnedData = _sess.Query<CurrentProductInventory>()
                .Where(cpi => cpi.qtyOnHand > 0  || cpi.qtyOnHandReserved > 0);

            if (productLocationId.HasValue)
                returnedData = returnedData.Where(cpi => cpi.productLocation.id == productLocationId.Value);

            // ToList runs this query at once, loading the vendor id of each remaining row only to
            // decide whether the vendor filter applies.
            var supportedVendorIds = returnedData.Select(x => x.product.vendor.id)
                                                 .ToList()
                                                 .Distinct();


            if (vendorId.HasValue)
            {
                // A vendor not stocked here falls back to the rows filtered only by stock and
                // location: with vendors 4 and 7 stocked, vendorId 9 returns all of them, while
                // vendorId 4 keeps only vendor 4 rows.
                if (!supportedVendorIds.Contains(vendorId.Value))
                {
                    return returnedData;
                }
                else
                {
                    returnedData = returnedData.Where(cpi => cpi.product.vendor.id == vendorId.Value);
                }
               
            }

          

            return returnedData;


        }

        public IEnumerable<ProductVendor> GetAllVendorsForLocation(int? productLocationId)
        {
            IQueryable<CurrentProductInventory> returnedData = _sess.Query<CurrentProductInventory>()
                .Where(cpi => cpi.qtyOnHand > 0 || cpi.qtyOnHandReserved > 0);

            if (productLocationId.HasValue)
                returnedData = returnedData.Where(cpi => cpi.productLocation.id == productLocationId.Value);

            // The vendors are loaded before Distinct, so duplicates are removed in memory using
            // the vendor objects' own equality.
            return returnedData.Select(x => x.product.vendor).ToList().Distinct().ToList();

    }
    }


}
