/*
 * Brings the stock of one configured product location into line with the external site's inventory
 * and logs the run as a job record. MergeInventoryIfNeeded reads the location id from system
 * settings and loads every local product's id, EAN and style number. It also totals the quantity
 * on hand per product at that location. It then pages through the site inventory, matches each
 * entry to a local product and, for each quantity that differs, adds an adjustment line.
 * Everything shares one unit of work, which is committed once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi
{
    public class CharmSysCloudExtSiteInventoryMergeService
    {
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly CharmSysCloudExtSiteApiClient _client;
        private readonly IAppSession _appSession;
        private readonly ISettingsCoordinator _settingsCoordinator;

        public CharmSysCloudExtSiteInventoryMergeService(
            CharmSysCloudExtSiteApiClient client,
            IAppSession appSession,
            ISettingsCoordinator settingsCoordinator
        )
        {
            _client = client;
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
        }

        public async Task MergeInventoryIfNeeded()
        {
            using var uow = _appSession.BeginUnitOfWork();
            // The default of 0, used when the setting is absent, is treated below as not
            // configured.
            var locationId = _settingsCoordinator.system.getSettingAsInt(
                SettingKeys.skCharmSysCloudExtSiteApiInventoryLocationId,
                0
            );

            // The job run lives in the same unit of work, so its log lines are saved only by a
            // commit; each early exit commits before throwing so the error is recorded.
            var jobRun = new CharmSysCloudExtSiteApiJobRun(uow);
            jobRun.StartTime = DateTime.Now;
            jobRun.JobType = ApiJobRunType.InventoryMerge;
            jobRun.Info("Job Starting Up.");
            // Created lazily on the first mismatch, so a run where every quantity matches saves no
            // adjustment document.
            ProductInventoryAdjustment adj = null;

            if (locationId == 0)
            {
                jobRun.Error("Location Id is Not Set.");
                jobRun.Completed();
                await uow.CommitChangesAsync();
                throw new Exception("Location id is not set");
            }
            var location = await uow.Query<ProductLocation>().FirstOrDefaultAsync(l => l.id == locationId);
            if (location == null)
            {
                jobRun.Error($"Location with id {locationId} was not found.");
                jobRun.Completed();
                await uow.CommitChangesAsync();
                throw new Exception($"Location with id {locationId} was not found.");
            }
            var localProductsTask = uow.Query<Product>()
                .Select(p => new { p.id, p.ean, p.styleNumber })
                .ToListAsync();
            await localProductsTask;

            // Sums qtyOnHand over all rows for the same product at this location, giving one local
            // total per product id.
            var localInventoryTask = uow.Query<CurrentProductInventory>()
                .Where(cpi => cpi.productLocation == location)
                .GroupBy(k => k.product.id)
                .ToDictionaryAsync(k => k.Key, v => v.Sum(i => i.qtyOnHand));
            await localInventoryTask;

            //Get Entire List
            var allSiteInventory = new List<SiteInventoryDetailDto>();
            var skip = 0;
            var take = 1000;
            jobRun.Info("Pulling All Inventory From Site");
            // Pages 1000 entries at a time, advancing skip by the count actually returned; the
            // loop ends only on an empty page, so one extra call is made after the last non-empty
            // page.
            while (true)
            {
                var res = await _client.GetSiteInventory(skip, take);
                jobRun.Trace($"Got {res.Count()} Results");
                allSiteInventory.AddRange(res);
                skip += res.Count();
                if (res.Count() <= 0) break;
            }
            jobRun.Info($"{allSiteInventory.Count()} Total Entries");

            var localProducts = await localProductsTask;
            var localInventory = await localInventoryTask;

            foreach (var siteInventory in allSiteInventory)
            {
                //Find Product
                var localProduct = localProducts.FirstOrDefault(p => p.ean == siteInventory.Ean);
                if (localProduct == null)
                {
                    localProduct = localProducts.FirstOrDefault(p => p.styleNumber == siteInventory.StyleNumber);
                }
                if (localProduct == null && siteInventory.Ean.StartsWith("0"))
                {
                    localProduct = localProducts.FirstOrDefault(p => p.ean == siteInventory.Ean.TrimStart('0'));
                }
                if (localProduct == null)
                {
                    jobRun.Warn($"Unable to find product EAN={siteInventory.Ean} SKU={siteInventory.StyleNumber}");
                    continue;
                }
                var localQty = 0;
                // A product with no inventory rows at the location gets 0 from TryGetValue, so any
                // nonzero site quantity produces an adjustment.
                localInventory.TryGetValue(localProduct.id, out localQty);
                if (localQty == siteInventory.Qty) continue;

                //Needs Adjustment
                jobRun.Info($"{localProduct.styleNumber} SiteQty = {siteInventory.Qty} LocalQty = {localQty} Making Adjustment");
                if (adj == null)
                {
                    adj = new ProductInventoryAdjustment(uow);
                }

                // Loads the full Product in this unit of work because the earlier list holds only
                // the projected id, EAN and style number.
                var product = await uow.Query<Product>().FirstOrDefaultAsync(p => p.id == localProduct.id);
                // The delta moves local stock to the site quantity: site 5 and local 3 give +2,
                // site 0 and local 4 give -4.
                adj.AddAdjustment(product, location, (siteInventory.Qty - localQty));
            }
            jobRun.Completed();
            // This single commit saves the adjustment and the job log together; an exception
            // thrown before here, such as from the site client, leaves nothing from this run
            // committed.
            await uow.CommitChangesAsync();
        }
    }
}
