/*
 * Computes inventory figures and report rows (valuation totals, reorder, top sellers, per-location
 * balances, stock movements and count assignments) from the database reached through the session's
 * data layer or connection string. Most methods open their own short-lived XPO UnitOfWork, run
 * LINQ queries against persistent or list-view classes, and materialize results before the unit of
 * work is disposed. The per-location balance queries instead run raw SQL through Dapper on a
 * SqlConnection built from ConnectionString. Instances come from getInstance, which sets both the
 * connection string and the data layer that every query needs.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Microsoft.Data.SqlClient;
using DevExpress.Utils.Extensions;
using System.Globalization;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Inventory
{
    /// <summary>
    /// Report queries over products, invoices and inventory tables; no state is kept between calls
    /// beyond the connection string and the inherited data layer.
    /// </summary>
    public class InventoryReportDataProvider : ReportDataProvider
    {
        /// <summary>
        /// Used only by the Dapper queries; the XPO queries use the inherited dataLayer instead.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Builds an InventoryReportDataProviderForMsSql, copying the session's connection string
        /// and data layer so that both the SQL-based and XPO-based methods can run.
        /// </summary>
        public static InventoryReportDataProvider getInstance(AppSession sess)
        {
            return new InventoryReportDataProviderForMsSql
            {
                ConnectionString = sess.ConnectionString,
                dataLayer = sess.dataLayer
            };
        }

        /// <summary>
        /// Sums each product row's qtyTimesCostIgnoringNegative over ProductList, limited to rows
        /// of type Product; the sum is computed by the query, not in memory.
        /// </summary>
        public decimal getCostOfGoods()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var costOfGoods = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Sum(p => p.qtyTimesCostIgnoringNegative);
                return costOfGoods;
            }
        }

        /// <summary>
        /// Counts units on hand, adding reserved and unreserved quantities per row. Only rows whose
        /// combined quantity is above zero are summed, so negative rows do not reduce the total:
        /// rows of 5 and -2 give 5, not 3.
        /// </summary>
        public object getTotalNumberOfItems()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var totalQtyOnHand = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Where(p => p.qtyOnHandReserved + p.qtyOnHand > 0)
                    .Sum(prd => prd.qtyOnHandReserved + prd.qtyOnHand);
                return totalQtyOnHand;
            }
        }

        /// <summary>
        /// Same pattern as the on-hand count but for ordered quantities: reserved plus unreserved
        /// on order, summing only rows whose combined value is positive.
        /// </summary>
        public object getTotalNumberOfItemsOnOrder()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var totalQtyOnOrder = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Where(p => p.qtyOnOrderReserved + p.qtyOnOrder > 0)
                    .Sum(prd => prd.qtyOnOrderReserved + prd.qtyOnOrder);
                return totalQtyOnOrder;
            }
        }

        /// <summary>
        /// Retail value is built from two separate queries, one for unreserved and one for reserved
        /// stock. Each part counts a row only when that quantity is positive and the price is not
        /// exactly 9999999.99, so a row with qtyOnHand -1, qtyOnHandReserved 4 and price 10 adds
        /// 40.
        /// </summary>
        public object getTotalRetailValue()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var retailOnHand = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Where(prd => prd.qtyOnHand > 0 && prd.price != (decimal)9999999.99)
                    .Sum(p => p.qtyOnHand * p.price);

                var retailOnHandReserved = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Where(prd => prd.qtyOnHandReserved > 0 && prd.price != (decimal)9999999.99)
                    .Sum(p => p.qtyOnHandReserved * p.price);

                return retailOnHand + retailOnHandReserved;
            }
        }

        /// <summary>
        /// Runs the same query as getCostOfGoods: the sum of qtyTimesCostIgnoringNegative over rows
        /// of type Product.
        /// </summary>
        public object getMerchandiseDamaged()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var merchandiseDamaged = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Sum(p => p.qtyTimesCostIgnoringNegative);
                return merchandiseDamaged;
            }
        }

        /// <summary>
        /// Returns zero on every call; no query is run.
        /// </summary>
        public object getMissingPartsValue()
        {
            return decimal.Zero;
        }

        /// <summary>
        /// Returns zero on every call; the dated overload further down computes a value.
        /// </summary>
        public object getNetValue()
        {
            return decimal.Zero;
        }

        /// <summary>
        /// Builds reorder lines per product: units sold in the date range, current stock and stock
        /// on order, and the quantity to order as sold minus (on hand plus on order). With 10 sold,
        /// 3 on hand and 2 on order that gives 5; with 2 sold and 5 on hand it gives -3, so
        /// negative values mean stock exceeds sales.
        /// </summary>
        public object getReorderReport(DateTime startDate, DateTime endDate, int vendorId, bool viewActives)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // Sold quantities come from fulfilled invoices' product lines whose fulfilled day
                // falls within startDate and endDate, both days included since only the date parts
                // are compared. A vendorId of 0 means every vendor.
                var EligibleQtySold = new XPQuery<InvoiceDetail>(uow)
                    .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled &&
                    det.widgetType == InvoiceDetail.WidgetType.Product &&
                    det.Invoice.fulfilledDate.Date >= startDate.Date &&
                    det.Invoice.fulfilledDate.Date <= endDate.Date &&
                    (vendorId == 0 || det.product.vendor.id == vendorId))
                    .GroupBy(det => det.product.id)
                    .Select(g => new { productId = g.Key, qtySold = g.Sum(d => d.qty) });

                // Because && binds tighter than ||, a vendorId of 0 lets every inventory row
                // through and the Active check applies only when a vendor is given. In that check
                // viewActives true keeps only active products, while false matches both active and
                // inactive ones.
                var Inventory = new XPQuery<CurrentProductInventory>(uow)
                .Where(inv => vendorId == 0 || inv.product.vendor.id == vendorId &&
                (inv.product.Active == true || inv.product.Active == viewActives))
                .GroupBy(inv => inv.product.id)
                .Select(g => new { productId = g.Key, qtyOnHand = g.Sum(d => d.qtyOnHand), qtyOnOrder = g.Sum(d => d.qtyOnOrder) });

                // Both grouped queries are materialized and joined in memory as a left join on
                // product id, so products with stock but no sales get qtySold 0, while products
                // sold but absent from inventory are dropped.
                var InventoryWithSales = (from inv in Inventory.ToList()
                                          join sold in EligibleQtySold.ToList() on inv.productId equals sold.productId into outer
                                          from sold in outer.DefaultIfEmpty()
                                          select new
                                          {
                                              productId = inv.productId,
                                              qtyOnHand = inv.qtyOnHand,
                                              qtyOnOrder = inv.qtyOnOrder,
                                              qtySold = sold == null ? 0 : sold.qtySold
                                          });

                // The outer sequence is already in memory, so this join runs as LINQ to Objects
                // and enumerates the whole Product query as its inner side.
                var FinalReport = from stats in InventoryWithSales
                                  join product in new XPQuery<Product>(uow) on stats.productId equals product.id
                                  select new
                                  {
                                      product = product,
                                      stats = stats
                                  };

                // Here was the only way that i found to avoid the " Notsupportedexception: join to a collection is not implemented " exception
                var FinalReportEnum = FinalReport.ToList();

                // Finally build the objects
                var finalReport = from item in FinalReportEnum
                                  select new InventoryReorderLineItem()
                                  {
                                      // Reads navigation properties of the loaded products;
                                      // department may be null and is guarded, giving a null
                                      // department name.
                                      product_style = item.product.styleNumber,
                                      product_title = item.product.title,
                                      product_release = item.product.release,
                                      product_cost = item.product.cost,
                                      qty_onhand = item.stats.qtyOnHand,
                                      qty_onorder = item.stats.qtyOnOrder,
                                      qty_sold = item.stats.qtySold,
                                      qty_to_order = item.stats.qtySold - (item.stats.qtyOnHand + item.stats.qtyOnOrder),
                                      vendor = item.product.vendor.name,
                                      prdId = item.product.id,
                                      department = item.product.department != null ? item.product.department.name : null
                                  };

                // Returned as a list of InventoryReorderLineItem typed as object.
                return finalReport.ToList();
            }
        }

        /// <summary>
        /// Returns location/product rows whose posted inventory log quantity, summed up to and
        /// including the toDate day, is below zero; the balance is cumulative from the first log
        /// row.
        /// </summary>
        public ICollection<NegativeQtyInventory> GetAllNegativeQty(DateTime fromDate, DateTime toDate)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                // Grouping by location, product and vendor yields one row per product per
                // location. total_cost is the absolute value of quantity times cost, so -3 units
                // at cost 4 show 12. The left join keeps products without a vendor, leaving the
                // vendor columns null.
                string query = @"
select
	pl.description as locationName,
	pl.id as locationId,
	p.styleNumber as product_style,
	p.title as product_title,
	p.id as prdId,
	pv.id as vendorId,
	pv.name as vendorName,
   	p.cost,
	p.price,
	sum(qtyOnHand) as qty_onhand,
	abs(sum(qtyOnHand * p.cost)) as total_cost
  from productInventoryLog  pil
  join product p on pil.productId = p.id
  join productLocation pl on pil.productLocationId = pl.id 
  left outer join productVendor pv on p.vendor = pv.id
  where posted = 1 and cast(pil.createdTime as date) <= @toDate
  group by pl.description,
	pl.id,
	p.styleNumber,
	p.title,
	p.id,
	pv.id,
	pv.name,
   	p.cost,
	p.price
  having sum(qtyOnHand) < 0
";

                // Dapper maps each column alias to the NegativeQtyInventory property of the same
                // name and binds @toDate from the anonymous object; only the date part is passed.
                return connection.Query<NegativeQtyInventory>(query, new
                {
                    toDate = toDate.Date
                }).ToList();
            }
        }

        /// <summary>
        /// Same query as GetAllNegativeQty except that HAVING keeps positive balances, so a product
        /// whose quantity nets to exactly zero at a location appears in neither result.
        /// </summary>
        public List<InventoryLocationQty> getAllInventoryByLocation(DateTime fromDate, DateTime toDate)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                string query = @"
select
	pl.description as locationName,
	pl.id as locationId,
	p.styleNumber as product_style,
	p.title as product_title,
	p.id as prdId,
	pv.id as vendorId,
	pv.name as vendorName,
   	p.cost,
	p.price,
	sum(qtyOnHand) as qty_onhand,
	abs(sum(qtyOnHand * p.cost)) as total_cost
  from productInventoryLog  pil
  join product p on pil.productId = p.id
  join productLocation pl on pil.productLocationId = pl.id 
  left outer join productVendor pv on p.vendor = pv.id
  where posted = 1 and cast(pil.createdTime as date) <= @toDate
  group by pl.description,
	pl.id,
	p.styleNumber,
	p.title,
	p.id,
	pv.id,
	pv.name,
   	p.cost,
	p.price
  having sum(qtyOnHand) > 0
";
                // Column aliases map onto InventoryLocationQty properties by name; the connection
                // is disposed after the list is built.
                return connection.Query<InventoryLocationQty>(query, new
                {
                    toDate = toDate.Date
                }).ToList();
            }
        }
        /// <summary>
        /// Lists inventory history entries created between fromDate and toDate, with product,
        /// location, vendor and user details.
        /// </summary>
        public List<InventoryMoves> getAllInventoryMovedItemsByLocation(DateTime fromDate, DateTime toDate)
        {
            // Read once before the query so that the same culture decides the comment translation
            // for every row.
            var culture = CultureInfo.CurrentCulture;
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // Full timestamps are compared, not days, so a toDate at midnight leaves out
                // entries made later that day.
                var inventoryMoved = from item in new XPQuery<ProductInventoryHistory>(uow).Where(cpi => cpi.createdTime >= fromDate && cpi.createdTime <= toDate)
                                     select new InventoryMoves()
                                     {
                                         // Product, location, vendor and creator fields are read
                                         // through navigation properties in the projection.
                                         product_style = item.product.styleNumber,
                                         product_title = item.product.title,
                                         locationName = item.productLocation.description,
                                         ChangeTypeDescription = item.changeType,
                                         qty_onhand = item.qtyOnHand,
                                         prdId = item.product.id,
                                         vendorId = item.product.vendor.id,
                                         vendorName = item.product.vendor.name,
                                         userName = item.createdBy.Name,
                                         changeType = item.changeTypeId,
                                         createdTime = item.createdTime,
                                         comments = culture.Name.Contains("es") ? item.comments.Replace("Move Inventory Adjustment", "Ajuste Movimiento de Inventario")
                                                                                                .Replace("Batch Movement", "Movimiento por lotes") : item.comments,
                                     };

                // Materialized here because the unit of work is disposed when the using block
                // ends.
                return inventoryMoved.ToList();
            }
        }

        /// <summary>
        /// Runs the spGetTopPerformers stored procedure with startDate, endDate and 0 as positional
        /// arguments and maps its rows to InventoryTopPerformers.
        /// </summary>
        public IEnumerable<InventoryTopPerformers> GetTopPerformers(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var performers = uow.GetObjectsFromSproc<InventoryTopPerformers>("spGetTopPerformers",
                    startDate, endDate, 0);

                return performers;
            }
        }

        /// <summary>
        /// Ranks products by units sold on fulfilled invoices in the date range (both days
        /// included), also summing each product's line totals as retail sales.
        /// </summary>
        public List<InventoryTopSelling> getTopSellingItems(DateTime startDate, DateTime endDate)
        {
            List<InventoryTopSelling> reportData = new List<InventoryTopSelling>();
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var EligibleQtySold = new XPQuery<InvoiceDetail>(uow)
                    .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled &&
                    det.widgetType == InvoiceDetail.WidgetType.Product && det.Invoice.fulfilledDate.Date >= startDate.Date &&
                    det.Invoice.fulfilledDate.Date <= endDate.Date)
                    .GroupBy(det => det.product.id)
                    .Select(g => new InventorySum
                    {
                        productId = g.Key,
                        qtySold = g.Sum(d => d.qty),
                        qtySoldRetail = g.Sum(d => d.total)
                    });

                // All products are loaded once with just the fields the report needs, then matched
                // by id in memory for each sold product.
                var prdcts = new XPQuery<Product>(uow)
                    .Select(prd => new { prd.styleNumber, vendor = prd.vendor.name, prd.id, prd.title }).ToList();

                // Sorting happens in memory after the grouped query runs, highest quantity sold
                // first.
                foreach (var sum in EligibleQtySold.ToList().OrderByDescending(q => q.qtySold))
                {
                    InventoryTopSelling item = new InventoryTopSelling();
                    item.productId = sum.productId;
                    item.qtySold = sum.qtySold;
                    item.styleNumber = prdcts.FirstOrDefault(p => p.id == sum.productId).styleNumber;
                    item.vendor = prdcts.FirstOrDefault(p => p.id == sum.productId).vendor;
                    item.title = prdcts.FirstOrDefault(p => p.id == sum.productId).title;
                    item.qtySoldRetail = sum.qtySoldRetail;
                    reportData.Add(item);
                }
            }
            // Returns a new list copied from reportData.
            return reportData.ToList();
        }

        /// <summary>
        /// Same ranking as getTopSellingItems, adding department and release values, then keeps
        /// only the first 100 entries.
        /// </summary>
        public List<InventoryTopSelling> getTop100SellingItems(DateTime startDate, DateTime endDate)
        {
            List<InventoryTopSelling> reportData = new List<InventoryTopSelling>();
            // Opens a plain Session rather than a UnitOfWork; the method only reads data.
            using (Session uow = new Session(dataLayer))
            {
                var EligibleQtySold = new XPQuery<InvoiceDetail>(uow)
                    .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled &&
                    det.widgetType == InvoiceDetail.WidgetType.Product && det.Invoice.fulfilledDate.Date >= startDate.Date &&
                    det.Invoice.fulfilledDate.Date <= endDate.Date)
                    .GroupBy(det => det.product.id)
                    .Select(g => new InventorySum
                    {
                        productId = g.Key,
                        qtySold = g.Sum(d => d.qty),
                        qtySoldRetail = g.Sum(d => d.total)
                    });

                // Loads every product with its department object and release value for in-memory
                // lookup by id.
                var prdcts = new XPQuery<Product>(uow)
                    .Select(prd => new {
                        prd.styleNumber,
                        vendor = prd.vendor.name,
                        prd.id,
                        prd.title,
                        prd.department,
                        releaseDate = prd.release
                    }).ToList();

                // OrderByDescending is a stable sort, so products with equal quantities sold keep
                // the order in which the grouped query returned them, which decides ties at the
                // 100 cut.
                foreach (var sum in EligibleQtySold.ToList().OrderByDescending(q => q.qtySold))
                {
                    InventoryTopSelling item = new InventoryTopSelling();
                    item.productId = sum.productId;
                    item.qtySold = sum.qtySold;
                    item.styleNumber = prdcts.FirstOrDefault(p => p.id == sum.productId).styleNumber;
                    item.vendor = prdcts.FirstOrDefault(p => p.id == sum.productId).vendor;
                    item.title = prdcts.FirstOrDefault(p => p.id == sum.productId).title;
                    item.qtySoldRetail = sum.qtySoldRetail;
                    // A product without a department gets an empty department name instead of
                    // null.
                    if (prdcts.FirstOrDefault(p => p.id == sum.productId).department != null)
                    {
                        item.department = prdcts.FirstOrDefault(p => p.id == sum.productId).department.name;
                    }
                    else
                    {
                        item.department = "";
                    }
                    // A null release value becomes an empty string; otherwise its ToString text is
                    // used.
                    if (prdcts.FirstOrDefault(p => p.id == sum.productId).releaseDate != null)
                    {
                        item.releaseDate = prdcts.FirstOrDefault(p => p.id == sum.productId).releaseDate.ToString();
                    }
                    else
                    {
                        item.releaseDate = "";
                    }

                    reportData.Add(item);
                }
            }
            // Ordering happened before the cut, so these are the 100 highest sellers by quantity.
            return reportData.Take(100).ToList();
        }

        /// <summary>
        /// Runs spGetInventoryStats with startDate, endDate and vendorId as positional arguments
        /// and copies the mapped InventoryTurn rows into a list before the unit of work is
        /// disposed.
        /// </summary>
        public List<InventoryTurn> getInventoryTurn(DateTime startDate, DateTime endDate, int vendorId)
        {
            List<InventoryTurn> reportData = new List<InventoryTurn>();
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                reportData = uow.GetObjectsFromSproc<InventoryTurn>("spGetInventoryStats", startDate, endDate, vendorId).ToList();
            }
            return reportData;
        }

        /// <summary>
        /// Returns every vendor ordered by name; the identity Select leaves rows unchanged.
        /// </summary>
        public List<ProductVendor> getAllVendors()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var vendors = new XPQuery<ProductVendor>(uow)
                    .Select(vendors => vendors)
                    .OrderBy(v => v.name).ToList();

                return vendors;
            }
        }

        /// <summary>
        /// Returns every external location ordered by store name.
        /// </summary>
        public List<ProductExternalLocation> getAllExternalLocations()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var locations = new XPQuery<ProductExternalLocation>(uow)
                    .Select(locs => locs)
                    .OrderBy(v => v.storeName).ToList();

                return locations;
            }
        }

        /// <summary>
        /// Rows are selected by external location id alone, projected into ExternalInventory and
        /// ordered by style number.
        /// </summary>
        public List<ExternalInventory> getExternalInventory(DateTime startDate, DateTime endDate, int externalInventoryId)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var inventory = new XPQuery<ProductExternalLocationInventory>(uow)
                    .Where(inventory => inventory.externalLocation.id == externalInventoryId)
                    .Select(inventory => new ExternalInventory
                    {
                        id = inventory.id,
                        externalLocationId = inventory.externalLocation.id,
                        externalLocationName = inventory.externalLocation.storeName,
                        productId = inventory.product.id,
                        qtyOnHand = inventory.qtyOnHand,
                        retailUSD = inventory.retailUSD,
                        styleNumber = inventory.product.styleNumber,
                        timeStamp = inventory.timeStamp
                    })
                    .OrderBy(p => p.styleNumber).ToList();

                return inventory;
            }
        }



        /// <summary>
        /// Returns, for each product/location pair with a nonzero combined quantity (positive or
        /// negative), the last time it was inventoried.
        /// </summary>
        public IEnumerable<ProductLocationLastInventoried> getLastInventoriedStats()
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // A null last-inventoried time is replaced by a fixed fallback date, so
                // never-counted stock sorts as the oldest counts.
                var lastInventories = new XPQuery<CurrentProductInventory>(uow)
                    .Where(invenory => (invenory.qtyOnHand + invenory.qtyOnHandReserved) != 0)
                    .Select(invenory => new ProductLocationLastInventoried
                    {
                        LocationId = invenory.productLocation.id,
                        ProductId = invenory.product.id,
                        LastCountDate = invenory.lastTimeInventoried ?? new DateTime(2011, 1, 1)
                    });
                return lastInventories.ToList();
            }
        }

        /// <summary>
        /// Feeds every product/location inventory row with a nonzero combined quantity into a
        /// ProductLocationCounts aggregate and returns it.
        /// </summary>
        public ProductLocationCounts GetProductLocationCounts()
        {
            ProductLocationCounts counts = new ProductLocationCounts();
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // ForEach from DevExpress.Utils.Extensions enumerates the query inside the using
                // block, so all rows are read before the unit of work is disposed. The last count
                // date is passed as is, possibly null, unlike the other methods that substitute a
                // fallback date.
                new XPQuery<CurrentProductInventory>(uow)
                .Where(invenory => (invenory.qtyOnHand + invenory.qtyOnHandReserved) != 0)
                .Select(invenory =>
                    new
                    {
                        Location = invenory.productLocation,
                        ProductId = invenory.product.id,
                        LastCountDate = invenory.lastTimeInventoried,
                        Cost = invenory.cost,
                        Qty = invenory.qtyOnHand + invenory.qtyOnHandReserved,
                        LastManualInventory = invenory.lastManualInventory
                    }
                ).ForEach(det => counts.Add(det.Location, det.LastCountDate, det.Cost, det.Qty, det.LastManualInventory));
            }

            return counts;
        }

        /// <summary>
        /// Lists products at one location with a nonzero combined quantity, with count history,
        /// assignment flag and days since last count.
        /// </summary>
        public List<InventoryAssignedForCountDto> getAssignedForCountByLocation(int locationId)
        {
            ProductLocationCounts counts = new ProductLocationCounts();
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // Quantity is on hand plus reserved; a null last-inventoried time gets the same
                // fixed fallback date as getLastInventoriedStats.
                var productsInLocation = new XPQuery<CurrentProductInventory>(uow)
                .Where(cpi => (cpi.qtyOnHand + cpi.qtyOnHandReserved) != 0 && cpi.productLocation.id == locationId)
                .Select(ia =>
                new InventoryAssignedForCountDto
                {
                    locationId = ia.productLocation.id,
                    productId = ia.product.id,
                    lastCountDate = ia.lastTimeInventoried ?? new DateTime(2011, 1, 1),
                    cost = ia.cost,
                    qty = ia.qtyOnHand + ia.qtyOnHandReserved,
                    lastManualInventory = ia.lastManualInventory.ToString(),
                    isAssigned = ia.isAssigned,
                    daysSinceCount = ia.daysSinceCount,
                    styleNumber = ia.styleNumber,
                    productName = ia.productName
                });

                return productsInLocation.ToList();
            }
        }
        /// <summary>
        /// Breaks each style's stock down into display, in-stock, damaged and reserved pieces,
        /// computed from inventory history rows created on or before toDate.
        /// </summary>
        public List<ProductLocationCountStat.InventoryBreackDown> getInventoryBreackDown(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // The query over location defaults is not run here; it is used as a subquery
                // inside the projection below to test each row's location type.
                var locationDefault = new XPQuery<ProductLocationDefault>(uow).Select(locations => locations);
                // A row's location counts as damaged or reserved when a default entry of type
                // DamagedPieces or ReservedForLayaway points to it.
                var productHistory = from item in new XPQuery<ProductInventoryHistory>(uow).Where(cpi => cpi.createdTime <= toDate)
                                     select new 
                                     { 
                                         locationId = item.productLocation.id ,
                                         styleNumber = item.product.styleNumber,
                                         description = item.product.title,
                                         cost = item.product.cost,
                                         piecesOnDisplay = 0,
                                         isDisplay = item.productLocation.IsDisplay,
                                         isDamaged = locationDefault.Where(x => x.location.id == item.productLocation.id && (int)x.type == (int)DefaultLocationType.DamagedPieces).Count() != 0 ? true : false,
                                         isReserved = locationDefault.Where(x => x.location.id == item.productLocation.id && (int)x.type == (int)DefaultLocationType.ReservedForLayaway).Count() != 0 ? true : false,
                                         piecesInStock = !item.productLocation.IsDisplay && !item.productLocation.IsDiscrepancies && !item.productLocation.returnBin
                                         && locationDefault.Where(x => x.location.id == item.productLocation.id && (int)x.type == (int)DefaultLocationType.DamagedPieces).Count() == 0
                                         && locationDefault.Where(x => x.location.id == item.productLocation.id && (int)x.type == (int)DefaultLocationType.ReservedForLayaway).Count() == 0 ? item.qtyOnHand : 0,
                                         damagedPieces = 0,
                                         createdTime = item.createdTime,
                                         totalStock = item.qtyOnHand
                                     };

                // The first grouping, by style and location, sums history quantities into one row
                // per location and carries that location's flags. The second grouping, by style,
                // adds those rows up by flag. A style with 3 at a display location, 5 at a stock
                // location and 2 at a damaged location yields piecesOnDisplay 3, piecesInStock 5,
                // damagedPieces 2, totalStock 10. Grouping is in memory after ToList, so every
                // matching history row is loaded.
                var data = productHistory.ToList()
                            .GroupBy(m => new { m.styleNumber, m.locationId })
                                .Select(im => new ProductLocationCountStat.InventoryBreackDown
                                {
                                    styleNumber = im.First().styleNumber,
                                    description = im.First().description,
                                    cost = im.First().cost,
                                    isDisplay = im.First().isDisplay,
                                    piecesInStock = im.Sum(s => s.piecesInStock),
                                    isDamaged = im.First().isDamaged,
                                    isReserved = im.First().isReserved,
                                    locationId = im.First().locationId,
                                    totalStock = im.Sum(s => s.totalStock),
                                }).ToList()
                .GroupBy(m => new { m.styleNumber })
                                .Select(im => new ProductLocationCountStat.InventoryBreackDown
                                {
                                    styleNumber = im.First().styleNumber,
                                    description = im.First().description,
                                    cost = im.First().cost,
                                    piecesOnDisplay = im.Where(x => x.isDisplay).Sum(s => s.totalStock),
                                    piecesInStock = im.Sum(s => s.piecesInStock),
                                    damagedPieces = im.Where(x => x.isDamaged).Sum(s => s.totalStock),
                                    reservedPieces = im.Where(x => x.isReserved).Sum(s => s.totalStock),
                                    locationId = im.First().locationId,
                                    totalStock = im.Sum(s => s.totalStock)
                                }).ToList();

                return data;
            }
        }

        /// <summary>
        /// Dated overload: sums totalCost from SummaryTotals for rows created on or before toDate,
        /// a cumulative figure.
        /// </summary>
        public decimal getCostOfGoods(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var costOfGoods = new XPQuery<SummaryTotals>(uow)
                    .Where(p => p.createdTime <= toDate)
                    .Sum(p => p.totalCost);
                return costOfGoods;
            }
        }
        /// <summary>
        /// Sums positive combined on-hand quantities from SummaryQtyties rows created on or before
        /// toDate; rows with a zero or negative combined value add nothing.
        /// </summary>
        public object getTotalNumberOfItems(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var totalQtyOnHand = new XPQuery<SummaryQtyties>(uow)
                    .Where(p => p.createdTime <= toDate)
                    .Where(p => p.qtyOnHandReserved + p.qtyOnHand > 0)
                    .Sum(prd => prd.qtyOnHandReserved + prd.qtyOnHand);
                return totalQtyOnHand;
            }
        }
        /// <summary>
        /// Sums positive combined on-order quantities from SummaryQtyties rows created on or before
        /// toDate.
        /// </summary>
        public object getTotalNumberOfItemsOnOrder(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var totalOrdered = new XPQuery<SummaryQtyties>(uow)
                .Where(p => p.createdTime <= toDate)
                .Where(p => p.qtyOnOrderReserved + p.qtyOnOrder > 0)
                .Sum(prd => prd.qtyOnOrderReserved + prd.qtyOnOrder);
                return totalOrdered;
            }
        }
        /// <summary>
        /// Dated retail value: on-hand and reserved quantities times price from SummaryQtyties rows
        /// up to toDate, each part counted only when positive and skipping rows priced exactly
        /// 9999999.99.
        /// </summary>
        public object getTotalRetailValue(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var retailOnHand = new XPQuery<SummaryQtyties>(uow)
                    .Where(p => p.createdTime <= toDate)
                    .Where(prd => prd.qtyOnHand > 0 && prd.price != (decimal)9999999.99)
                    .Sum(p => p.qtyOnHand * p.price);

                var retailOnHandReserved = new XPQuery<SummaryQtyties>(uow)
                    .Where(p => p.createdTime <= toDate)
                    .Where(prd => prd.qtyOnHandReserved > 0 && prd.price != (decimal)9999999.99)
                    .Sum(p => p.qtyOnHandReserved * p.price);

                return retailOnHand + retailOnHandReserved;
            }
        }
        /// <summary>
        /// Sums totalCost from SummaryDiscrepancies rows created on or before toDate.
        /// </summary>
        public object getMerchandiseDiscrepancies(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var merchandiseDamaged = new XPQuery<SummaryDiscrepancies>(uow)
                    .Where(p => p.createdTime <= toDate)
                .Sum(p => p.totalCost);
                return merchandiseDamaged;
            }
        }
        /// <summary>
        /// Sums totalCost from SummaryDamaged rows created on or before toDate.
        /// </summary>
        public object getMerchandiseDamaged(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var merchandiseDamaged = new XPQuery<SummaryDamaged>(uow)
                    .Where(p => p.createdTime <= toDate)
                .Sum(p => p.totalCost);
                return merchandiseDamaged;
            }
        }

        /// <summary>
        /// Net value is cost of goods minus discrepancy cost minus damaged cost: with 1000, 50 and
        /// 30 it returns 920.
        /// </summary>
        public object getNetValue(DateTime fromDate, DateTime toDate)
        {
            decimal netInventory = decimal.Zero;
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // Discrepancy and damaged totals are limited to rows created on or before toDate.
                var merchandiseDiscrepancies = new XPQuery<SummaryDiscrepancies>(uow)
                    .Where(p => p.createdTime <= toDate)
                .Sum(p => p.totalCost);
                var merchandiseDamaged = new XPQuery<SummaryDamaged>(uow)
                    .Where(p => p.createdTime <= toDate)
                .Sum(p => p.totalCost);

                // Cost of goods comes from the current ProductList figures with no date bound, the
                // same query as the parameterless getCostOfGoods.
                var costOfGoods = new XPQuery<ProductList>(uow)
                    .Where(p => p.productType == ProductType.Product)
                    .Sum(p => p.qtyTimesCostIgnoringNegative);

                netInventory = costOfGoods - merchandiseDiscrepancies - merchandiseDamaged;
            }
            return netInventory;
        }
    }
}
