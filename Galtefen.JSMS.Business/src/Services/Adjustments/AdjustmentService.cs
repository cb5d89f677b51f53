/*
 * Pulls adjustment runs from a cloud REST API, turns each pending detail into a local invoice paid
 * by an external voucher, and reports each detail's outcome back to the cloud. Run fetches the
 * runs with a keyed GET. ProcessAdjustment sends each NotCreated detail to
 * CreateTransactionForAdjustmentDetail inside a try, then posts an update carrying either the new
 * invoice id or an error message. Each detail gets its own unit of work, so a failure leaves
 * details committed earlier in place. The nested REST helper builds a new HttpClient for every
 * request, and all of them share one cookie container and the API key header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.CharmSysCloud.Client.ClientConfig;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.Framework.Business.Services;
using Galtefen.JSMS.Business.Model;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.Adjustments
{
    using Invoice = Galtefen.JSMS.Business.Model.Invoice;
    using InvoiceDetail = Galtefen.JSMS.Business.Model.InvoiceDetail;

    /// <summary>
    /// Runs synchronously: every REST call blocks on its task with .Result, so a failed request
    /// surfaces as an AggregateException on the calling thread.
    /// </summary>
    public class AdjustmentService
    {
        /// <summary>
        /// Supplies a fresh unit of work for each detail created.
        /// </summary>
        private IAppSession _appSession;
        private CharmSysCloud.Client.ClientConfig.ICharmConfigProvider _configProvider;
        /// <summary>
        /// Created once in the constructor and used both to pull runs and to post results; its
        /// ApiKey is also put into the GET path and into every update body.
        /// </summary>
        private AdjustmentRestInterface _restInterface;

        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The REST interface reads the configuration here, once, so this instance keeps the URL
        /// and key it saw at construction.
        /// </summary>
        public AdjustmentService(IAppSession appSession, CharmConfigProvider configProvider)
        {
            _appSession = appSession;
            _configProvider = configProvider;


            _restInterface = new AdjustmentRestInterface(_configProvider);
        }

        public void Run()
        {
            _logger.Info("ADJ Service running");

            _logger.Info(" -- Pulling adjustments from cloud.");

            // The API key is part of the path, and the 600-second timeout applies only to this
            // request; a non-success status throws before any run is processed.
            AdjustmentStoreRunDto[] adjustmentsRuns = _restInterface.Get<AdjustmentStoreRunDto[]>($"/storeapi/adj/{_restInterface.ApiKey}", 600).Result;

            _logger.Info($"Received {adjustmentsRuns.Length} adjustment run(s)");

            // Runs are handled one after another; an exception escaping ProcessAdjustment stops
            // the remaining runs and skips the flush below.
            foreach (var adjk in adjustmentsRuns)
            {
                ProcessAdjustment(adjk);
            }

            // Forces buffered log targets to write before Run returns.
            LogManager.Flush();
        }

        public void ProcessAdjustment(AdjustmentStoreRunDto adj)
        {
            _logger.Info($"  --> Processing Adjustment Run {adj.Name}");

            _logger.Info($"   -- {adj.Details.Length} detail(s).");

            // Only NotCreated details are handled, so a detail already marked CreationFailed is
            // not retried here unless the cloud resets its state. The query is lazy and is
            // enumerated twice, once by Count and once by the loop.
            var details = adj.Details.Where(det => det.State == AdjustmentStoreRunDetailState.NotCreated);

            _logger.Info($"   -- {details.Count()} to process.");

            foreach (var adjDetail in details)
            {
                _logger.Info($"   -- Processing {adjDetail.Id} {adjDetail.TransactionNumber} {adjDetail.TransactionDate} {adjDetail.Amount}");

                // Identifies the run and the detail by their cloud ids; the outcome fields are
                // filled in by the try block below.
                AdjustmentRunDetailUpdateDto dto = new AdjustmentRunDetailUpdateDto
                {
                    AdjustmentId = adj.Id,
                    DetailId = adjDetail.Id,
                    ApiKey = _restInterface.ApiKey,
                    
                };

                AdjustmentRunDetailUpdateResultsDto res;

                try
                {
                    // On success the new invoice id goes back to the cloud as
                    // StoreTransactionMasterId; if creation throws, it stays null.
                    dto.StoreTransactionMasterId = CreateTransactionForAdjustmentDetail(adj, adjDetail);
                    dto.NewState = AdjustmentStoreRunDetailState.Created;

                }
                catch (ValidationFailedException vfe)
                {
                    // Each validation message is only logged; the cloud receives the generic text
                    // set below.
                    foreach (var error in (List<ValidationError>)vfe.validationErrors)
                    {
                        _logger.Error("   ** ERROR VFE: " + error.message);
                    }

                    dto.ErrorMessage = "Validation Exceptions";
                    dto.NewState = AdjustmentStoreRunDetailState.CreationFailed;

                }
                catch (Exception ex)
                {
                    _logger.Error("   ** ERROR: " + ex.Message);
                    // The raw exception message is what the cloud stores for this detail.
                    dto.ErrorMessage = ex.Message;
                    dto.NewState = AdjustmentStoreRunDetailState.CreationFailed;
                }

                // Sent after every detail, whatever the outcome. It sits outside the try, so a
                // failure here ends this run and every later run, even though the invoice may
                // already be committed.
                res = _restInterface.PostAndReceive<AdjustmentRunDetailUpdateResultsDto>("/storeapi/adj", dto).Result;

                _logger.Info($"  << Result: {res.Updated} / {res.Message}");

            }



        }

        /// <summary>
        /// Builds and posts one invoice for one detail and returns its id. Nothing is saved until
        /// CommitChanges at the end, so any throw before that discards everything, including a
        /// newly created customer.
        /// </summary>
        public int CreateTransactionForAdjustmentDetail(AdjustmentStoreRunDto adj, AdjustmentStoreRunDetailDto adjDetail)
        {
            using (UnitOfWork session = _appSession.BeginUnitOfWork())
            {
                // All three lookups use exact equality and take the first match: the product by
                // style number, the customer by last name only, and the invoice by number.
                Product adjProduct = session.Query<Product>().FirstOrDefault(p => p.styleNumber == adj.AdjustmentProduct);
                Customer adjCustomer = session.Query<Customer>().FirstOrDefault(c => c.lastName == adj.CustomerName);
                Invoice inv = session.Query<Invoice>().FirstOrDefault(c => c.invoiceNumber == adjDetail.TransactionNumber);

                if (adjProduct == null)
                {
                    throw new Exception("Adjustment Product Not Found");
                }

                // The new customer has only its last name set and is saved only with this invoice.
                // A later detail for the same run finds it by last name once this commit is done.
                if (adjCustomer == null)
                {
                    _logger.Info($"Customer {adj.CustomerName} Not Found, Creating.");
                    adjCustomer = new Customer(session)
                    {
                        lastName = adj.CustomerName
                    };
                }

                // The transaction number must not already exist. If a detail's invoice was
                // committed but its result post failed, reprocessing that detail ends here in
                // CreationFailed.
                if (inv == null)
                {
                    inv = new Invoice(session) { state = Invoice.InvoiceState.Open, gid = System.Guid.NewGuid(), IsFiscalRequired = false };
                }
                else
                {
                    throw new Exception("Invoice already exists");
                }

                // The sign of Amount shapes the line. For example, Amount -25.00 gives a
                // ReturnCredit with qty -1, listPrice 25.00 and price -25.00, while Amount 40.00
                // gives Normal, qty 1, listPrice 40.00 and price 40.00. Zero follows the positive
                // path. Both tax amounts are copied from the detail, not computed.
                InvoiceDetail detail = new InvoiceDetail(session)
                {
                    Invoice = inv,
                    invoiceDetailType = adjDetail.Amount < 0 ? InvoiceDetail.InvoiceDetailType.ReturnCredit : InvoiceDetail.InvoiceDetailType.Normal,
                    product = adjProduct,
                    qty = adjDetail.Amount < 0 ? -1 : 1,
                    listPrice = Math.Abs(adjDetail.Amount),
                    price = adjDetail.Amount,
                    widgetType = InvoiceDetail.WidgetType.Product,
                    taxable = adjProduct.Taxable,
                    Taxable2 = adjProduct.Taxable,
                    taxAmount = adjDetail.TaxAmount,
                    SecondaryTaxAmount = adjDetail.TaxAmount2
                };

                inv.details.Add(detail);

                // Uses the same sign test as the line, so a negative amount always yields a Return
                // invoice and zero yields a Sale.
                if (adjDetail.Amount < 0)
                {
                    inv.invoiceType = Invoice.InvoiceType.Return;
                }
                else
                {
                    inv.invoiceType = Invoice.InvoiceType.Sale;
                }

                inv.TaxCalculationMethod = TransactionTaxCalculationMethod.VatAfterDiscountVatAfterDiscountPrice;
                // The invoice carries the cloud transaction number exactly as given, which is also
                // what the duplicate check above searches.
                inv.invoiceNumber = adjDetail.TransactionNumber;
                inv.FinalNumberAssigned = true;
                inv.customer = adjCustomer;

                // Checked after the invoice is built but before commit, so a missing tender type
                // saves nothing.
                var TenderExternalVoucher = session.Query<TenderType>().FirstOrDefault(tt => tt.SystemPaymentType == Charm.Common.PaymentType.externalVoucher);

                if (TenderExternalVoucher == null)
                {
                    throw new Exception("External Voucher Tender Type Was Not Found");
                }

                // The payment uses Total, not Amount. For example, Amount 40, TaxAmount 4,
                // TaxAmount2 0 and Total 44 gives a 44 payment.
                InvoicePayment payment = inv.AddPayment(InvoicePayment.InvoicePaymentMethodType.externalVoucher,
                    adjDetail.Total);

                payment.TenderType = TenderExternalVoucher;
                // Order kept here: the payment is created unposted, totals are calculated, then
                // the payment is posted, and only then is the invoice checked and posted.
                payment.posted = false;

                inv.CalculateTotals();

                payment.Post();

                inv.CheckAndPostInvoice();

                // The dates are set after posting, so they override whatever posting assigned;
                // when the date is null, the posting values stay.
                if (adjDetail.TransactionDate != null)
                {
                    payment.postedDate = adjDetail.TransactionDate.Value;
                    inv.fulfilledDate = adjDetail.TransactionDate.Value;
                }

                session.CommitChanges();

                return inv.id;
            }
        }

        #region DTOs

        /// <summary>
        /// Shape of each run returned by the GET. Newtonsoft maps JSON fields onto these properties
        /// by name.
        /// </summary>
        public class AdjustmentStoreRunDto
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool HasErrors { get; set; }
            public AdjustmentStoreRunState State { get; set; }
            public AdjustmentStoreRunStatus Status { get; set; }
            public string CustomerName { get; set; }
            public string CustomerCode { get; set; }
            public string AdjustmentProduct { get; set; }

            public AdjustmentStoreRunDetailDto[] Details { get; set; }
        }

        /// <summary>
        /// Amount's sign chooses sale or return; Total becomes the voucher payment; State filters
        /// which details are processed.
        /// </summary>
        public class AdjustmentStoreRunDetailDto
        {
            public int Id { get; set; }
            public AdjustmentStoreRunDetailState State { get; set; }
            public DateTime? TransactionDate { get; set; }
            public string TransactionNumber { get; set; }
            public decimal Amount { get; set; }
            public decimal TaxAmount { get; set; }
            public decimal TaxAmount2 { get; set; }
            public decimal Total { get; set; }
            public int? StoreTransactionMasterId { get; set; }
        }

        /// <summary>
        /// Body posted to /storeapi/adj once per processed detail.
        /// </summary>
        public class AdjustmentRunDetailUpdateDto
        {
            public string ApiKey { get; set; }
            public int AdjustmentId { get; set; }
            public int DetailId { get; set; }
            public string ErrorMessage { get; set; }
            public AdjustmentStoreRunDetailState NewState { get; set; }
            public int? StoreTransactionMasterId { get; set; }
            
        }

        public class AdjustmentRunDetailUpdateResultsDto
        {
            public bool Updated { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Newtonsoft writes and reads enums as numbers by default, so these numeric values must
        /// match the cloud's.
        /// </summary>
        public enum AdjustmentStoreRunStatus
        {
            Draft = 0,
            CanCreate = 1,
            CanPost = 2
        }

        public enum AdjustmentStoreRunState
        {
            NotCreated = 0,
            SomeCreated = 10,
            AllCreated = 11,
            SomePosted = 20,
            AllPosted = 21,
            Erroring = 999
        }

        /// <summary>
        /// This service only reads NotCreated and only writes Created or CreationFailed.
        /// </summary>
        public enum AdjustmentStoreRunDetailState
        {
            NotCreated = 0,
            Created = 10,
            CreationFailed = 19,
            Posted = 20,
            PostingFailed = 29
        }
        #endregion


        /// <summary>
        /// Internal Rest Interface.
        /// </summary>
        private class AdjustmentRestInterface
        {
            /// <summary>
            /// The default API site URL, used when none is configured.
            /// </summary>
            public const string SiteUrl = "https://cloud.pos-service.example";
            private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

            /// <summary>
            /// Shared by every client from GetHttpClient, so cookies set by one response are sent
            /// with later requests.
            /// </summary>
            private readonly CookieContainer _cookieContainer;

            public string Url { get; set; }

            public string ApiKey { get; set; }

            /// <summary>
            /// Reads the config once; a blank or whitespace URL falls back to SiteUrl.
            /// </summary>
            internal AdjustmentRestInterface(ICharmConfigProvider configProvider)
            {


                CharmSysCloudClientConfig config = configProvider.GetConfig();

                ApiKey = config.ApiKey;
                Url = config.Url;

                if (string.IsNullOrWhiteSpace(Url))
                {
                    Url = SiteUrl;
                }

                _cookieContainer = new CookieContainer();

            }

            /// <summary>
            /// Returns a new client and handler on each call. Callers dispose it in a using block,
            /// which by default also disposes the handler, while the cookie container lives on.
            /// </summary>
            public HttpClient GetHttpClient()
            {
                var handler = new HttpClientHandler { CookieContainer = _cookieContainer };
                HttpClient client = new HttpClient(handler);

                client.BaseAddress = new Uri(Url);

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // Only a null key skips the header; an empty string is still sent.
                if (ApiKey != null)
                {
                    client.DefaultRequestHeaders.Add("X-APIKey", ApiKey);
                }


                // Default for POST, PUT and DELETE; Get replaces it with its own value.
                client.Timeout = TimeSpan.FromSeconds(600); // long timeout, required for syncing.

                return client;
            }

            private string RedactApiKey(string text)
            {
                if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(ApiKey))
                {
                    return text;
                }

                return text.Replace(ApiKey, "***");
            }


            /// <summary>
            /// Reads the body before checking the status so it is logged even on failure.
            /// EnsureSuccessStatusCode then throws HttpRequestException, and only a success
            /// response is parsed as JSON.
            /// </summary>
            internal async Task<TDestType> DeserializeResponse<TDestType>(HttpResponseMessage response)
            {
                _logger.Trace($"Response statuscode = {response.StatusCode}");
                // Get response into a string.
                var resp = await response.Content.ReadAsStringAsync();
                _logger.Trace($"Content received = {resp}");
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Warn($"Invalid response received from cloud {response.StatusCode}:{response.ReasonPhrase}");
                }

                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<TDestType>(resp);
            }

            /// <summary>
            /// Same as the overload below, with no way to cancel.
            /// </summary>
            internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data)
            {
                return await PostAndReceive<TDestType>(url, data, CancellationToken.None);
            }
            /// <summary>
            /// Serializes data as UTF-8 JSON. The elapsed time logged includes client creation and
            /// serialization.
            /// </summary>
            internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                _logger.Debug("PostAndReceive(" + RedactApiKey(url) + ", ...)");

                using (HttpClient client = GetHttpClient())
                {
                    var dataser = JsonConvert.SerializeObject(data);
                    _logger.Trace("Data = " + RedactApiKey(dataser));
                    StringContent strData = new StringContent(dataser, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, strData, cancellationToken);
                    _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                    return await DeserializeResponse<TDestType>(response);
                }

            }

            /// <summary>
            /// Same steps as PostAndReceive, but sent with PUT.
            /// </summary>
            internal async Task<TDestType> PutAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                _logger.Debug("PostAndReceive(" + RedactApiKey(url) + ", ...)");

                using (HttpClient client = GetHttpClient())
                {
                    var dataser = JsonConvert.SerializeObject(data);
                    _logger.Trace("Data = " + RedactApiKey(dataser));
                    StringContent strData = new StringContent(dataser, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PutAsync(url, strData, cancellationToken);
                    _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                    return await DeserializeResponse<TDestType>(response);
                }

            }

            /// <summary>
            /// Sends no body; the response is parsed like every other call.
            /// </summary>
            internal async Task<TDestType> Delete<TDestType>(string url)
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                _logger.Debug("Delete(" + RedactApiKey(url) + ", ...)");

                using (HttpClient client = GetHttpClient())
                {

                    HttpResponseMessage response = await client.DeleteAsync(url);
                    _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                    return await DeserializeResponse<TDestType>(response);
                }

            }


            /// <summary>
            /// Gives the same 600-second default as GetHttpClient unless the caller passes another
            /// value.
            /// </summary>
            internal async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds = 600)
            {
                return await Get<TDestType>(url, timeoutSeconds, CancellationToken.None);
            }


            internal async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds, CancellationToken token)
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                _logger.Trace("Get(" + RedactApiKey(url) + ")");

                using (HttpClient client = GetHttpClient())
                {
                    // HttpClient does not allow Timeout to change after its first request, which
                    // is why it is set on the fresh client before sending.
                    client.Timeout = TimeSpan.FromSeconds(timeoutSeconds);

                    HttpResponseMessage response = await client.GetAsync(url, token);
                    _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                    return await DeserializeResponse<TDestType>(response);
                }

            }


            /// <summary>
            /// Only the status code is checked; the body is never read.
            /// </summary>
            internal async Task GetWithoutReceiving(string url)
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                _logger.Debug("GetWithoutReceiving(" + RedactApiKey(url) + ")");

                using (HttpClient client = GetHttpClient())
                {

                    HttpResponseMessage response = await client.GetAsync(url);
                    _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                    response.EnsureSuccessStatusCode();
                }

            }

            /// <summary>
            /// Posts without logging or reading the response; only a non-success status raises an
            /// error.
            /// </summary>
            internal async Task Post(string url, object data)
            {
                using (HttpClient client = GetHttpClient())
                {
                    StringContent strData = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, strData);
                    response.EnsureSuccessStatusCode();
                }
            }
        }
    }
}
