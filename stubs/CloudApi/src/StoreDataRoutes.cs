// Cloud API stand-in: stock, invoices, stock history, traffic, products and price list pulling, cloud-managed entities, transfers and adjustments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Galtefen.Charm.Objects.DTO.Pulling.PriceLists;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;
using Galtefen.CharmSysCloud.Dto.WebApp.Product;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        /// <summary>Dates the store reported on (checks.json).</summary>
        public class StoreChecks
        {
            public DateTime? LastInvoiceCheck { get; set; }
            public DateTime? LastStockHistoryCheck { get; set; }
            public List<DateTime> StockHistoryPrepared { get; set; } = new List<DateTime>();
        }

        /// <summary>The store's last product pull (pullstatus.json).</summary>
        public class PullStatus
        {
            public DateTime? LastPullTime { get; set; }
            public int NumErrors { get; set; }
        }

        static readonly string[] ProductFiles = { "products.json", "productattributes.json", "productclassifications.json" };

        void MapStoreDataRoutes()
        {
            Map("GET", "storeapi/storedata/GetAllStockEntries/{key}", c => new StockEntryResponse { Items = c.Read<List<StockEntryResponseDetail>>("stock.json") }.WithSuccess());
            Map("GET", "storeapi/storedata/GetStockEntryForProduct/{key}/{gid}", GetStockEntry);
            Map("POST", "storeapi/storedata/UpdateStockEntry/{key}", c => UpdateStock(c, new[] { c.BodyAs<StockEntryUpdateRequest>() }).Single());
            Map("POST", "storeapi/storedata/UpdateStockEntries/{key}", c => UpdateStock(c, c.BodyAs<List<StockEntryUpdateRequest>>()));

            Map("POST", "storeapi/storeinvoicedata/StatusForDay/{key}", InvoiceStatusForDay);
            Map("POST", "storeapi/storeinvoicedata/updateStoreInvoice/{key}", UpdateInvoice);
            Map("POST", "storeapi/storedata/UpdateLastInvoiceCheck/{key}", c => UpdateChecks(c, (k, d) => k.LastInvoiceCheck = d));

            Map("POST", "storeapi/storedata/WipeStockHistoryEntries/{key}", WipeStockHistory);
            Map("POST", "storeapi/storedata/PrepForStockHistoryEntries/{key}", c => UpdateChecks(c, (k, d) => { if (!k.StockHistoryPrepared.Contains(d)) k.StockHistoryPrepared.Add(d); }));
            Map("POST", "storeapi/storedata/UpdateStockHistoryEntry/{key}", UpdateStockHistory);
            Map("POST", "storeapi/storedata/GetStockHistoryEntryStatuses/{key}", StockHistoryStatuses);
            Map("POST", "storeapi/storedata/UpdateLastStockHistoryCheck/{key}", c => UpdateChecks(c, (k, d) => k.LastStockHistoryCheck = d));
            Map("POST", "storeapi/storedata/storetraffic/{key}", UpdateTraffic);

            Map("GET", "storeapi/productdata/status/{key}", ProductStatuses);
            Map("GET", "storeapi/productdata/getproduct/{key}/{gid}", GetProduct);
            Map("GET", "storeapi/productdata/getallproducts/{key}", c => c.Read<List<StoreProductDto>>("products.json"));
            Map("GET", "storeapi/productdata/productattributes/{key}", c => c.Read<List<StoreProductAttributeDto>>("productattributes.json"));
            Map("GET", "storeapi/productdata/productclassifications/{key}", c => c.Read<List<StoreProductClassificationDto>>("productclassifications.json"));
            Map("POST", "storeapi/productdata/MatchProduct/{key}", MatchProduct);
            Map("GET", "storeapi/productdata/checkpullstatus/{key}", CheckPullStatus);
            Map("GET", "storeapi/productdata/updatePullStatus/{key}", UpdatePullStatus);

            Map("GET", "storeapi/v2/pulling/product", ProductStatuses);
            Map("GET", "storeapi/v2/pulling/product/{gid}", GetProduct);
            Map("GET", "storeapi/v2/pulling/productAttribute", c => c.Read<List<StoreProductAttributeDto>>("productattributes.json"));
            Map("GET", "storeapi/v2/pulling/productClassification", c => c.Read<List<StoreProductClassificationDto>>("productclassifications.json"));
            Map("GET", "storeapi/v2/pulling/priceList/rev", PriceListRev);
            Map("GET", "storeapi/v2/pulling/priceList", c => LoadPriceList(c));
            Map("POST", "storeapi/v2/pulling/priceList", c => Append(c, "priceliststatus.json", c.BodyAs<StorePriceListStatusDto>()));

            Map("GET", "api/product/getById/{id}", c => FindProductEdit(c, p => p.Id == c.IntArg("id")));
            Map("GET", "api/product/getByGid/{gid}", c => FindProductEdit(c, p => p.Gid == c.GuidArg("gid")));
            Map("POST", "api/product/update", UpdateProductEdit);
            Map("POST", "api/product/uploadImage", UploadProductImage);

            Map("GET", "storeapi/v2/cloudManagedEntities/{entity}", CloudManagedEntities);

            Map("POST", "storeapi/v2/interStoreTransfers/create", CreateTransfer);
            Map("POST", "storeapi/v2/interStoreTransfers/sent", c => MoveTransfer(c, TransferState.Sent));
            Map("POST", "storeapi/v2/interStoreTransfers/received", c => MoveTransfer(c, TransferState.Received));
            Map("GET", "storeapi/v2/interStoreTransfers/stores", c => LoadStores().Select(s => s.AsTransferStore()).ToList());
            Map("GET", "storeapi/v2/interStoreTransfers/thisStore", c => c.Store.AsTransferStore());
            Map("GET", "storeapi/v2/interStoreTransfers/incoming", c => LoadTransfers()
                .Where(t => t.ReceivingStore?.Id == c.Store.Id && t.TransferState == (int)TransferState.Sent).Select(t => t.Id.Value).ToArray());
            Map("GET", "storeapi/v2/interStoreTransfers/{id}/GetTransfersByReceivingStoreId", c => LoadTransfers()
                .Where(t => t.ReceivingStore?.Id == c.IntArg("id") && (t.ReceivingStore.Id == c.Store.Id || t.SendingStore?.Id == c.Store.Id)).ToList());
            Map("GET", "storeapi/v2/interStoreTransfers/{id}", c => VisibleTransfer(c, LoadTransfers(), c.IntArg("id")));

            Map("GET", "storeapi/adj/{key}", c => ReadJson(c.File("adjustments.json"), () => new JArray()));
            Map("POST", "storeapi/adj", UpdateAdjustment);
        }

        #region Stock, invoices, stock history, traffic

        object GetStockEntry(Call c)
        {
            var gid = c.GuidArg("gid");
            return c.Read<List<StockEntryResponseDetail>>("stock.json").FirstOrDefault(s => s.ProductGid == gid)
                   ?? throw new HttpError(404, $"No stock entry for product {gid}");
        }

        List<StockEntryUpdateRequestResult> UpdateStock(Call c, IEnumerable<StockEntryUpdateRequest> requests)
        {
            var stock = c.Read<List<StockEntryResponseDetail>>("stock.json");
            var results = new List<StockEntryUpdateRequestResult>();
            foreach (var request in requests)
            {
                var result = StockEntryUpdateRequestResult.ForProduct(request.ProductGid);
                results.Add(result);
                if (request.ProductGid == Guid.Empty)
                {
                    result.WithError("ProductGid is required");
                    continue;
                }
                stock.RemoveAll(s => s.ProductGid == request.ProductGid);
                if (!request.Delete)
                    stock.Add(new StockEntryResponseDetail
                    {
                        ProductGid = request.ProductGid,
                        QtyAvailable = request.QtyAvailable,
                        QtyReserved = request.QtyReserved,
                        QtyOnOrder = request.QtyOnOrder,
                        AppVisible = request.AppVisible,
                    });
                result.WithSuccess();
            }
            c.Write("stock.json", stock);
            return results;
        }

        object InvoiceStatusForDay(Call c)
        {
            var day = c.BodyAs<StatusRequest>().RequestDate.Date;
            var result = new StoreInvoiceStatusResult
            {
                Statuses = c.Read<List<StoreInvoiceUpdateRequest>>("invoices.json")
                    .Where(i => (i.FulfilledDate ?? i.ModifiedDateTime)?.Date == day)
                    .Select(i => new StoreInvoiceStatus { Gid = i.Gid, ModifiedDateTime = i.ModifiedDateTime ?? default(DateTime), Total = i.Total, SchemaVersion = i.SchemaVersion })
                    .ToList()
            };
            result.WithSuccess();
            return result;
        }

        /// <summary>
        /// Keeps the sale as posted, replacing the earlier copy of the same gid; Delete removes it.
        /// </summary>
        object UpdateInvoice(Call c)
        {
            var invoice = c.BodyAs<StoreInvoiceUpdateRequest>();
            if (invoice.Gid == Guid.Empty)
                return new ResultsDto().WithError("Gid is required");
            var invoices = c.Read<List<StoreInvoiceUpdateRequest>>("invoices.json");
            var existed = invoices.RemoveAll(i => i.Gid == invoice.Gid) > 0;
            if (invoice.Delete)
            {
                c.Write("invoices.json", invoices);
                return existed ? new ResultsDto().WithSuccess() : new ResultsDto().WithError($"Invoice {invoice.Gid} is not here");
            }
            invoices.Add(invoice);
            c.Write("invoices.json", invoices);
            return new ResultsDto().WithSuccess();
        }

        object UpdateChecks(Call c, Action<StoreChecks, DateTime> update)
        {
            var checks = c.Read<StoreChecks>("checks.json");
            update(checks, c.BodyAs<StatusRequest>().RequestDate.Date);
            c.Write("checks.json", checks);
            return new ResultsDto().WithSuccess();
        }

        object WipeStockHistory(Call c)
        {
            var day = c.BodyAs<StatusRequest>().RequestDate.Date;
            var history = c.Read<List<StoreStockHistoryEntryUpdateRequest>>("stockhistory.json");
            var removed = history.RemoveAll(h => h.ReportDate.Date == day);
            c.Write("stockhistory.json", history);
            return new ResultsDto { Message = $"{removed} entries wiped" };
        }

        object UpdateStockHistory(Call c)
        {
            var entry = c.BodyAs<StoreStockHistoryEntryUpdateRequest>();
            if (entry.ProductGid == Guid.Empty)
                return new ResultsDto().WithError("ProductGid is required");
            var history = c.Read<List<StoreStockHistoryEntryUpdateRequest>>("stockhistory.json");
            history.RemoveAll(h => h.ProductGid == entry.ProductGid && h.ReportDate.Date == entry.ReportDate.Date);
            history.Add(entry);
            c.Write("stockhistory.json", history);
            return new ResultsDto().WithSuccess();
        }

        object StockHistoryStatuses(Call c)
        {
            var day = c.BodyAs<StatusRequest>().RequestDate.Date;
            return c.Read<List<StoreStockHistoryEntryUpdateRequest>>("stockhistory.json")
                .Where(h => h.ReportDate.Date == day)
                .Select(h => new StoreStockHistoryEntryStatus { ProductGid = h.ProductGid, ReportDate = h.ReportDate, Qty = h.Qty, QtyOnOrder = h.QtyOnOrder })
                .ToList();
        }

        object UpdateTraffic(Call c)
        {
            var day = c.BodyAs<StoreDayTrafficDto>();
            var hours = (day.TrafficDetails ?? Enumerable.Empty<StoreDayTrafficDetailDto>()).ToList();
            if (hours.Any(h => h.Hour < 0 || h.Hour > 23 || h.Traffic < 0))
                return new ResultsDto().WithError("Hours run from 0 to 23 and traffic is not negative");
            var traffic = c.Read<List<StoreDayTrafficDto>>("traffic.json");
            traffic.RemoveAll(t => t.ReportDate.Date == day.ReportDate.Date);
            traffic.Add(day);
            c.Write("traffic.json", traffic.OrderBy(t => t.ReportDate).ToList());
            return new ResultsDto { Message = $"{hours.Sum(h => h.Traffic)} visitors on {day.ReportDate:yyyy-MM-dd}" };
        }

        #endregion

        #region Products and price list

        object ProductStatuses(Call c) =>
            c.Read<List<StoreProductDto>>("products.json")
                .Select(p => new StoreProductStatusDto { Gid = p.Gid, Type = p.ProductType, LastModifiedTime = p.LastModifiedTime })
                .ToList();

        object GetProduct(Call c)
        {
            var gid = c.GuidArg("gid");
            return c.Read<List<StoreProductDto>>("products.json").FirstOrDefault(p => p.Gid == gid)
                   ?? throw new HttpError(404, $"No product {gid}");
        }

        /// <summary>
        /// Finds the cloud's product for a store product: by gid, else by EAN, else by style
        /// number, else by vendor code (the vendor SKU).
        /// </summary>
        object MatchProduct(Call c)
        {
            var request = c.BodyAs<ProductMatchRequest>();
            var products = c.Read<List<StoreProductDto>>("products.json");
            bool Same(string a, string b) => !string.IsNullOrWhiteSpace(a) && string.Equals(a.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
            var match = products.FirstOrDefault(p => request.Gid != Guid.Empty && p.Gid == request.Gid)
                        ?? products.FirstOrDefault(p => Same(request.Ean, p.Ean))
                        ?? products.FirstOrDefault(p => Same(request.StyleNumber, p.StyleNumber))
                        ?? products.FirstOrDefault(p => Same(request.VendorSku, p.VendorCode));
            return new ProductMatchResult
            {
                Matched = match != null,
                Gid = request.Gid,
                Ean = request.Ean,
                StyleNumber = request.StyleNumber,
                VendorSku = request.VendorSku,
                MatchedGid = match?.Gid ?? Guid.Empty,
                MatchedEan = match?.Ean,
                MatchedStyleNumber = match?.StyleNumber,
            };
        }

        /// <summary>
        /// A pull is needed when the product files changed since the store's last pull, or when
        /// that pull had errors.
        /// </summary>
        object CheckPullStatus(Call c)
        {
            var status = c.Read<PullStatus>("pullstatus.json");
            var changed = ProductFiles.Select(c.File).Where(File.Exists).Select(File.GetLastWriteTime).DefaultIfEmpty(DateTime.MinValue).Max();
            var needed = changed != DateTime.MinValue && (status.LastPullTime == null || changed > status.LastPullTime || status.NumErrors > 0);
            return new ProductPullStatusResponse { IsPullNeeded = needed };
        }

        object UpdatePullStatus(Call c)
        {
            if (!int.TryParse(c.Query["numErrors"], out var errors))
                throw new HttpError(400, "numErrors is required");
            c.Write("pullstatus.json", new PullStatus { LastPullTime = DateTime.Now, NumErrors = errors });
            return null;
        }

        PriceListDto LoadPriceList(Call c)
        {
            var file = c.File("pricelist.json");
            if (!File.Exists(file))
                throw new HttpError(404, $"Store {c.Store.Id} has no price list (pricelist.json)");
            return ReadJson(file, () => new PriceListDto());
        }

        object PriceListRev(Call c)
        {
            // A store without a price list gets no summary (null), which its pull takes as nothing to pull.
            if (!File.Exists(c.File("pricelist.json")))
                return null;
            var list = LoadPriceList(c);
            return new PriceListSummaryDto { PriceListGid = list.Gid, PriceListRev = list.Rev, PriceListRevTime = list.RevTime };
        }

        object FindProductEdit(Call c, Func<ProductEditDto, bool> predicate) =>
            c.Read<List<ProductEditDto>>("productedits.json").FirstOrDefault(predicate)
            ?? throw new HttpError(404, "No such product");

        object UpdateProductEdit(Call c)
        {
            var product = c.BodyAs<ProductEditDto>();
            if (product.Gid == Guid.Empty)
                throw new HttpError(400, "Gid is required");
            var products = c.Read<List<ProductEditDto>>("productedits.json");
            var old = products.FirstOrDefault(p => p.Gid == product.Gid);
            products.Remove(old);
            product.Id = old?.Id ?? products.Select(p => p.Id ?? 0).DefaultIfEmpty(0).Max() + 1;
            products.Add(product);
            c.Write("productedits.json", products);
            return null;
        }

        object UploadProductImage(Call c)
        {
            var request = c.BodyAs<ProductImageUploadRequest>();
            if (request.ImageData == null || request.ImageData.Length == 0)
                return new ResultsDto().WithError("No image data");
            var code = string.Concat((request.ImageTypeCode ?? "image").Where(char.IsLetterOrDigit));
            var file = c.File(Path.Combine("images", $"{request.ProductGid}-{request.Sequence}-{code}"));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, request.ImageData);
            return new ResultsDto { Message = $"{request.ImageData.Length} bytes kept" };
        }

        /// <summary>The cloud-managed list cloudmanaged/&lt;entity&gt;.json, as laid there (empty when missing).</summary>
        object CloudManagedEntities(Call c)
        {
            var name = c["entity"];
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains(".."))
                throw new HttpError(400, "Bad entity name");
            return ReadJson(c.File(Path.Combine("cloudmanaged", name + ".json")), () => new JArray());
        }

        #endregion

        #region Transfers and adjustments

        List<InterStoreTransferDto> LoadTransfers() => ReadJson(Path.Combine(DataFolder, "transfers.json"), () => new List<InterStoreTransferDto>());

        void SaveTransfers(List<InterStoreTransferDto> transfers) => WriteJson(Path.Combine(DataFolder, "transfers.json"), transfers);

        static InterStoreTransferDto VisibleTransfer(Call c, List<InterStoreTransferDto> transfers, int? id)
        {
            var transfer = transfers.FirstOrDefault(t => t.Id == id);
            if (transfer == null || (transfer.SendingStore?.Id != c.Store.Id && transfer.ReceivingStore?.Id != c.Store.Id))
                throw new HttpError(404, $"No transfer {id} of store {c.Store.Id}");
            return transfer;
        }

        object CreateTransfer(Call c)
        {
            var dto = c.BodyAs<InterStoreTransferCreateDto>();
            var stores = LoadStores();
            // The store client sends no SendingStoreId: the sender is then the calling store.
            var sending = stores.FirstOrDefault(s => s.Id == (dto.SendingStoreId == 0 ? c.Store.Id : dto.SendingStoreId));
            var receiving = stores.FirstOrDefault(s => s.Id == dto.ReceivingStoreId);
            if (sending == null || receiving == null)
                throw new HttpError(400, "Sending and receiving stores must be stores of stores.json");
            if (sending.Id != c.Store.Id)
                throw new HttpError(403, "A store creates only transfers it sends");
            if (sending.Id == receiving.Id)
                throw new HttpError(400, "A store can't transfer to itself");
            var transfers = LoadTransfers();
            var transfer = new InterStoreTransferDto
            {
                Id = transfers.Select(t => t.Id ?? 0).DefaultIfEmpty(0).Max() + 1,
                TransferNumber = dto.TransferNumber,
                SendingStore = sending.AsTransferStore(),
                ReceivingStore = receiving.AsTransferStore(),
                TransferType = dto.TransferType,
                TransferState = (int)TransferState.Draft,
                CreatedDate = DateTime.Now,
                Items = new List<InterStoreTransferItemDto>(),
            };
            transfers.Add(transfer);
            SaveTransfers(transfers);
            return transfer;
        }

        /// <summary>
        /// Sent: the sending store lists what it sends (by style number). Received: the receiving
        /// store lists what arrived, against the lines sent.
        /// </summary>
        object MoveTransfer(Call c, TransferState state)
        {
            var dto = c.BodyAs<InterStoreTransferSentDto>();
            var transfers = LoadTransfers();
            var transfer = VisibleTransfer(c, transfers, dto.Id);
            var items = dto.Items ?? new List<InterStoreTransferSentItemDto>();
            var products = c.Read<List<StoreProductDto>>("products.json");
            if (state == TransferState.Sent)
            {
                if (transfer.SendingStore.Id != c.Store.Id || transfer.TransferState >= (int)TransferState.Sent)
                    throw new HttpError(409, $"Transfer {transfer.Id} can't be sent by store {c.Store.Id} in state {(TransferState)transfer.TransferState}");
                transfer.Items = items.GroupBy(i => i.StyleNumber).Select(g => new InterStoreTransferItemDto
                {
                    StyleNumber = g.Key,
                    ProductGid = products.FirstOrDefault(p => p.StyleNumber == g.Key)?.Gid ?? Guid.Empty,
                    QtySent = g.Sum(i => i.Qty),
                }).ToList();
                transfer.SentDate = dto.TransferDate ?? DateTime.Now;
                transfer.TrackingNumber = dto.TrackingNumber ?? transfer.TrackingNumber;
            }
            else
            {
                if (transfer.ReceivingStore.Id != c.Store.Id || transfer.TransferState != (int)TransferState.Sent)
                    throw new HttpError(409, $"Transfer {transfer.Id} can't be received by store {c.Store.Id} in state {(TransferState)transfer.TransferState}");
                foreach (var group in items.GroupBy(i => i.StyleNumber))
                {
                    var line = transfer.Items.FirstOrDefault(i => i.StyleNumber == group.Key);
                    if (line == null)
                        transfer.Items.Add(line = new InterStoreTransferItemDto { StyleNumber = group.Key, QtySent = 0 });
                    line.QtyReceived = group.Sum(i => i.Qty);
                }
                foreach (var line in transfer.Items.Where(i => i.QtyReceived == null))
                    line.QtyReceived = 0;
                transfer.ReceivedDate = dto.TransferDate ?? DateTime.Now;
            }
            transfer.TransferState = (int)state;
            SaveTransfers(transfers);
            return transfer;
        }

        /// <summary>
        /// Sets the state of one line of adjustments.json (a list of runs with their Details)
        /// as the store reports it, and the run's state from its lines.
        /// </summary>
        object UpdateAdjustment(Call c)
        {
            var dto = JObject.Parse(c.Body);
            if ((string)dto["ApiKey"] != c.Store.ApiKey)
                return new { Updated = false, Message = "ApiKey does not match" };
            var runs = ReadJson(c.File("adjustments.json"), () => new JArray());
            var run = runs.OfType<JObject>().FirstOrDefault(r => (int?)r["Id"] == (int?)dto["AdjustmentId"]);
            var detail = (run?["Details"] as JArray)?.OfType<JObject>().FirstOrDefault(d => (int?)d["Id"] == (int?)dto["DetailId"]);
            if (detail == null)
                return new { Updated = false, Message = $"No adjustment {dto["AdjustmentId"]} line {dto["DetailId"]}" };
            detail["State"] = dto["NewState"];
            detail["StoreTransactionMasterId"] = dto["StoreTransactionMasterId"];
            detail["ErrorMessage"] = dto["ErrorMessage"];
            var states = run["Details"].Select(d => (int?)d["State"] ?? 0).ToList();
            // Run states: 0 none created, 10 some, 11 all; a failed line (19) marks the run erroring (999).
            run["HasErrors"] = states.Contains(19);
            run["State"] = states.Contains(19) ? 999 : states.All(s => s >= 10) ? 11 : states.Any(s => s >= 10) ? 10 : 0;
            WriteJson(c.File("adjustments.json"), runs);
            return new { Updated = true, Message = $"Line {dto["DetailId"]} is now {dto["NewState"]}" };
        }

        #endregion
    }
}
