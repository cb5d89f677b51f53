/*
 * Mirrors database products into CouchDB page documents, one series of pages per vendor/release
 * partition with ProductsPerDoc products per page. SyncProductsForAll visits every partition found
 * in the database. SyncChangedProducts compares per-partition counts and latest modified times
 * against a Couch statistics view and visits only partitions that differ on either side. A
 * partition visit refreshes each page through the private per-page method: a page is rewritten
 * only when its id range, latest modified time, item count or schema version changed, and it is
 * deleted once its slice of the database is empty.
 */
using NLog;
using System;
using Galtefen.JSMS.Business.Model;
using System.Diagnostics;
using DevExpress.Xpo;
using Newtonsoft.Json.Linq;
using System.Linq;
using Galtefen.JSMS.Business.Services.Couch.ProductSync;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Constants;


namespace Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync
{
    /// <summary>
    /// A Partition is for products grouped by vendor/release Combination
    /// </summary>
    public class PartitionedProductSyncService
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Couch access reads, creates, saves and deletes page documents and supplies the
        /// statistics view; the app session opens a unit of work for each database query below.
        /// </summary>
        private ICouchInterface _couchInterface;
        private IAppSession _appSession;
        private ICouchSyncService _couchSyncService;
        /// <summary>
        /// Settings supply the flag that decides which product field is written into Ean.
        /// </summary>
        private ISettingsCoordinator _settingCoordinator;
        private ITaxCalculator _taxCalculator;

        public PartitionedProductSyncService(ICouchInterface couchInterface,
                IAppSession appSession,
                ICouchSyncService syncService,
                ISettingsCoordinator settingsCoordinator,
                ITaxCalculator taxCalculator)
        {
            _couchInterface = couchInterface;
            _appSession = appSession;
            _couchSyncService = syncService;
            _settingCoordinator = settingsCoordinator;
            _taxCalculator= taxCalculator;
        }

        /// <summary>
        /// Check Products for all vendors and if needed 
        /// </summary>
        public void SyncProductsForAll()
        {
            _logger.Trace($"SyncProductsForAll()");
            var sw = Stopwatch.StartNew();

            // This unit of work stays open while every partition is synced, and each nested sync
            // call opens its own further unit of work.
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var qProducts = uow.Query<Product>(); 
                // Distinct vendor/release pairs are computed by the query; the release is passed
                // on as stored, and SyncProductsFor treats null and empty releases alike when
                // counting and paging.
                var combinations = qProducts.Select(
                        p => new
                        {
                            vendorId = p.vendor.id,
                            release = p.release
                        }
                   ).Distinct()
                   .ToList(); 

                _logger.Trace("{0} Combinations of vendor/releases",combinations.Count());

                foreach (var item in combinations)
                {
                    SyncProductsFor(item.vendorId, item.release);
                }
            }

            _logger.Trace($"Took {sw.ElapsedMilliseconds}ms");
        }

        public void SyncChangedProducts()
        {
            _logger.Trace("SyncChangedProducts");
            var sw = Stopwatch.StartNew();

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var qProducts = uow.Query<Product>();

                // Folds a null release to empty so groups line up with the empty release used by
                // page documents. Example: vendor 12 with 3 products of release null and 2 of ""
                // forms one group with Total 5.
                var xpoStats = qProducts.GroupBy(
                    p => new {
                        VendorId = p.vendor.id, 
                        Release = (p.release ?? "")
                    })
                .Select(g => new PartitionedProductSyncStat
                {
                    VendorId = g.Key.VendorId,
                    Release  = g.Key.Release,
                    Total = g.Count(),
                    MaxModifiedTime = g.Max(p => p.modifiedTime)
                })
                .ToList()
                .Where(v => v.VendorId != 0)
                .ToList();

                /**
                 * get the couch versions
                 */
                var couchStats = _couchInterface.GetPartitionProductsStatsView().Rows.Select(
                    row => new PartitionedProductSyncStat
                    {
                        VendorId= row["key"][0].Value<int>(),
                        Release = row["key"][1].Value<string>(),
                        Total = row["value"]["total"].Value<int>(),
                        MaxModifiedTime = row["value"]["maxModifiedTime"].Value<DateTime>()
                    }
                );

                // A partition that differs is usually found by both loops, once from each side;
                // the key list keeps it once, so it is synced only once.
                var syncList = new ParitionSyncKeyList();

                /**
                 * Which XPO stats do we have that no longer exist in couch
                 * or aren't the same.;
                 */
                foreach(var rec in xpoStats)
                {
                    // Equals needs vendor, release, total and latest modified time all to match.
                    // Example: the database has vendor 12 / release "A" with 501 products while
                    // Couch reports 500, so no Couch stat matches and the pair is queued.
                    if (!couchStats.Any(cps => cps.Equals(rec)))
                    {
                        _logger.Trace("Need to sync {0} CHARM->COUCH", rec.ToString());
                        syncList.Add(rec.VendorId, rec.Release);
                    }
                }

                /**
                 * which couch stats do we have that no longer exist in xpo/charm
                 * or aren't the same
                 */
                foreach(var rec in couchStats)
                {
                    // This catches partitions that exist only in Couch, such as a vendor/release
                    // whose products were all removed; syncing it finds zero products and deletes
                    // the stored pages.
                    if (!xpoStats.Any(cps => cps.Equals(rec)))
                    {
                        _logger.Trace("Need to sync {0} COUCH->CHARM", rec.ToString());
                        syncList.Add(rec.VendorId, rec.Release);
                    }
                }

                foreach(var item in syncList)
                {
                    SyncProductsFor(item.VendorId, item.Release);
                }
            }
        }

        /// <summary>
        /// Check and generate the various pages of products for a vendor and release 
        /// 
        /// release can be passed as null
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="release"></param>
        public void SyncProductsFor(int vendorId, string release)
        {
            _logger.Trace("SyncProductsFor({0},{1})",vendorId,release);
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Null and empty release compare as the same value, for both the argument and the
                // stored product.
                var totalProd = uow.Query<Product>().Where(
                    p => p.vendor.id == vendorId && (release??"") == (p.release??"")
                ).Count();

                // Example: 1001 products / 500 = 2.002, rounded up to 3 pages numbered 0 to 2;
                // exactly 1000 products give 2 pages.
                var numPages = Math.Ceiling((decimal) totalProd  / (decimal) PartitionedProductSyncService.ProductsPerDoc);

                // With no products the count would be zero pages. Forcing one page still visits
                // page 0, so a stored page 0 is found empty and deleted.
                if(numPages == 0M)
                {
                    numPages = 1M;
                }

                _logger.Trace($"{numPages} pages to sync");

                // Pages below the current count are visited first; stored pages with a higher
                // number than the new count are then visited, and so deleted, until none is found.
                int pg = 0;
                for(; (decimal) pg < numPages;pg++)
                {
                    SyncProductsFor(vendorId, release, pg);
                }
                while (_couchInterface.GetDocument<ProductsDocument>(ProductsDocument.GetId(vendorId, release, pg)) != null)
                {
                    SyncProductsFor(vendorId, release, pg);
                    pg++;
                }
            }
        }

        /// <summary>
        /// Number of products per ProductsDocument
        /// </summary>
        /// 
        public const int ProductsPerDoc = 500;

        /// <summary>
        /// Refreshes one page. It loads the stored document or prepares a new one, reads this
        /// page's slice of products, and then deletes, skips, creates or saves.
        /// </summary>
        private void SyncProductsFor(int vendorId, string release, int page)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Stopwatch sw = Stopwatch.StartNew();
                bool DocumentNeedsToBeCreated = false;

                // A null result means no document exists under this id, and the method then treats
                // the page as a new document to create.
                ProductsDocument prods = _couchInterface.GetDocument<ProductsDocument>(ProductsDocument.GetId(vendorId, release, page));

                // Read on every page; when true, Ean carries the external item number instead of
                // the product's own ean.
                bool sendExternalNumberAsEAN = _settingCoordinator.system.getSettingAsBool(SettingKeys.skSystemIPadSendExternalNumberasEan, false);

                _logger.Trace("Got doc for page {0} -> {1} in {2}ms", page, prods, sw.ElapsedMilliseconds);
                sw.Restart();

                if (prods == null)
                {
                    // New documents get the release normalised to empty, matching the empty
                    // release segment that GetId puts into the id.
                    prods = new ProductsDocument()
                    {
                        Id = ProductsDocument.GetId(vendorId, release, page),
                        VendorId = vendorId,
                        Release = release ?? "",
                        Products = Enumerable.Empty<ProductItem>()
                    };

                    DocumentNeedsToBeCreated = true;
                }

                /**
                 * Query the dataase for all products matching the current query
                 */
                var products = (from p in  uow.Query<Product>()
                                where p.vendor.id == vendorId &&  (release??"") == (p.release??"")
                                select p)
                                .OrderBy(p => p.id)
                                .Skip(page * ProductsPerDoc)
                                .Take(ProductsPerDoc)
                                .ToList<Product>();

                int recordCount = products.Count;

                /**
                * if there are no products in the database? 
                 * 
                 * - doc there? then worth deleting this document
                 * - doc not???? then don't bother
                 */

                if (recordCount == 0)
                {
                    if (DocumentNeedsToBeCreated)
                    {
                        _logger.Trace("Received 0 products back");
                        _logger.Trace("Nothing to do");
                    }
                    else
                    {
                        _logger.Trace("No products, deleting couchdb doc");
                        _couchInterface.DeleteDocument(prods.Id);
                    }
                    return;
                }

                // Because the slice is ordered by id, the minimum and maximum equal the first and
                // last ids that are stored below.
                int StartId = products.Min(p => p.id);
                int EndId = products.Max(p => p.id);
                DateTime ModifiedTime = products.Max(p => p.modifiedTime);

                _logger.Trace(" DB     Page {0:N2} => minId:{1:D6} maxId:{2:D6} maxMt:{3:s} count:{4:D3} schema:{5:D2}",
                    page,
                    StartId,
                    EndId,
                    ModifiedTime,
                    recordCount,
                    ProductsDocument.CurrentSchemaVersion);

                _logger.Trace(" Couch  Page {0:N2} => minId:{1:D6} maxId:{2:D6} maxMt:{3:s} count:{4:D3} schema:{5:D2}",
                    page,
                    prods.StartId,
                    prods.EndId,
                    prods.ModifiedTime,
                    prods.Products.Count<ProductItem>(),
                    prods.SchemaVersion
                    );

                _logger.Trace(" Took {0}ms to compare", sw.ElapsedMilliseconds);
                // All five values must match to skip the rebuild, so raising CurrentSchemaVersion
                // rewrites every page on the next run even when the data is unchanged.
                if (StartId == prods.StartId &&
                        EndId == prods.EndId &&
                        ModifiedTime == prods.ModifiedTime &&
                        recordCount == prods.Products.Count<ProductItem>() &&
                        ProductsDocument.CurrentSchemaVersion == prods.SchemaVersion)
                {
                    _logger.Trace("  Matched(skipped loading)");
                    return;
                }

                /**
                 * do the actual load 
                 */
                sw.Restart();

                // Products is replaced as a whole from the fresh slice, so items that left this
                // page's id range drop out.
                prods.PageNumber = page;
                prods.StartId = products.Select(p => p.id).First();
                prods.EndId = products.Select(p => p.id).Last();
                prods.Products = products.Select(p => MapToProductItem(p, sendExternalNumberAsEAN)).ToList();
                prods.ModifiedTime = products.Max(p => p.modifiedTime);
                prods.SchemaVersion = ProductsDocument.CurrentSchemaVersion;
                _logger.Trace($"Generated Page in {sw.ElapsedMilliseconds}ms");

                sw.Restart();

                // The choice between create and save rests on whether the fetch at the start of
                // this call found a stored document.
                if (DocumentNeedsToBeCreated)
                {
                    _couchInterface.CreateDocument(prods);
                    _logger.Trace("Created in {0}ms", sw.ElapsedMilliseconds);
                }
                else
                {
                    _couchInterface.SaveDocument(prods);
                    _logger.Trace("Updated in {0}ms", sw.ElapsedMilliseconds);
                }
            }
        }

        /// <summary>
        /// Maps the model product to the new model
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private ProductItem MapToProductItem(Product p, bool sendExternalNumberAsEan = false)
        {
            // Copies product fields into the Couch item. Prices and tax amounts are also written
            // as invariant-culture strings, so the decimal separator is always a dot whatever the
            // server culture.
            ProductItem retVal = new ProductItem();

            retVal.Bin = p.bin;
            // A product without a group gets Guid.Empty, and one without a vendor gets an empty
            // vendor name and Gid, instead of throwing.
            retVal.GroupGid = p.group != null ? p.group.Gid : Guid.Empty;
            retVal.GroupOptionName = p.groupOptionName;
            retVal.GroupValue = p.groupValue;
            retVal.DecimalPrice = p.price.ToString(System.Globalization.CultureInfo.InvariantCulture);
            retVal.DecimalPriceWithTax = p.PriceWithTax.ToString(System.Globalization.CultureInfo.InvariantCulture);
            retVal.DecimalTaxAmount = p.TaxAmount.ToString(System.Globalization.CultureInfo.InvariantCulture);
            retVal.DecimalSecondaryTaxAmount = p.TaxAmount2.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The secondary tax is flagged only when its amount is nonzero.
            retVal.HasSecondaryTax = p.TaxAmount2 != 0;

            retVal.Price = p.price;
            retVal.ProductId = p.id;
            retVal.ProductType = (Int32)p.productType;
            if (p.vendor != null)
            {
                retVal.Vendor = p.vendor.name;
                retVal.VendorGid = p.vendor.Gid.ToString();
            }
            else
            {
                retVal.Vendor = "";
                retVal.VendorGid = "";
            }
            retVal.StyleNumber = p.styleNumber;
            if (sendExternalNumberAsEan)
            {
                retVal.Ean = p.ExternalItemNumber;
            } else
            {
                retVal.Ean = p.ean;
            }
            retVal.Title = p.title;
            retVal.Descrip = p.description;
            retVal.Gid = p.Gid.ToString();

            retVal.ModifiedTime = p.modifiedTime;

            // Related and suggested products are stored as arrays of Gids rather than as nested
            // items.
            retVal.RelatedProducts = p.relatedProducts.Select(r => r.Gid).ToArray();
            retVal.SuggestedProducts = p.suggestedProducts.Select(r => r.Gid).ToArray();

            return retVal;
        }
    }
}
