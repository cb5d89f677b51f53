/*
 * Pulls product data from CharmSysCloud and writes it into the local XPO database. PullIfNeeded
 * asks the server whether a pull is due, runs PullProducts, then reports back the error count.
 * PullProducts compares each cloud product's LastModifiedTime with the local CloudRevTime and
 * builds a list of Gids to fetch. For more than 100 of them it bulk-loads every product into
 * _productCache. It then syncs classifications and attributes, and calls GrabProduct for each Gid.
 * GrabProduct upserts one product in its own unit of work, rebuilds its attribute and
 * classification links, and refreshes its images through GrabImage. The _errors counter is shared
 * state: PullProducts resets it, the fetch steps add to it, and PullIfNeeded sends it to the
 * server.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using ProductType = Galtefen.JSMS.Business.Model.ProductType;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class ProductSyncService
    {
        private ISettingsCoordinator _settingsCoordinator;
        private IAppSession _appSession;
        private ShutdownToken _shutdownToken;
        private CharmSysCloudClient _client;
        /// <summary>
        /// Starts with a count of four; GrabProduct releases it in its finally block on every exit
        /// path.
        /// </summary>
        private SemaphoreSlim _throttle;
        /// <summary>
        /// Read once at construction from the system settings, so a later change to the setting is
        /// not picked up by an existing instance.
        /// </summary>
        private string _apiKey;
        /// <summary>
        /// Reset to zero at the start of PullProducts and incremented when the status fetch fails
        /// or a GrabProduct call throws; PullIfNeeded then passes it to UpdatePullStatus.
        /// </summary>
        private int _errors;
        /// <summary>
        /// Maps Gid to the bulk-fetched cloud product, or is null when PullProducts chose or fell
        /// back to one-at-a-time fetching; GrabProduct requests any Gid it can't find here.
        /// </summary>
        IDictionary<Guid, StoreProductDto> _productCache;

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductSyncService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, ShutdownToken shutdownToken, CharmSysCloudClient client)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _apiKey = _settingsCoordinator.system[SettingKeys.skCharmAPIKey];
            _throttle = new SemaphoreSlim(4);
            _shutdownToken = shutdownToken;
            _client = client;
        }

        /// <summary>
        /// Passes all = false, so only products whose cloud revision differs from the local one are
        /// pulled; forceSlow is handed through to skip the bulk download.
        /// </summary>
        public async Task PullIfNeeded(CancellationToken cancellationToken, Boolean forceSlow = false)
        {
            _logger.Trace("Checking to see if we need to pull products");
            var force = await _client.ProductData.CheckPullStatus();
            _logger.Trace("Server returns {0}", force.IsPullNeeded);
            if (force.IsPullNeeded)
            {
                _logger.Debug("Pulling Products");

                await PullProducts(cancellationToken, false, null, forceSlow);
                _logger.Debug("Updating Server");
                // The error count sent here is the one accumulated by the PullProducts call just
                // awaited.
                await _client.ProductData.UpdatePullStatus(_errors);
            }
        }

        /// <summary>
        /// Upserts each cloud classification by Gid, marks it cloud-managed, and adds, renames or
        /// deletes its options to match the source. Cloud-managed local classifications missing
        /// from the source are then deleted, and everything is saved by one commit at the end.
        /// </summary>
        public async Task PullProductClassifications(CancellationToken cancellationToken)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                _logger.Trace("Pulling down product attributes");
                var srcClassifications = await _client.StoreData.GetProductClassifications();

                foreach (var srcClassification in srcClassifications)
                {
                    // One query per source classification; an unmatched Gid creates a new
                    // classification inside this unit of work, so it is saved only by the final
                    // commit.
                    var attribute = uow.Query<ProductClassification>().FirstOrDefault(pa => pa.Gid == srcClassification.Gid);
                    if (attribute == null)
                    {
                        attribute = new ProductClassification(uow) { Gid = srcClassification.Gid };
                    }
                    attribute.Title = srcClassification.Name;
                    attribute.IsCloudManaged = true;

                    foreach (var srcClassificationOption in srcClassification.Options)
                    {
                        var srcOption = attribute.Options.FirstOrDefault(o => o.Gid == srcClassificationOption.Gid);
                        if (srcOption == null)
                        {
                            srcOption = new ProductClassificationOption(uow) { Gid = srcClassificationOption.Gid, ProductClassification = attribute };
                            attribute.Options.Add(srcOption);
                            _logger.Trace("Added " + attribute.Title + ":" + srcOption.Value);
                        }
                        srcOption.Value = srcClassificationOption.Name;
                    }

                    // Iterates a snapshot of the options so that deleting one does not disturb the
                    // enumeration.
                    foreach (var dstAttrOption in attribute.Options.ToList())
                    {
                        if (!srcClassification.Options.Any(o => o.Gid == dstAttrOption.Gid))
                        {
                            dstAttrOption.Delete();
                        }
                    }

                    // Returning here skips CommitChanges, so disposing the unit of work discards
                    // every change made so far in this call.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                }

                // Only IsCloudManaged rows are candidates, so classifications created locally are
                // never removed by this step.
                foreach (var classification in uow.Query<ProductClassification>().Where(c => c.IsCloudManaged))
                {
                    if (!srcClassifications.Any(c => c.Gid == classification.Gid))
                    {
                        // Logs how many product values hang off the classification so the impact
                        // of the deletion shows in the log.
                        _logger.Warn(String.Format("Deleting Classification {0} with {1} product options", classification.Title, classification.ProductValues.Count()));
                        classification.Delete();
                    }
                }

                _logger.Trace("Done!");
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// Same upsert pattern as PullProductClassifications, but attributes missing from the
        /// source are left in place; only the options of attributes present in the source are
        /// pruned.
        /// </summary>
        public async Task PullProductAttributes(CancellationToken cancellationToken)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                _logger.Trace("Pulling down product attributes");
                var srcAttrs = await _client.StoreData.GetProductAttributes();

                foreach (var srcAttr in srcAttrs)
                {
                    var attribute = uow.Query<ProductAttribute>().FirstOrDefault(pa => pa.Gid == srcAttr.Gid);
                    if (attribute == null)
                    {
                        attribute = new ProductAttribute(uow) { Gid = srcAttr.Gid };
                    }
                    attribute.Name = srcAttr.Name;
                    attribute.IsCloudManaged = true;
                    foreach (var srcAttrOption in srcAttr.Options)
                    {
                        var srcOption = attribute.Options.FirstOrDefault(o => o.Gid == srcAttrOption.Gid);
                        if (srcOption == null)
                        {
                            srcOption = new ProductAttributeOption(uow) { Gid = srcAttrOption.Gid, Attribute = attribute };
                            attribute.Options.Add(srcOption);
                            _logger.Trace("Added " + attribute.Name + ":" + srcOption.Name);
                        }
                        srcOption.Name = srcAttrOption.Name;
                    }

                    foreach (var dstAttrOption in attribute.Options.ToList())
                    {
                        if (!srcAttr.Options.Any(o => o.Gid == dstAttrOption.Gid))
                        {
                            dstAttrOption.Delete();
                        }
                    }

                    // As above, an early return leaves the unit of work uncommitted, so this
                    // call's changes are discarded.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                }

                _logger.Trace("Done!");
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// all = true pulls every listed product regardless of revision; progress, when given,
        /// receives the processed count and the total count after each product.
        /// </summary>
        public async Task PullProducts(CancellationToken cancellationToken, Boolean all = false, Func<int, int, bool> progress = null, Boolean forceSlow = false)
        {
            _errors = 0;
            _logger.Debug("Pulling products.");
            // This unit of work is used only to read local revision times; it is never committed
            // and is disposed in the finally block.
            var uow = _appSession.BeginUnitOfWork();
            try
            {
                IEnumerable<StoreProductStatusDto> allprods = Enumerable.Empty<StoreProductStatusDto>();
                try
                {
                    allprods = await _client.StoreData.ProductStatus();
                }
                catch (Exception ex)
                {
                    // If fetching the status fails, allprods stays empty, so nothing is pulled and
                    // the failure is counted as an error.
                    _logger.Error(ex, "Error pulling product status");
                    _errors++;
                }
                // When cancelled before the revision comparison, nothing is pulled and _errors
                // keeps only the status-fetch result.
                if (cancellationToken.IsCancellationRequested) { return; }

                var to_pull = new List<Guid>();
                var tasks = new List<Task>();

                // to_pull keeps this ordering, so products with higher Type values are grabbed
                // first.
                foreach (var prod in allprods.OrderByDescending(p => p.Type))
                {
                    var ip = prod;
                    await Task.Run(() =>
                    {
                        // Projects only CloudRevTime. Example: no local row gives cp == null, so
                        // it is pulled; a local time that differs from the cloud's is pulled; an
                        // equal time is skipped unless all is set.
                        var cp = uow.Query<Product>().Where(p => p.Gid == ip.Gid).Select(p => new { modified = p.CloudRevTime }).FirstOrDefault();
                        if (all || cp == null || cp.modified != prod.LastModifiedTime)
                        {
                            to_pull.Add(ip.Gid);
                        }
                    });
                    if (cancellationToken.IsCancellationRequested) { return; }
                };

                _logger.Debug(String.Format("{0} Products To Pull...", to_pull.Count));
                // Example: 150 products with forceSlow false triggers one bulk download; exactly
                // 100 or fewer, or forceSlow true, fetches each product individually.
                if (to_pull.Count() > 100 && !forceSlow)
                {
                    _logger.Info("Have more than 100 to pull so we're grabbing everything 1st...");
                    _logger.Info("Grabbing everything...");
                    try
                    {
                        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                        var allProducts = (await _client.StoreData.GetAllProducts()).ToArray();
                        _logger.Info(String.Format("Got {0} it in {1}ms", allProducts.Count(), sw.ElapsedMilliseconds));
                        // ToDictionary throws on a duplicate Gid, which the catch below turns into
                        // a fallback to per-product fetching.
                        _productCache = allProducts.ToDictionary((k) => k.Gid, (e) => e);
                    }
                    catch (Exception)
                    {
                        _logger.Warn("Error when pulling all products, reverting to one at a time");
                        _productCache = null;
                    }
                }
                else
                {
                    _productCache = null;
                }

                int i = 0;
                // Classifications and attributes are synced before any product, because
                // GrabProduct links products to options by looking their Gids up locally. When
                // nothing needs pulling, both syncs are skipped.
                if (to_pull.Any())
                {
                    await Task.WhenAll(new Task[] { PullProductClassifications(cancellationToken), PullProductAttributes(cancellationToken) });
                }

                var allTasks = new List<Task>();
                // Allows at most four GrabProduct tasks in flight; each task releases its slot in
                // its finally block.
                var throttler = new SemaphoreSlim(4);
                foreach (var gid in to_pull)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    await throttler.WaitAsync();

                    allTasks.Add(Task.Run(async () =>
                    {
                        try
                        {
                            // GrabProduct catches its own exceptions and counts them in _errors,
                            // so a failing product does not stop the loop.
                            await GrabProduct(cancellationToken, gid);
                            i++;
                            if (progress != null)
                            {
                                progress(i, to_pull.Count());
                            }
                            _logger.Info(String.Format("Processed {0}/{1}", i, to_pull.Count()));
                        }
                        finally
                        {
                            throttler.Release();
                        }
                    }));
                    // Because every queued task is awaited inside the loop, each product finishes
                    // before the next WaitAsync, so products are processed one after another.
                    await Task.WhenAll(allTasks);
                }

                await Task.WhenAll(tasks);
            }
            finally
            {
                if (uow != null)
                {
                    uow.Dispose();
                }
            }
        }

        /// <summary>
        /// Fetches one product, from _productCache when present and otherwise from the API, and
        /// upserts it in its own unit of work. ignorePricing keeps the local cost, price, suggested
        /// retail and tax flags. Any exception is logged and counted, and _throttle is released on
        /// every path.
        /// </summary>
        public async Task GrabProduct(CancellationToken cancellationToken, Guid gid, Boolean ignorePricing = false)
        {
            try
            {

                StoreProductDto cprod = null;
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    _logger.Info("Grabbing {0}", gid);
                    if (_productCache != null && _productCache.ContainsKey(gid))
                    {
                        cprod = _productCache[gid];
                    }

                    if (cprod == null)
                    {
                        cprod = await _client.StoreData.GetProduct(gid);
                    }
                    // Looks the product up by Gid first; if that fails, it falls back to style
                    // number and vendor code below.
                    var prod = uow.Query<Product>().FirstOrDefault(p => p.Gid == gid);

                    if (prod == null && cprod != null)
                    {
                        prod = uow.Query<Product>().FirstOrDefault(p => p.styleNumber == cprod.StyleNumber && p.vendor.code == cprod.VendorCode);
                        // A product matched by style number and vendor takes the cloud Gid, so
                        // later pulls find it directly by Gid.
                        if (prod != null) { prod.Gid = cprod.Gid; }
                    }

                    // The Active and Taxable defaults are overwritten further down, except Taxable
                    // when ignorePricing is set.
                    if (prod == null) { prod = new Product(uow) { Active = true, Taxable = true, Gid = gid }; }
                    prod.IsImporting = true;
                    // Returning before the commit saves nothing, including a product just created
                    // above.
                    if (cancellationToken.IsCancellationRequested) { return; }


                    // A Gid unknown to the cloud leaves no local record, since the unit of work is
                    // disposed uncommitted.
                    if (cprod == null) { return; }
                    // A null StyleNumber throws here, and the catch block counts it as an error.
                    prod.styleNumber = cprod.StyleNumber.Trim();
                    prod.ean = cprod.Ean;
                    prod.title = cprod.Title;
                    prod.description = cprod.Descrip;
                    if (!ignorePricing)
                    {
                        prod.cost = cprod.Cost;
                        prod.price = cprod.Price;
                        prod.suggestedRetail = cprod.SuggestedRetailPrice;
                        prod.Taxable = cprod.Taxable;
                        prod.Taxable2 = cprod.Taxable2;
                    }

                    // Any product type code other than 2 or 4 maps to Stock.
                    switch (cprod.ProductType)
                    {
                        case 2:
                            prod.productType = ProductType.Individual;
                            break;
                        case 4:
                            prod.productType = ProductType.Configurable;
                            break;
                        default:
                            prod.productType = ProductType.Stock;
                            break;
                    }

                    prod.release = cprod.Release;

                    prod.CloudRevTime = cprod.LastModifiedTime;

                    if (cprod.GroupGid.HasValue)
                    {
                        // The group is resolved only against local products, so it comes out null
                        // if the group product has not been pulled yet.
                        prod.group = uow.Query<Product>().FirstOrDefault(p => p.Gid == cprod.GroupGid.Value);
                    }
                    prod.groupValue = cprod.GroupOptionValue;
                    prod.groupOptionName = cprod.GroupOptionName;
                    // Matched on charmSysCloudVendorCode; no match sets the vendor to null.
                    prod.vendor = uow.Query<ProductVendor>().FirstOrDefault(p => p.charmSysCloudVendorCode == cprod.VendorCode);
                    prod.Active = cprod.Active;

                    // Comments are rebuilt on every pull. Example: Warning "W" and Error "E" give
                    // "Import Warning: W;Import Error: E".
                    prod.comments = "";

                    if (!string.IsNullOrWhiteSpace(cprod.Warning))
                    {
                        prod.comments = String.Format("Import Warning: {0};", cprod.Warning);
                    }
                    if (!string.IsNullOrWhiteSpace(cprod.Error))
                    {
                        prod.comments = prod.comments + String.Format("Import Error: {0}", cprod.Error);
                    }

                    // All existing attribute links are deleted, then recreated from the Gids in
                    // cprod.Attributes; any Gid with no local option is skipped.
                    prod.AttributeOptions.ToList().ForEach(ao => { ao.Delete(); prod.AttributeOptions.Remove(ao); });
                    foreach (var po in uow.Query<ProductAttributeOption>().Where(pao => cprod.Attributes.Contains(pao.Gid)))
                    {
                        prod.AttributeOptions.Add(new ProductProductAttributeOption(uow) { Product = prod, ProductAttributeOption = po });
                    }

                    // Classification values are rebuilt the same way, each new value also
                    // recording the option's parent classification.
                    prod.Classifications.ToList().ForEach(cl => { prod.Classifications.Remove(cl); cl.Delete(); });
                    foreach(var cc in uow.Query<ProductClassificationOption>().Where(pao => cprod.Classifications.Contains(pao.Gid)))
                    {
                        var pc = new ProductClassificationValue(uow) { ProductClassificationOption = cc, ProductClassification = cc.ProductClassification, Product = prod };
                        prod.Classifications.Add(pc);
                    }


                    // A non-blank ImageMainUrlNew replaces the URL built from ImageMainUrl; the
                    // two images below follow the same rule.
                    var mainUrl = String.Format("https://images-main.example/product-images/{0}", cprod.ImageMainUrl);
                    if (!string.IsNullOrWhiteSpace(cprod.ImageMainUrlNew))
                    {
                        mainUrl = cprod.ImageMainUrlNew;
                    }

                    // The three image tasks run concurrently against the same product and session.
                    var imTask1 = GrabImage(mainUrl, cprod.ImageMainMd5, 1, prod);

                    var smallUrl = String.Format("https://images-store.example/product-images/{0}", cprod.ImageSmallIpadUrl);
                    if (!string.IsNullOrWhiteSpace(cprod.ImageSmallIpadUrlNew))
                    {
                        smallUrl = cprod.ImageSmallIpadUrlNew;
                    }
                    var imTask2 = GrabImage(smallUrl, cprod.ImageSmallIpadMd5, 3, prod);

                    var LargeUrl = String.Format("https://images-store.example/product-images/{0}", cprod.ImageLargeIpadUrl);
                    if (!string.IsNullOrWhiteSpace(cprod.ImageLargeIpadUrlNew))
                    {
                        LargeUrl = cprod.ImageLargeIpadUrlNew;
                    }
                    var imTask3 = GrabImage(LargeUrl, cprod.ImageLargeIpadMd5, 5, prod);

                    // Blocks this thread until all three images finish; GrabImage logs download
                    // failures itself, so a failed image does not prevent the commit below.
                    Task.WaitAll(new Task[] { imTask1, imTask2, imTask3 });

                    prod.LastMatchSuccess = true;
                    // Recorded in local time.
                    prod.LastMatchAttempt = DateTime.Now;

                    if (cancellationToken.IsCancellationRequested) { return; }

                    // fix issue going from bundle to individual or bundle to package
                    if (prod.productType == ProductType.Individual && String.IsNullOrWhiteSpace(prod.groupOptionName))
                    {
                        prod.groupOptionName = "Option";
                    }

                    if (prod.price == 999999998.00M)
                    {
                        prod.Active = false;
                    }


                    // A single commit saves the product fields, the rebuilt links and any new
                    // image data together.
                    uow.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Unexpected error{0}", ex.Message);
                // Locking on the type object serializes increments from concurrent GrabProduct
                // tasks.
                lock (typeof(ProductSyncService))
                {
                    _errors++;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and the exception path.
                _throttle.Release();
            }

        }

        /// <summary>
        /// A null url skips the image entirely. Otherwise it finds or creates the product's image
        /// of typeId and downloads new data when no cloud hash is stored or the hash of the local
        /// data differs from md5. A failed download leaves the old data, so the hashes still differ
        /// and the next pull downloads it again.
        /// </summary>
        public async Task GrabImage(string url, String md5, int typeId, Product prod)
        {
            if (url != null)
            {
                
                var img = prod.productImages.FirstOrDefault(p => p.type.id == typeId);
                if (img == null)
                {
                    // A new image is created in the product's own session, so it is saved by
                    // GrabProduct's commit.
                    img = new ProductImage(prod.Session) { type = prod.Session.Query<ProductImageType>().FirstOrDefault(pi => pi.id == typeId), product = prod };
                    prod.productImages.Add(img);
                }

                _logger.Debug("Cloud Image MD5:" + md5 + " ");
                _logger.Debug("Our MD5        :" + img.imageMD5());

                if ((img.cloudMD5 == null || img.imageMD5() != md5))
                {

                    img.cloudMD5 = md5;
                    var client = new System.Net.WebClient();
                    // A URL without "http" is treated as a path on the image host and gets that
                    // host as a prefix.
                    if (!url.Contains("http"))
                    {
                        url = String.Format("https://images-store.example/{0}", url);
                    }
                    System.Console.WriteLine("Downloading Image from " + url);
                    try
                    {
                        // Download errors are only logged; the image keeps whatever data it had.
                        img.imageData = await client.DownloadDataTaskAsync(url);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
                else
                {
                    System.Console.WriteLine("Image Match");
                }
            }
        }
    }
}
