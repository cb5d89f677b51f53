/*
 * Client-side wrapper that forwards integration and payment-processing calls to a remote service
 * over WCF's web HTTP binding. A constructor takes the connection config and, when one is present,
 * calls Connect, which works out the host from the configured database location, builds the URL,
 * and creates the channel factory and channel. Forwarding calls such as version open an
 * OperationContextScope on the current channel, add the session ticket header through SetHeaders,
 * then make the remote call, so the header goes only on that request. Each later Connect replaces
 * the factory and channel together.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Interfaces.Contracts;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;
using Ninject;
using System.IO;

namespace Galtefen.JSMS.Business.Services

{
    public class IntegrationServiceProxy : IIntegrationService, IPaymentProcessingService
    {
        /// <summary>
        /// Channel created by Connect; stays null when no connection config was supplied, so
        /// Service then returns null.
        /// </summary>
        IIntegrationService _svc;
        CharmConnectionConfig _charmConnectionConfig;
        /// <summary>
        /// Kept only so that a later Connect can Abort the previous factory before it builds a new
        /// one.
        /// </summary>
        WebChannelFactory<IIntegrationService> _factory;
        /// <summary>
        /// When set, Connect puts this session's user credentials on the factory and SetHeaders
        /// adds its ticket to each scoped call.
        /// </summary>
        public IAppSession _appSession;

        /// <summary>
        /// Read fresh on every call, so a reconnect takes effect on the next call with no other
        /// change.
        /// </summary>
        IIntegrationService Service
        {
            get { return _svc; }
        }

        /// <summary>
        /// Connects only when the config service is non-null and its Config.Connection is non-null;
        /// otherwise the proxy is left with no channel.
        /// </summary>
        [Ninject.Inject]
        public IntegrationServiceProxy(IAppSession sess, ICharmConfigurationService configService)
        {
            _appSession = sess;
            if (configService != null)
            {
                _charmConnectionConfig = configService.Config.Connection;
                if (_charmConnectionConfig != null)
                {
                    Connect();
                }
            }
        }

        /// <summary>
        /// Leaves _appSession null, so Connect sets no credentials or security options and
        /// SetHeaders adds no header.
        /// </summary>
        public IntegrationServiceProxy(CharmConnectionConfig charmConnectionConfig)
        {
            this._charmConnectionConfig = charmConnectionConfig;
            if (_charmConnectionConfig != null)
            {
                Connect();
            }
        }

        /// <summary>
        /// Must run inside an OperationContextScope, because WebOperationContext.Current is bound
        /// to that scope's context. The header is added only when the session is a concrete
        /// AppSession; any other IAppSession implementation sends no ticket.
        /// </summary>
        private void SetHeaders()
        {
            if (_appSession != null)
            {
                AppSession a = _appSession as AppSession;
                if (a != null)
                {
                    WebOperationContext.Current.OutgoingRequest.Headers.Add("Authorization-Ticket", a.SessionTicket());
                }
            }
        }

        /// <summary>
        /// Builds the service URL from the database location and passes it to Connect(string).
        /// </summary>
        public void Connect()
        {
            string dbServer = "";
            if (_charmConnectionConfig.DatabaseServerType == CharmConnectionConfig.DatabaseServerTypes.RDS)
            {
                // For RDS the location is lowercased before the instance suffix is stripped, so
                // the match ignores case; for example "Host\CHARM" becomes "host\charm" and then
                // "host".
                dbServer = _charmConnectionConfig.DatabaseLocation.ToLower().Replace("\\charm", "");
            }
            else
            {
                dbServer = _charmConnectionConfig.DatabaseLocation;
            }
            // The host is the only variable part; the scheme, port and path are fixed.
            string requestPath = string.Format("http://{0}:10173/JSMSInt", dbServer);
            this.Connect(requestPath);
        }

        /// <summary>
        /// Aborts any existing factory first, so only one factory is held at a time. A new binding
        /// is built on each call.
        /// </summary>
        public void Connect(string url)
        {
            if (_factory != null)
            {
                _factory.Abort();
                _factory = null;
            }
            WebHttpBinding binding = new WebHttpBinding();
            // These security settings are applied only when a session exists; without one the
            // binding keeps its defaults.
            if (_appSession != null)
            {
                binding.Security.Mode = WebHttpSecurityMode.None;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            }
            var factory = new WebChannelFactory<IIntegrationService>(binding, new Uri(url));
            if (_appSession != null)
            {
                // Credentials come from the session's user, so a different user needs a new
                // Connect.
                factory.Credentials.UserName.UserName = _appSession.user.UserName;
                factory.Credentials.UserName.Password = _appSession.user.Password;
            }
            // The fields are assigned only after CreateChannel returns, so _factory and _svc
            // always point to the same new factory and channel.
            var channel = factory.CreateChannel();
            this._factory = factory;
            this._svc = channel;
        }

        public string version()
        {
            // The scope makes this channel's OperationContext current until it is disposed, which
            // is why SetHeaders runs inside it. Disposing it restores the previous context, so the
            // header does not leak into other calls.
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.version();
            }
        }

        public PingResultsDTO[] ping(string version)
        {
            throw new NotImplementedException();
        }

        public AuthenticationResultsDTO[] beginSession(string userName, string password)
        {
            throw new NotImplementedException();
        }

        public AuthenticationResultsDTO[] resumeSession()
        {
            throw new NotImplementedException();
        }

        public AuthenticationResultsDTO[] sessionRequest(AuthenticationRequestDTO request)
        {
            throw new NotImplementedException();
        }

        public List<BookDTO> getBooks()
        {
            throw new NotImplementedException();
        }

        public BookDTO getBookByCode(string code)
        {
            throw new NotImplementedException();
        }

        public BookDTO getIxmezoBook()
        {
            throw new NotImplementedException();
        }

        public List<ProductDTO> getProducts()
        {
            throw new NotImplementedException();
        }

        public Stream getProductImage(string productId, string imageType)
        {
            throw new NotImplementedException();
        }

        public List<ProductSearchResultDTO> searchForProduct(string query)
        {
            throw new NotImplementedException();
        }

        public ProductDTO[] getProductByGid(string guid)
        {
            throw new NotImplementedException();
        }

        public ProductLocationDTO[] getProductLocations()
        {
            throw new NotImplementedException();
        }

        public ProductInventoryDTO[] getProductInventory(string guid)
        {
            throw new NotImplementedException();
        }

        public ProductDTO[] getRelatedProductInventory(string guid)
        {
            throw new NotImplementedException();
        }

        public ProductDTO[] getSuggestedProductInventory(string guid)
        {
            throw new NotImplementedException();
        }

        public List<CustomerSearchResultDTO> searchForCustomer(string query)
        {
            throw new NotImplementedException();
        }

        public CustomerDTO[] getCustomerByGuid(string guid)
        {
            throw new NotImplementedException();
        }

        public CashDrawerDTO[] getCashDrawers()
        {
            throw new NotImplementedException();
        }

        public void openCashDrawer(int id)
        {
        }

        public UpdateItemResultsDTO[] updateCustomer(CustomerDTO customer)
        {
            throw new NotImplementedException();
        }
       
        public InvoiceReturnItemDTO[] getReturnableListForCustomer(string guid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] setAsPickedup(string guid)
        {
            throw new NotImplementedException();
        }

        public List<PickupListItemDTO> searchForPickup(string query)
        {
            throw new NotImplementedException();
        }

        public InvoiceDTO[] getInvoiceByGid(string guid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInvoiceAndSendToExternal(Galtefen.JSMS.Business.Interfaces.DTO.v11.InvoiceDTO invoice)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInvoice(Galtefen.JSMS.Business.Interfaces.DTO.v11.InvoiceDTO invoice)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInvoiceAndPostPayment(Galtefen.JSMS.Business.Interfaces.DTO.v11.InvoiceDTO invoice, string guid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInvoiceAndProcessPayment(Galtefen.JSMS.Business.Interfaces.DTO.v11.InvoiceDTO invoice, string guid, string terminalCode)
        {
            throw new NotImplementedException();
        }

        public ParkedInvoiceDTO[] getParkedInvoices()
        {
            throw new NotImplementedException();
        }

        public ProductDTO[] getProductsForInvoice(string guid)
        {
            throw new NotImplementedException();
        }

        public NamedDTO[] getInvoiceComplete(string guid)
        {
            throw new NotImplementedException();
        }

        public RequestStatusDTO[] getPaymentRequestStatus(string guid)
        {
            throw new NotImplementedException();
        }

        public PaymentProcessRequestDTO[] getPaymentRequest(string guid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] beginPaymentRequest(PaymentProcessRequestDTO request)
        {
            throw new NotImplementedException();
        }

        public Stream getPaymentSignatureImage(string guid)
        {
            throw new NotImplementedException();
        }

        public LookupDTO[] getAddressTypes()
        {
            throw new NotImplementedException();
        }

        public StateLookupDTO[] getStates()
        {
            throw new NotImplementedException();
        }

        public LookupDTO[] getCities()
        {
            throw new NotImplementedException();
        }

        LookupDTO[] IIntegrationService.getICities()
        {
            throw new NotImplementedException();
        }

        LookupDTO[] IIntegrationService.getProvinces()
        {
            throw new NotImplementedException();
        }

        LookupDTO[] IIntegrationService.getCountries()
        {
            throw new NotImplementedException();
        }

        public LookupDTO[] getPhoneTypes()
        {
            throw new NotImplementedException();
        }

        public LookupDTO[] getPaymentTypes()
        {
            throw new NotImplementedException();
        }

        public CreditCardTerminalDTO[] getTerminals()
        {
            throw new NotImplementedException();
        }

        public PrinterDTO[] getAvailableReceiptPrinters()
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] printInvoiceGiftReceipt(string invoiceGuid, string printer, int count)
        {
            throw new NotImplementedException();
        }


        public UpdateItemResultsDTO[] printInvoice(string invoiceGuid, string printer, int count)
        {
            throw new NotImplementedException();
        }

        public Stream getInvoiceReceipt(string invoiceGuid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] emailInvoice(string invoiceGuid, string emailAddress, string updateToMatch)
        {
            throw new NotImplementedException();
        }

        public TopSalesDTO[] getTopSalespersonForDay()
        {
            throw new NotImplementedException();
        }

        public InventoryTaskDTO getInventoryTaskByGid(string guid)
        {
            throw new NotImplementedException();
        }

        public InventoryTaskDTO[] getInventoryTasksByUser(string id)
        {
            throw new NotImplementedException();
        }

        public InventoryTaskDTO[] getInventoryTasksForCurrentUser()
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInventoryTask(InventoryTaskDTO inventoryTask)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInventoryTaskAndSetToCompleted(InventoryTaskDTO inventoryTask)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] saveInventoryTaskDetail(string guid, InventoryTaskDetailDTO detail)
        {
            throw new NotImplementedException();
        }

        public InventoryTaskDTO[] getLocationDailyInventoryTask(string locationGid)
        {
            throw new NotImplementedException();
        }

        public UpdateItemResultsDTO[] postProductMoveRequest(ProductMoveRequestDTO request)
        {
            throw new NotImplementedException();
        }

        public InventoryCheckReqDTO[] productInventoryCheck(InventoryCheckReqDTO request)
        {
            throw new NotImplementedException();
        }

        public CCReportDetailDTO[] getTodayDetailCCReport()
        {
            throw new NotImplementedException();
        }


        public UpdateItemResultsDTO[] convertToLayway(InvoiceDTO dto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called with no OperationContextScope and no SetHeaders, so this request carries no
        /// Authorization-Ticket header.
        /// </summary>
        public string connectionString()
        {
            return Service.connectionString();
        }

        /// <summary>
        /// Uses the same scope-and-header pattern as version, so the terminal status request
        /// carries the session ticket.
        /// </summary>
        public IEnumerable<CreditCardTerminalDTO> GetTerminalStatus()
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.GetTerminalStatus();
            }
        }

        /// <summary>
        /// Sends the payment request with the session ticket attached and returns the service's
        /// single result.
        /// </summary>
        public UpdateItemResultsDTO BeginProcessing(PaymentProcessRequestDTO legacyRequest)
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.BeginProcessing(legacyRequest);
            }
        }

 
        /// <summary>
        /// Cancels the request with this id on the remote side. It returns nothing, so the caller
        /// sees a failure only if the call throws.
        /// </summary>
        public void CancelProcessingRequest(Guid gid)
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                Service.CancelProcessingRequest(gid);
            }
        }

        /// <summary>
        /// Gets the status of one request by its id, with the ticket header attached.
        /// </summary>
        public RequestStatusDTO GetRequestStatus(Guid gid)
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.GetRequestStatus(gid);
            }
        }

        /// <summary>
        /// Gets a finished request by its id, with the ticket header attached.
        /// </summary>
        public PaymentProcessRequestDTO GetCompletedRequest(Guid gid)
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.GetCompletedRequest(gid);
            }
        }

        /// <summary>
        /// Runs a poll with the ticket header attached, in the same way as the other scoped calls.
        /// </summary>
        public UltraPollingResultDto ultraPoll()
        {
            using (var scope = new OperationContextScope((IContextChannel)Service))
            {
                SetHeaders();
                return Service.ultraPoll();
            }
        }
    }
}
