/*
 * Asks the cloud to match each local product whose vendor has a cloud vendor code and whose last
 * match attempt did not succeed. CheckProductMatching reads the candidates' id, gid, ean, style
 * number and vendor SKU in one unit of work. It then starts a MatchProduct task for each and
 * blocks until all have finished. Each task writes its result to the product in its own unit of
 * work, and a shared semaphore caps how many run at once.
 */
using DevExpress.Xpo;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class ProductMatchingService
    {
        private ISettingsCoordinator _settingsCoordinator;
        private IAppSession _appSession;
        private CharmSysCloudClient _client;
        private SemaphoreSlim _throttle;
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public ProductMatchingService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, CharmSysCloudClient client) 
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _client = client;
            // At most 10 MatchProduct calls can sit between WaitAsync and Release at the same
            // time.
            _throttle = new SemaphoreSlim(10);
        }

        public void CheckProductMatching()
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var products =
                        uow.Query<Product>()
                        .Where(p => p.vendor.charmSysCloudVendorCode != null)
                        .Where(p => p.LastMatchSuccess == null || !p.LastMatchSuccess.Value)
                        .Select(p => new { p.id, p.Gid, p.ean, p.styleNumber, p.vendorSku });

                // ToList runs the query before any task starts. The tasks receive plain values,
                // not objects tied to this unit of work.
                Task.WaitAll(products.ToList().Select(p => MatchProduct(p.id, p.Gid, p.ean, p.styleNumber, p.vendorSku)).ToArray());
                _logger.Info("Done");
            }
        }

        public async Task MatchProduct(int id, Guid gid, string ean, string styleNumber, string vendorSku)
        {
            await _throttle.WaitAsync();
            try
            {
                ProductMatchResult res = await _client.ProductData.MatchProduct(gid, ean, styleNumber, vendorSku);
                using (UnitOfWork uow = _appSession.BeginUnitOfWork())
                {
                    // The product is reloaded by id in the task's own unit of work. First throws
                    // if the row is gone, and the catch below logs that.
                    var x = uow.Query<Product>().Where(p => p.id == id).First();
                    x.IsImporting = true;
                    x.LastMatchAttempt = DateTime.Now;
                    x.LastMatchSuccess = res.Matched;
                    if (res.Matched)
                    {
                        // Only on a match are gid and ean replaced by the cloud's values. Either
                        // way, the attempt time and outcome are recorded.
                        x.Gid = res.MatchedGid;
                        x.ean = res.MatchedEan;
                        _logger.Info("Matched {0} with {1}", res.StyleNumber, res.MatchedStyleNumber);
                    }
                    else
                        _logger.Info("No Match for {0}", res.StyleNumber);

                    uow.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so Task.WaitAll does not fail for them and
                // the product keeps its previous match fields.
                _logger.Error("Unexpected error{0}", ex.Message);
            }
            finally
            {
                // Release is in finally so that a failed call still frees its slot for the waiting
                // tasks.
                _throttle.Release();
            }
        }
    }
}
