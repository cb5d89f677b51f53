/*
 * Syncs local product pricing with the price list held in the cloud service. GetPriceListStatus
 * reports the local status row beside the cloud's current revision. PullPriceListAndUpdatePricing
 * compares the two. When they differ, or force is set, it downloads the full list, checks each
 * entry against a snapshot of local products, and saves each changed product in its own unit of
 * work. It then records the new revision and error count on the status row, commits it, and posts
 * a summary of matches, updates, misses and errors back to the cloud.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.DTO.Pulling.PriceLists;
using Galtefen.JSMS.Business.Model.Pulling;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Diagnostics;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Pulling
{
    public class PriceListPullingService
    {
        /// <summary>
        /// The session opens every unit of work used here, the client makes all cloud calls, and
        /// the tax calculator is handed to each product before its prices are changed.
        /// </summary>
        IAppSession _session;
        CharmSysCloudClient _client;
        ITaxCalculator _taxCalculator;

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public PriceListPullingService(IAppSession session, CharmSysCloudClient client, ITaxCalculator taxCalculator)
        {
            _session = session;
            _client = client;
            _taxCalculator = taxCalculator;
        }

        /// <summary>
        /// Reads the local status row with the lowest id and then the cloud revision. Nothing is
        /// committed, so a status row created here when none exists is not saved.
        /// </summary>
        public async Task<PriceListStatusSummary> GetPriceListStatus()
        {
            var status = new PriceListStatusSummary();
            using (var uow = _session.BeginUnitOfWork())
            {
                var store = uow.Query<PriceListStatus>()
                    .OrderBy(i => i.id)
                    .FirstOrDefault() ?? new PriceListStatus(uow);
                status.StoreRev = store?.ActivePriceListRev;
                status.StoreGid = store?.ActivePriceListGid;
                status.StoreRevTime = store?.ActivePriceListRevTime;
                status.StoreLastUpdateTime = store?.LastUpdateTime;

                var cloud = await _client.StoreData.Pulling.PriceList.Rev();
                status.CloudRev = cloud?.PriceListRev;
                status.CloudGid = cloud?.PriceListGid;
                status.CloudRevTime = cloud?.PriceListRevTime;
                return status;
            }
        }


        /// <summary>
        /// Passing force skips the up-to-date check and always reapplies the full list. Progress
        /// receives status text and its return value is ignored. Returns null only when the cloud
        /// summary is null.
        /// </summary>
        public async Task<StorePriceListStatusDto> PullPriceListAndUpdatePricing(bool force, Func<string, object> progress = null)
        {
            var dto = new StorePriceListStatusDto();
            var errors = new List<StorePricelistStatusErrorDto>();

            // A no-op delegate lets the later progress calls run without null checks.
            if (progress == null)
                progress = (o) => { return null; };

            using (var uow = _session.BeginUnitOfWork())
            {
                _logger.Debug("Pulling Price List Summary");
                progress("Pulling Price List Summary");
                var cloud = await _client.StoreData.Pulling.PriceList.Rev();

                // With no cloud summary, the method returns before the local status row is read or
                // changed.
                if (cloud == null)
                {
                    _logger.Debug("Cloud returned NULL..");
                    return null;
                }
                _logger.Debug($"Cloud has PL=>{cloud.PriceListGid} Rev=>{cloud.PriceListRev} RevTime=>{cloud.PriceListRevTime}");
                var store = uow.Query<PriceListStatus>()
                    .OrderBy(i => i.id)
                    .FirstOrDefault();
                if (store == null)
                {
                    // The new row is created in the outer unit of work, so the commit at the end
                    // of the method saves it.
                    store = new PriceListStatus(uow);  
                }


                _logger.Debug($"Local has PL=>{store.ActivePriceListGid} Rev=>{store.ActivePriceListRev} RevTime=>{store.ActivePriceListRevTime}");


                // Gid, Rev and RevTime must all match to skip the pull. A difference in any one of
                // them triggers a full reapply.
                if (store.ActivePriceListGid == cloud.PriceListGid &&
                    store.ActivePriceListRev == cloud.PriceListRev &&
                    store.ActivePriceListRevTime == cloud.PriceListRevTime && !force)
                {
                    _logger.Debug(" All good!");
                    dto.ActivePriceListGid = cloud.PriceListGid;
                    dto.ActivePriceListRev = cloud.PriceListRev;
                    dto.ActivePriceListRevTime = cloud.PriceListRevTime;
                    dto.StoreTimeStamp = DateTime.Now;
                    return dto;
                }

                _logger.Debug("Pulling complete pricelist");
                progress("Pulling complete pricelist from cloud");

                var pl = await _client.StoreData.Pulling.PriceList.Get();

                //Note this has to be done on the the xpo data layer directly. no constructs on the BO 
                _logger.Debug("Retreiving Product Data");
                progress("Pulling pricing from local database");
                // A read-only snapshot of the pricing fields keyed by Gid, taken once so the loop
                // can compare without loading each product. ToDictionary throws if two products
                // share a Gid.
                var products = uow.Query<global::Galtefen.JSMS.Business.Model.Product>()
                        .Select(p => new { 
                                    Gid = p.Gid,
                                    Cost = p.cost,
                                    Price = p.price,
                                    SuggestedRetail = p.suggestedRetail ,
                                    Taxable = p.Taxable,
                                    Taxable2 = p.Taxable2,
                                    Active = p.Active
                        })
                        .ToDictionary(k => k.Gid);


                progress($"Updating...");

                int toProcess = pl.Details.Count();
                int processed = 0;
                DateTime progressCalledAt = DateTime.Now;
                
                await Task.Run(() =>
                {


                    foreach (var pdet in pl.Details)
                    { 

                        // Reports progress at most about once a second. The count shown is taken
                        // before the current entry is counted.
                        if (DateTime.Now.Subtract(progressCalledAt).TotalMilliseconds > 1000)
                        {
                            progress($"Processed {(processed)}/{toProcess}");
                            progressCalledAt = DateTime.Now;
                        }                        
                        processed++;

                        if (products.ContainsKey(pdet.ProductGid))
                        {
                            var product = products[pdet.ProductGid];
                            // An entry is rewritten when any compared field differs. An active
                            // product priced 9999999.98 is also rewritten even when every field
                            // matches, so the deactivation rule below runs for it.
                            if(pdet.Cost != product.Cost ||
                                pdet.Price != product.Price ||
                                pdet.SRP != product.SuggestedRetail ||
                                pdet.Taxable != product.Taxable ||
                                pdet.Taxable2 != product.Taxable2 ||
                                (pdet.Price == 9999999.98M && product.Active == true))
                            {
                                // Set before any field changes, so a failure after the lookup can
                                // still name the product in its error; an earlier failure leaves
                                // it empty.
                                string styleNumber = "";
                                try {
                                    // Each product commits in its own unit of work, so one failing
                                    // product does not roll back the others, and the loop carries
                                    // on after recording the error.
                                    using (var updateUow = _session.BeginUnitOfWork())
                                    {
                                        
                                        var updateProduct = updateUow.Query<Product>()
                                            .FirstOrDefault(p => p.Gid == pdet.ProductGid);
                                        updateProduct.TaxCalculator = _taxCalculator;

                                        _logger.Debug("Updating Product " + updateProduct.styleNumber);
                                        
                                        updateProduct.IsImporting = true;
                                        styleNumber = updateProduct.styleNumber;
                                        updateProduct.cost = pdet.Cost;
                                        updateProduct.price = pdet.Price;
                                        updateProduct.suggestedRetail = pdet.SRP;
                                        updateProduct.Taxable = pdet.Taxable;
                                        updateProduct.Taxable2 = pdet.Taxable2;
                                        // These checks run in order and the second wins. An
                                        // inactive product at 9999999.99 is reactivated. At
                                        // 9999999.98 the first check sets Active true and the
                                        // second sets it back to false.
                                        if(updateProduct.Active == false && updateProduct.price <= 9999999.99M)
                                        {
                                            updateProduct.Active = true;
                                        }
                                        if(updateProduct.price == 9999999.98M)
                                        {
                                            updateProduct.Active = false;
                                        }
                                        updateUow.CommitChanges();
                                        dto.NumberOfUpdates++;
                                    }
                                } catch (Exception exx)
                                {
                                    _logger.Error(exx, "Error when updating product");
                                    errors.Add(new StorePricelistStatusErrorDto { 
                                        ErrorMessage = $"Error updating product [{styleNumber}] ({exx.Message})",
                                        RelatedProductGid = pdet.ProductGid, 
                                        StoreTimeStamp = DateTime.Now
                                    });
                                    dto.NumberOfErrors++;
                                }

                            }
                            else
                            {
                                dto.NumberOfMatches++;
                            }
                        }
                        else
                        {
                            // The entry's product Gid is not in the local snapshot, so it counts
                            // as not found rather than as an error.
                            errors.Add(new StorePricelistStatusErrorDto
                            {
                                ErrorMessage = $"Product was not found",
                                RelatedProductGid = pdet.ProductGid,
                                StoreTimeStamp = DateTime.Now
                            });
                            dto.NumberNotFound++;
                        }
                    }



                });



                // The status takes Gid, Rev and RevTime from the downloaded list, not from the
                // earlier summary. It is committed even when some products failed, and those
                // failures are kept in Errors.
                store.ActivePriceListGid = pl.Gid;
                store.ActivePriceListRev = pl.Rev;
                store.ActivePriceListRevTime = pl.RevTime;
                store.Errors = dto.NumberOfErrors;
                store.LastUpdateTime = DateTime.Now;
                uow.CommitChanges();

                // Only the first 100 errors by timestamp are returned and posted; the counters
                // still hold the full totals.
                dto.Errors = errors.OrderBy(err => err.StoreTimeStamp).Take(100);

                dto.ActivePriceListGid = store.ActivePriceListGid;
                dto.ActivePriceListRev = store.ActivePriceListRev;
                dto.ActivePriceListRevTime = store.ActivePriceListRevTime;
                dto.StoreTimeStamp = DateTime.Now;
                _logger.Info($"Price List Update Results Gid={dto.ActivePriceListGid}  Rev={dto.ActivePriceListRev} RevTime={dto.ActivePriceListRevTime}");
                _logger.Info($"   Number Matched  = {dto.NumberOfMatches}");
                _logger.Info($"   Number Updated  = {dto.NumberOfUpdates}");
                _logger.Info($"   Number NotFound = {dto.NumberNotFound}");
                _logger.Info($"   Number Errors   = {dto.NumberOfErrors}");
                _logger.Info($"Posting Results...");
                // The summary is posted to the cloud after the local commit and before it is
                // returned.
                await _client.StoreData.Pulling.PriceList.PostResults(dto);
                return dto;
            }
        }
    }
}
