/*
 * Wraps the cloud API's endpoints for store inventory, products, invoices, stock history and
 * traffic. Each method builds a route and hands the HTTP call to the shared rest interface. Every
 * route here carries the API key as a path segment, read from the rest interface when the call is
 * made. Calls driven by a date wrap that single date in a StatusRequest body and POST it. The
 * Pulling, Replication, ReplicationV3 and Stats properties lazily create sub-clients that share
 * the same rest interface.
 */
using System;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;

namespace Galtefen.CharmSysCloud.Client.Store
{
    public class StoreData : CharmSysCloudClientBase
    {
        /// <summary>
        /// Backing fields for the lazy sub-client properties below. Each stays null until its
        /// property is first read.
        /// </summary>
        private StorePulling _pulling;
        private StoreReplicationV3 _replicationV3;
        private StoreReplication _replication;
        private StoreStats _stats;

        public StoreData(CharmSysCloudRestInterface restInterface) : base(restInterface)
        { }

        /// <summary>
        /// The key is read through on every use instead of being stored, so routes always use the
        /// key the rest interface holds at that moment.
        /// </summary>
        private string apiKey => _restInterface.ApiKey;

        /// <summary>
        /// The ?? assignment builds the sub-client on first access and returns that same instance
        /// afterwards.
        /// </summary>
        public StorePulling Pulling => _pulling ?? (_pulling = new StorePulling(_restInterface));
        public StoreReplication Replication => _replication ?? (_replication = new StoreReplication(_restInterface));
        public StoreReplicationV3 ReplicationV3 => _replicationV3 ?? (_replicationV3 = new StoreReplicationV3(_restInterface));
        public StoreStats Stats => _stats ?? (_stats = new StoreStats(_restInterface));

		/// <summary>
		/// The key is the only route parameter. GetStockEntryForProduct differs by appending the
		/// product Guid after the key.
		/// </summary>
		public async Task<StockEntryResponse> GetAllStockEntries()
        {
            return await _restInterface.Get<StockEntryResponse>($"storeapi/storedata/GetAllStockEntries/{apiKey}");
        }
        public async Task<StockEntryResponseDetail> GetStockEntryForProduct(Guid gid)
        {
            // The Guid is written in its default hyphenated ToString format.
            return await _restInterface.Get<StockEntryResponseDetail>($"storeapi/storedata/GetStockEntryForProduct/{apiKey}/{gid}");
        }
        /// <summary>
        /// Builds the same request object that the next overload takes and posts it to the same
        /// UpdateStockEntry route. wasMismatch and delete default to false when left out.
        /// </summary>
        [Obsolete("This method is nolonger used")]
        public async Task<StockEntryUpdateRequestResult> UpdateInventory(Guid productGid, int qtyAvailable, int qtyReserved, bool appVisible, DateTime? modifiedDateTime, bool wasMismatch = false, bool delete = false)
        {
            var dto = new StockEntryUpdateRequest
            {
                QtyAvailable = qtyAvailable,
                QtyReserved = qtyReserved,
                AppVisible = appVisible,
                ProductGid = productGid,
                ModifiedDateTime = modifiedDateTime,
                WasMismatch = wasMismatch,
                Delete = delete,
            };
            return await _restInterface.PostAndReceive<StockEntryUpdateRequestResult>($"storeapi/storedata/UpdateStockEntry/" + apiKey, dto);
        }
        public async Task<StockEntryUpdateRequestResult> UpdateInventory(StockEntryUpdateRequest dto)
        {
            return await _restInterface.PostAndReceive<StockEntryUpdateRequestResult>($"storeapi/storedata/UpdateStockEntry/" + apiKey, dto);
        }
        /// <summary>
        /// Batch form: the whole sequence goes to UpdateStockEntries in one POST, and the results
        /// come back as a sequence.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<StockEntryUpdateRequestResult>> UpdateInventory(System.Collections.Generic.IEnumerable<StockEntryUpdateRequest> dtos)
        {
            return await _restInterface.PostAndReceive<System.Collections.Generic.IEnumerable<StockEntryUpdateRequestResult>>($"storeapi/storedata/UpdateStockEntries/" + apiKey, dtos);
        }
        public async Task<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductStatusDto>> ProductStatus()
        {
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductStatusDto>>($"storeapi/productdata/status/" + apiKey);
        }
        public async Task<Dto.StoreApi.ProductData.StoreProductDto> GetProduct(Guid gid)
        {
            return await _restInterface.Get<Dto.StoreApi.ProductData.StoreProductDto>($"storeapi/productdata/getproduct/{apiKey}/{gid}");
        }
        public async Task<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductDto>> GetAllProducts()
        {
            // Passes a cache duration of 5 * 60 = 300 seconds to the rest interface. This is the
            // only call in this class that passes one.
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductDto>>($"storeapi/productdata/getallproducts/{apiKey}", cacheInMemorySeconds: 5 * 60);
        }
        /// <summary>
        /// Only the date goes to the server, wrapped in a StatusRequest. The stock-history and
        /// last-check calls below use the same wrapping.
        /// </summary>
        public async Task<StoreInvoiceStatusResult> GetStatusForDay(DateTime day)
        {
            var dto = new StatusRequest
            {
                RequestDate = day
            };
            return await _restInterface.PostAndReceive<StoreInvoiceStatusResult>($"storeapi/storeinvoicedata/StatusForDay/" + apiKey, dto);
        }
        public async Task<ResultsDto> UpdateInvoice(StoreInvoiceUpdateRequest dto)
        {
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storeinvoicedata/updateStoreInvoice/" + apiKey, dto);
        }
        /// <summary>
        /// Wipe and Prep send the same StatusRequest body and differ only by route. Nothing here
        /// enforces an order between them and UpdateStockHistoryEntry; that is left to callers.
        /// </summary>
        public async Task<ResultsDto> WipeStockHistoryEntries(DateTime reportDate)
        {
            var dto = new StatusRequest
            {
                RequestDate = reportDate,
            };
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/WipeStockHistoryEntries/" + apiKey, dto);
        }
        public async Task<ResultsDto> PrepForStockHistoryEntries(DateTime reportDate)
        {
            var dto = new StatusRequest
            {
                RequestDate = reportDate,
            };
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/PrepForStockHistoryEntries/" + apiKey, dto);
        }



        public async Task<ResultsDto> UpdateStockHistoryEntry(StoreStockHistoryEntryUpdateRequest dto)
        {
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/UpdateStockHistoryEntry/" + apiKey, dto);
        }
        /// <summary>
        /// Uses POST with the date in the body, even though the call only reads statuses back.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<StoreStockHistoryEntryStatus>> GetStockHistoryEntryStatuses(DateTime reportDate)
        {
            var dto = new StatusRequest
            {
                RequestDate = reportDate
            };
            return await _restInterface.PostAndReceive<System.Collections.Generic.IEnumerable<StoreStockHistoryEntryStatus>>($"storeapi/storedata/GetStockHistoryEntryStatuses/" + apiKey, dto);
        }
        /// <summary>
        /// UpdateLastStockHistoryCheck and UpdateLastInvoiceCheck send identical bodies and differ
        /// only in route.
        /// </summary>
        public async Task<ResultsDto> UpdateLastStockHistoryCheck(DateTime reportDate)
        {
            var dto = new StatusRequest
            {
                RequestDate = reportDate
            };
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/UpdateLastStockHistoryCheck/" + apiKey, dto);
        }
        public async Task<ResultsDto> UpdateLastInvoiceCheck(DateTime reportDate)
        {
            var dto = new StatusRequest
            {
                RequestDate = reportDate
            };
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/UpdateLastInvoiceCheck/" + apiKey, dto);
        }
        /// <summary>
        /// Unlike the date-only calls, here the caller supplies the whole traffic DTO.
        /// </summary>
        public async Task<ResultsDto> UpdateStoreTraffic(StoreDayTrafficDto dto)
        {
            return await _restInterface.PostAndReceive<ResultsDto>($"storeapi/storedata/storetraffic/" + apiKey, dto);
        }

        /// <summary>
        /// Uses the productdata routes that carry the key. StorePullingProductAttribute and
        /// StorePullingProductClassification fetch attribute and classification lists through v2
        /// pulling routes that carry no key.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductAttributeDto>> GetProductAttributes()
        {
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductAttributeDto>>($"storeapi/productdata/productattributes/{apiKey}");
        }
        public async Task<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductClassificationDto>> GetProductClassifications()
        {
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<Dto.StoreApi.ProductData.StoreProductClassificationDto>>($"storeapi/productdata/productclassifications/{apiKey}");
        }
    }
}
