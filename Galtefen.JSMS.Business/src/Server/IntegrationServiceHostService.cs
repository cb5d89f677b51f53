/*
 * Serves one shared instance of this class as a REST endpoint. StartHost wraps it in a
 * WebServiceHost, opens the host and then starts the ServiceBase thread, whose loop has no work
 * here. Every operation is a one-line delegation: read and lookup calls build a fresh
 * IntegrationManager, payment calls go to the injected payment service, and the rest throw. String
 * ids in the contract are parsed to Guid or int at this boundary, and single results are wrapped
 * in one-element arrays to fit the contract's array shapes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Galtefen.JSMS.Business.Server.Common;
using Galtefen.JSMS.Business.Server.PaymentProcessing;
using Galtefen.JSMS.Business.Services.Framework.Services.Application;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using Galtefen.JSMS.Business.WebServices;

namespace Galtefen.JSMS.Business.Server
{
    /// <summary>
    /// The integration service: IIntegrationService as REST (JSON) at http://localhost:10173/JSMSInt,
    /// the address IntegrationServiceProxy calls. Each call runs as the user of the session ticket
    /// the caller sends (IntegrationInvokerBehavior); the data calls go through IntegrationManager
    /// and the payment calls to the server's payment processing service. The operations no client
    /// here calls (IntegrationServiceProxy throws for them too) answer NotSupportedException.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class IntegrationServiceHostService : HostedServiceBase<IIntegrationService>, IIntegrationService
    {
        /// <summary>
        /// Every concurrent call shares this field; it is set once in the constructor and never
        /// reassigned, so reading it needs no locking.
        /// </summary>
        private readonly ServerPaymentProcessingService _paymentProcessing;

        public IntegrationServiceHostService(ApplicationManager appManager, ServerPaymentProcessingService paymentProcessing)
        {
            _paymentProcessing = paymentProcessing;
            ServiceName = "Charm Integration Service";
            // CreateHost reads this when StartHost runs, so it must be set before Start; changing
            // it moves the listening address for every caller.
            Uri = "http://localhost:10173/JSMSInt";
        }

        /// <summary>
        /// Opens the REST host and starts the service thread.
        /// </summary>
        public new void Start()
        {
            // Hides ServiceBase.Start rather than overriding it, so the host opens only when Start
            // is called through an IntegrationServiceHostService reference; a call through a
            // ServiceBase reference starts the thread with no listener. Because the host opens
            // first, a failing Open starts no service thread.
            StartHost();
        }

        protected override ServiceHost CreateHost()
        {
            // Replaces the SOAP host of HostedServiceBase: WebHttpBinding with WebHttpBehavior
            // maps each operation to a plain HTTP request. Passing this as the singleton instance
            // is why the class is marked InstanceContextMode.Single, since WCF rejects a singleton
            // host otherwise.
            var host = new WebServiceHost(this, new Uri(Uri));
            host.AddServiceEndpoint(typeof(IIntegrationService), new WebHttpBinding(), "").Behaviors.Add(new WebHttpBehavior());
            return host;
        }

        private IntegrationManager Manager()
        {
            // Builds a new manager on every call, so concurrent requests share no manager state.
            // The IAppSession is resolved at call time and cast to the concrete AppSession, which
            // throws InvalidCastException if another implementation is registered.
            return new IntegrationManager((AppSession)ServiceLocator.Resolve<IAppSession>());
        }

        /// <summary>
        /// The five typed payment members forward unchanged. The contract operations getTerminals,
        /// getPaymentRequestStatus, getPaymentRequest and beginPaymentRequest reuse them, so both
        /// paths reach the same payment requests.
        /// </summary>
        public IEnumerable<CreditCardTerminalDTO> GetTerminalStatus() => _paymentProcessing.GetTerminalStatus();
        public UpdateItemResultsDTO BeginProcessing(PaymentProcessRequestDTO legacyRequest) => _paymentProcessing.BeginProcessing(legacyRequest);
        public void CancelProcessingRequest(Guid gid) => _paymentProcessing.CancelProcessingRequest(gid);
        public RequestStatusDTO GetRequestStatus(Guid gid) => _paymentProcessing.GetRequestStatus(gid);
        public PaymentProcessRequestDTO GetCompletedRequest(Guid gid) => _paymentProcessing.GetCompletedRequest(gid);

        public string version() => typeof(IntegrationServiceHostService).Assembly.GetName().Version.ToString();
        /// <summary>
        /// Each unsupported operation names itself through nameof in the exception, so a caller can
        /// see which call was refused.
        /// </summary>
        public AuthenticationResultsDTO[] beginSession(String userName, String password) => throw new NotSupportedException(nameof(beginSession));
        public AuthenticationResultsDTO[] resumeSession() => throw new NotSupportedException(nameof(resumeSession));
        public AuthenticationResultsDTO[] sessionRequest(AuthenticationRequestDTO request) => throw new NotSupportedException(nameof(sessionRequest));
        public PingResultsDTO[] ping(String version) => throw new NotSupportedException(nameof(ping));
        public List<BookDTO> getBooks() => Manager().getBooks();
        public BookDTO getBookByCode(String code) => Manager().getBookByCode(code);
        public BookDTO getIxmezoBook() => Manager().getIxmezoBook();
        public List<ProductDTO> getProducts() => Manager().getAllWebVisibleProducts();
        /// <summary>
        /// Both strings go through int.Parse: productId "42" and imageType "1" become 42 and 1. An
        /// empty or non-numeric value throws FormatException, and a value beyond Int32 throws
        /// OverflowException, before the manager is reached.
        /// </summary>
        public Stream getProductImage(String productId, String imageType) => Manager().getProductImage(int.Parse(productId), int.Parse(imageType));
        public List<ProductSearchResultDTO> searchForProduct(String query) => Manager().searchProductByStyleNumberAndTitle(query);
        /// <summary>
        /// Guid.Parse rejects a malformed id with FormatException. A valid id yields an array of
        /// exactly one element, holding whatever the manager returns, null included.
        /// </summary>
        public ProductDTO[] getProductByGid(String guid) => new[] { Manager().getProductByGid(Guid.Parse(guid)) };
        public ProductLocationDTO[] getProductLocations() => Manager().getAllProductLocations();
        public ProductInventoryDTO[] getProductInventory(String guid) => throw new NotSupportedException(nameof(getProductInventory));
        public ProductDTO[] getRelatedProductInventory(String guid) => throw new NotSupportedException(nameof(getRelatedProductInventory));
        public ProductDTO[] getSuggestedProductInventory(String guid) => throw new NotSupportedException(nameof(getSuggestedProductInventory));
        public List<CustomerSearchResultDTO> searchForCustomer(String query) => Manager().searchCustomerByEmailAndName(query);
        public CustomerDTO[] getCustomerByGuid(String guid) => new[] { Manager().getCustomerByGid(Guid.Parse(guid)) };
        public UpdateItemResultsDTO[] updateCustomer(CustomerDTO customer) => throw new NotSupportedException(nameof(updateCustomer));
        public InvoiceReturnItemDTO[] getReturnableListForCustomer(String guid) => throw new NotSupportedException(nameof(getReturnableListForCustomer));
        public UpdateItemResultsDTO[] setAsPickedup(String guid) => throw new NotSupportedException(nameof(setAsPickedup));
        public List<PickupListItemDTO> searchForPickup(String query) => throw new NotSupportedException(nameof(searchForPickup));
        public InvoiceDTO[] getInvoiceByGid(String guid) => new[] { Manager().getInvoiceByGid(Guid.Parse(guid)) };
        public UpdateItemResultsDTO[] saveInvoice(InvoiceDTO invoice) => throw new NotSupportedException(nameof(saveInvoice));
        public UpdateItemResultsDTO[] saveInvoiceAndPostPayment(InvoiceDTO invoice, String guid) => throw new NotSupportedException(nameof(saveInvoiceAndPostPayment));
        public UpdateItemResultsDTO[] saveInvoiceAndProcessPayment(InvoiceDTO invoice, String guid, String terminalCode) => throw new NotSupportedException(nameof(saveInvoiceAndProcessPayment));
        public UpdateItemResultsDTO[] saveInvoiceAndSendToExternal(InvoiceDTO invoice) => throw new NotSupportedException(nameof(saveInvoiceAndSendToExternal));
        public UpdateItemResultsDTO[] convertToLayway(InvoiceDTO invoice) => throw new NotSupportedException(nameof(convertToLayway));
        public ParkedInvoiceDTO[] getParkedInvoices() => Manager().getParkedInvoices();
        /// <summary>
        /// Returns the manager's array as it is rather than wrapping it, so one invoice guid can
        /// bring back zero or many products.
        /// </summary>
        public ProductDTO[] getProductsForInvoice(String guid) => Manager().getProductsForInvoice(Guid.Parse(guid));
        public NamedDTO[] getInvoiceComplete(String guid) => throw new NotSupportedException(nameof(getInvoiceComplete));
        /// <summary>
        /// Parses the guid and wraps the single status from GetRequestStatus in a one-element
        /// array. getPaymentRequest and beginPaymentRequest below follow the same pattern.
        /// </summary>
        public RequestStatusDTO[] getPaymentRequestStatus(String guid) => new[] { GetRequestStatus(Guid.Parse(guid)) };
        public PaymentProcessRequestDTO[] getPaymentRequest(String guid) => new[] { GetCompletedRequest(Guid.Parse(guid)) };
        public UpdateItemResultsDTO[] beginPaymentRequest(PaymentProcessRequestDTO request) => new[] { BeginProcessing(request) };
        public Stream getPaymentSignatureImage(String guid) => throw new NotSupportedException(nameof(getPaymentSignatureImage));
        /// <summary>
        /// Lookup lists are fetched fresh through a new manager on every request; nothing is cached
        /// at this layer.
        /// </summary>
        public LookupDTO[] getAddressTypes() => Manager().getAllAddressTypes();
        public StateLookupDTO[] getStates() => Manager().getAllStates();
        public LookupDTO[] getCities() => Manager().getAllCities();
        public LookupDTO[] getICities() => Manager().getAllICities();
        public LookupDTO[] getProvinces() => Manager().getAllProvinces();
        public LookupDTO[] getCountries() => Manager().getAllCountries();
        public LookupDTO[] getPhoneTypes() => Manager().getAllPhoneTypes();
        public LookupDTO[] getPaymentTypes() => Manager().getAllPaymentTypes();
        public CashDrawerDTO[] getCashDrawers() => throw new NotSupportedException(nameof(getCashDrawers));
        public void openCashDrawer(int id) => throw new NotSupportedException(nameof(openCashDrawer));
        /// <summary>
        /// Turns the terminal sequence into an array so the serializer receives a fixed snapshot.
        /// </summary>
        public CreditCardTerminalDTO[] getTerminals() => GetTerminalStatus().ToArray();
        public PrinterDTO[] getAvailableReceiptPrinters() => throw new NotSupportedException(nameof(getAvailableReceiptPrinters));
        public UpdateItemResultsDTO[] printInvoiceGiftReceipt(String invoiceGuid, String printer, int count) => throw new NotSupportedException(nameof(printInvoiceGiftReceipt));
        public UpdateItemResultsDTO[] printInvoice(String invoiceGuid, String printer, int count) => throw new NotSupportedException(nameof(printInvoice));
        public Stream getInvoiceReceipt(String invoiceGuid) => throw new NotSupportedException(nameof(getInvoiceReceipt));
        public UpdateItemResultsDTO[] emailInvoice(String invoiceGuid, String emailAddress, String updateToMatch) => throw new NotSupportedException(nameof(emailInvoice));
        public TopSalesDTO[] getTopSalespersonForDay() => throw new NotSupportedException(nameof(getTopSalespersonForDay));
        public InventoryTaskDTO getInventoryTaskByGid(string guid) => throw new NotSupportedException(nameof(getInventoryTaskByGid));
        public InventoryTaskDTO[] getInventoryTasksByUser(string id) => throw new NotSupportedException(nameof(getInventoryTasksByUser));
        public InventoryTaskDTO[] getInventoryTasksForCurrentUser() => throw new NotSupportedException(nameof(getInventoryTasksForCurrentUser));
        public UpdateItemResultsDTO[] saveInventoryTask(InventoryTaskDTO inventoryTask) => throw new NotSupportedException(nameof(saveInventoryTask));
        public UpdateItemResultsDTO[] saveInventoryTaskAndSetToCompleted(InventoryTaskDTO inventoryTask) => throw new NotSupportedException(nameof(saveInventoryTaskAndSetToCompleted));
        public UpdateItemResultsDTO[] saveInventoryTaskDetail(string guid, InventoryTaskDetailDTO detail) => throw new NotSupportedException(nameof(saveInventoryTaskDetail));
        public InventoryTaskDTO[] getLocationDailyInventoryTask(string locationGid) => throw new NotSupportedException(nameof(getLocationDailyInventoryTask));
        public UpdateItemResultsDTO[] postProductMoveRequest(ProductMoveRequestDTO request) => throw new NotSupportedException(nameof(postProductMoveRequest));
        public InventoryCheckReqDTO[] productInventoryCheck(InventoryCheckReqDTO request) => throw new NotSupportedException(nameof(productInventoryCheck));
        public CCReportDetailDTO[] getTodayDetailCCReport() => throw new NotSupportedException(nameof(getTodayDetailCCReport));
        /// <summary>
        /// Returns the server's XPO connection string, taken from the ServerConnectionInfo resolved
        /// at call time.
        /// </summary>
        public String connectionString() => ServiceLocator.Resolve<ServerConnectionInfo>().XpoConnectionString;
        public UltraPollingResultDto ultraPoll()
        {
            // Runs all UltraPOS polling syncs on the request thread and reports how many sales and
            // returns were pulled. Any exception becomes a result with errored set and the
            // exception message, so the caller gets a normal response instead of a WCF fault.
            try
            {
                var result = ServiceLocator.Resolve<UltraPOSInterfaceService>().DoAllPolingSync();
                return new UltraPollingResultDto { SalesPulled = result.SalesPulled, ReturnsPulled = result.ReturnsPulled };
            }
            catch (Exception ex)
            {
                return new UltraPollingResultDto { errored = true, ErrorMessage = ex.Message };
            }
        }
    }
}
