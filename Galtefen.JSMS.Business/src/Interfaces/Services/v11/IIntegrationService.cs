using System;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Interfaces.Contracts;

namespace Galtefen.JSMS.Business.Interfaces.Services.v11
{
    [ServiceContract(Namespace = "http://interfaces.synevo.com/charm/11/0", Name = "IntegrationService")]
    [ServiceKnownType(typeof(List<BookDTO>))]    
    [IntegrationInvokerBehavior]
    public interface IIntegrationService : IPaymentProcessingService
    {
        /// <summary>
        /// Obtains the server version.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "version", ResponseFormat = WebMessageFormat.Json)]
        string version();

        /// <summary>
        /// Create a session with Tclapp
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="password">Password</param>
        /// <returns>The AuthenticationResultsDTO</returns>
        [OperationContract]
        [WebGet(UriTemplate = "beginSession?u={userName}&p={password}", ResponseFormat = WebMessageFormat.Json)]
        AuthenticationResultsDTO[] beginSession(String userName, String password);

        /// <summary>
        /// Check for current valid login session.
        /// </summary>
        /// <returns>The AuthenticationResultsDTO</returns>
        [OperationContract]
        [WebGet(UriTemplate = "resumeSession", ResponseFormat = WebMessageFormat.Json)]
        AuthenticationResultsDTO[] resumeSession();

        /// <summary>
        /// Create a session with Tclapp
        /// </summary>
        /// <param name="request">The authentication request</param>
        /// <returns>The AuthenticationResultsDTO</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "sessionRequest", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        AuthenticationResultsDTO[] sessionRequest(AuthenticationRequestDTO request);

        /// <summary>
        /// Get info about the version of the webService.
        /// </summary>
        /// <param name="version">The version that you are calling this function with.</param>
        /// <returns>Info about the webService version and if the call succeded</returns>
        [OperationContract]
        [WebGet(UriTemplate = "ping?v={version}", ResponseFormat = WebMessageFormat.Json)]
        PingResultsDTO[] ping(String version);

        /// <summary>
        /// Get List of books on this system
        /// </summary>
        /// <returns>The list of books</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/books", ResponseFormat = WebMessageFormat.Json)]
        List<BookDTO> getBooks();

        /// <summary>
        /// Get a book by code
        /// </summary>
        /// <param name="code">The book code</param>
        /// <returns>Book</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/books/codes/{code}", ResponseFormat = WebMessageFormat.Json)]
        BookDTO getBookByCode(String code);

        /// <summary>
        /// Gets the book that backs Ixmezo in the system
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/books/special/ixmezo", ResponseFormat = WebMessageFormat.Json)]
        BookDTO getIxmezoBook();

        /// <summary>
        /// Get List products.
        /// </summary>
        /// <returns>The list of products</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/products", ResponseFormat = WebMessageFormat.Json)]
        List<ProductDTO> getProducts();

        /// <summary>
        /// Gets a product image
        /// </summary>
        /// <param name="productId">ProductId (guid) of the product</param>
        /// <param name="imageType">Image type(full, thumb)</param>
        [OperationContract]
        [WebGet(UriTemplate = "/products/{productId}/images/{imageType}", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream getProductImage(String productId, String imageType);

        /// <summary>
        /// Finds products that match a string query.  This webcall can be used for 
        /// product lookup functions such as an autocomplete search box.
        /// </summary>
        /// <param name="query">The value that is being searched for</param>
        /// <returns>Multiple list objects</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/products/search?q={query}", ResponseFormat = WebMessageFormat.Json)]
        List<ProductSearchResultDTO> searchForProduct(String query);

        /// <summary>
        /// Find product with a matching guid
        /// </summary>
        /// <param name="guid">The guid to search for</param>
        /// <returns>Array of products</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/products/guid/{guid}", ResponseFormat = WebMessageFormat.Json)]
        ProductDTO[] getProductByGid(String guid);

        /// <summary>
        /// Gets a list of all product locations in the system
        /// </summary>
        /// <returns>The locations</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/productLocations", ResponseFormat = WebMessageFormat.Json)]
        ProductLocationDTO[] getProductLocations();

        /// <summary>
        /// Get a list of locations (and quantities) for product
        /// </summary>
        /// <param name="guid">The guid of the product</param>
        [OperationContract]
        [WebGet(UriTemplate = "/products/guid/{guid}/inventory", ResponseFormat = WebMessageFormat.Json)]
        ProductInventoryDTO[] getProductInventory(String guid);

        /// <summary>
        /// Returns a list of related products that can be substituted.
        /// </summary>
        /// <param name="guid">The product to get the list for</param>
        [OperationContract]
        [WebGet(UriTemplate = "/products/guid/{guid}/related", ResponseFormat = WebMessageFormat.Json)]
        ProductDTO[] getRelatedProductInventory(String guid);

        /// <summary>
        /// Returns a list of suggested products that can be substituted for lost sales.
        /// </summary>
        /// <param name="guid">The product to get the list for</param>
        [OperationContract]
        [WebGet(UriTemplate = "/products/guid/{guid}/suggested", ResponseFormat = WebMessageFormat.Json)]
        ProductDTO[] getSuggestedProductInventory(String guid);

        /// <summary>
        /// Finds customers that match a string query.  This webcall can be used for 
        /// product customer up functions such as an autocomplete search box.
        /// </summary>
        /// <param name="query">The value that is being searched for</param>
        /// <returns>Multiple list objects</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/customers/search?q={query}", ResponseFormat = WebMessageFormat.Json)]
        List<CustomerSearchResultDTO> searchForCustomer(String query);

        /// <summary>
        /// Get customer with selected guid
        /// </summary>
        /// <param name="guid">The customer guid to look for</param>
        /// <returns>List of customers</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/customers/guid/{guid}", ResponseFormat = WebMessageFormat.Json)]
        CustomerDTO[] getCustomerByGuid(String guid);

        /// <summary>
        /// Updates a customer
        /// </summary>
        /// <param name="customer">The customer that goes it</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/customers/save", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] updateCustomer(CustomerDTO customer);

        /// <summary>
        /// Get items that are returnable for a certain customer.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/customers/guid/{guid}/returnable", ResponseFormat = WebMessageFormat.Json)]
        InvoiceReturnItemDTO[] getReturnableListForCustomer(String guid);

        /// <summary>
        /// Sets a pickup item as pickedup
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/pickups/pickedup/{guid}", ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] setAsPickedup(String guid);

        /// <summary>
        /// Returns a pickup by order number..
        /// </summary>
        /// <param name="query">The order number to search for.</param>
        /// <returns>Multiple list objects</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/pickups/search?q={query}", ResponseFormat = WebMessageFormat.Json)]
        List<PickupListItemDTO> searchForPickup(String query);

        /// <summary>
        /// Retrieves an invoice by guid.
        /// </summary>
        /// <param name="guid">The guid to lookup</param>
        [OperationContract]
        [WebGet(UriTemplate = "/invoices/guid/{guid}", ResponseFormat = WebMessageFormat.Json)]
        InvoiceDTO[] getInvoiceByGid(String guid);

        /// <summary>
        /// Saves an invoice
        /// </summary>
        /// <param name="invoice">The item to save </param>
        /// <returns>The save results</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/invoices/save", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInvoice(InvoiceDTO invoice);

        /// <summary>
        /// Saves and accounts payment according to paymentGuid parameter.
        /// </summary>
        /// <param name="invoice">Invoice to be saved</param>
        /// <param name="guid">Guid of payment</param>
        /// <returns>Operation status and result invoice object</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/invoices/saveAndPostPayment?paymentGuid={guid}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInvoiceAndPostPayment(InvoiceDTO invoice, String guid);

        /// <summary>
        /// Saves invoice and drives payment transaction through attached payment system according to payment type. For example, for
        /// credit card payments an actual transaction against the processor's web service will take place.
        /// </summary>
        /// <param name="invoice">Invoice to be saved</param>
        /// <param name="guid">Guid of payment</param>
        /// <param name="terminalCode">Termina code</param>
        /// <returns>Payment process results dto</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/invoices/saveAndProcessPayment?paymentGuid={guid}&terminalCode={terminalCode}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInvoiceAndProcessPayment(InvoiceDTO invoice, String guid, String terminalCode);

        /// <summary>
        /// Save invoice and send to external processing. Used for sending layaways or special orders to the main
        /// POS Hub for processing through main POS
        /// </summary>
        /// <param name="invoice">The invoice to save</param>
        /// <returns>The result</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/invoices/saveAndSendToExternal", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInvoiceAndSendToExternal(InvoiceDTO invoice);

        /// <summary>
        /// Converts a given invoice to layaway.
        /// </summary>
        /// <param name="invoice">The invoice to convert</param>
        /// <returns>The result of the conversion</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/invoices/convertToLayaway", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] convertToLayway(InvoiceDTO invoice);

        /// <summary>
        /// Returns a list of parked lightspeed invoices
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/parkedInvoices", ResponseFormat = WebMessageFormat.Json)]
        ParkedInvoiceDTO[] getParkedInvoices();

        /// <summary>
        /// Get the list of products for an invoice
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/invoices/guid/{guid}/products", ResponseFormat = WebMessageFormat.Json)]
        ProductDTO[] getProductsForInvoice(String guid);

        /// <summary>
        /// Gets the current invoice completion status
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/invoices/guid/{guid}/complete", ResponseFormat = WebMessageFormat.Json)]
        NamedDTO[] getInvoiceComplete(String guid);

        /// <summary>
        /// Gets a payment request by request global id
        /// </summary>
        /// <param name="guid">Global id of the payment request</param>
        /// <returns>Request status results list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/paymentRequest/{guid}/status", ResponseFormat = WebMessageFormat.Json)]
        RequestStatusDTO[] getPaymentRequestStatus(String guid);

        /// <summary>
        /// Gets a payment request by payment gid
        /// </summary>
        /// <param name="guid">Global id of the payment</param>
        /// <returns>Payment process request results list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/paymentRequest/{guid}", ResponseFormat = WebMessageFormat.Json)]
        PaymentProcessRequestDTO[] getPaymentRequest(String guid);

        /// <summary>
        /// Create lightspeed paymentDevice request and save it in DB to be handled by the payment device listener thread.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/paymentRequest", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] beginPaymentRequest(PaymentProcessRequestDTO request);

        /// <summary>
        /// Gets an image of the designated payment signature (if any)
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/invoicePayment/{guid}/signature", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream getPaymentSignatureImage(String guid);

        /// <summary>
        /// Get the address types for this system
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/addressTypes", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getAddressTypes();

        /// <summary>
        /// Get the states 
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/states", ResponseFormat = WebMessageFormat.Json)]
        StateLookupDTO[] getStates();

        /// <summary>
        /// Get the cities
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/cities", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getCities();

        /// <summary>
        /// Get the international cities
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/icities", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getICities();

        /// <summary>
        /// Get the provinces 
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/provinces", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getProvinces();

        /// <summary>
        /// Get the countries
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/countries", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getCountries();

        /// <summary>
        /// Get the phone types for this system
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/phoneTypes", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getPhoneTypes();

        /// <summary>
        /// Get the payment types and available payment types for this system
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/lookups/paymentTypes", ResponseFormat = WebMessageFormat.Json)]
        LookupDTO[] getPaymentTypes();

        /// <summary>
        /// Gets a list of configured casd rawers
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/cashDrawers", ResponseFormat = WebMessageFormat.Json)]
        CashDrawerDTO[] getCashDrawers();

        /// <summary>
        /// Opens a cash drawer
        /// </summary>
        /// <param name="id">The code of the cash drawer to open</param>
        [OperationContract]
        [WebGet(UriTemplate = "/cashDrawers/open?id={id}")]
        void openCashDrawer(int id);

        /// <summary>
        /// Gets a list of configured credit card terminals
        /// </summary>
        /// <returns>List of terminals</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/terminals", ResponseFormat = WebMessageFormat.Json)]
        CreditCardTerminalDTO[] getTerminals();

        /// <summary>
        /// Returns a list of configured receipt printers.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/printers/receipt", ResponseFormat = WebMessageFormat.Json)]
        PrinterDTO[] getAvailableReceiptPrinters();

        /// <summary>
        /// Prints a gift receipt for the specified invoice.
        /// The printer will receive two print jobs, one with a soldTo address (signature) and one without (giftReceipt).
        /// </summary>
        /// <param name="invoiceGuid">The invoice guid to print</param>
        /// <param name="printer">The printer to send the reciept to</param>
        /// <param name="count">How many copies to print</param>
        /// <returns>The results of the update operation</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/printers/printInvoiceGiftReceipt?gid={invoiceGuid}&printer={printer}&count={count}", ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] printInvoiceGiftReceipt(String invoiceGuid, String printer, int count);

        /// <summary>
        /// Prints a receipt for the specified invoice
        /// </summary>
        /// <param name="invoiceGuid">The invoice guid to print</param>
        /// <param name="printer">The printer to send the reciept to</param>
        /// <param name="count">How many copies to print</param>
        /// <returns>The results of the update operation</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/printers/printInvoiceReceipt?gid={invoiceGuid}&printer={printer}&count={count}", ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] printInvoice(String invoiceGuid, String printer, int count);

        /// <summary>
        /// Gets an invoice receipt (as pdf) by invoice guid
        /// </summary>
        /// <param name="invoiceGuid">The guid of the invoice</param>
        [OperationContract]
        [WebGet(UriTemplate = "/invoices/{invoiceGuid}/receipt", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream getInvoiceReceipt(String invoiceGuid);

        /// <summary>
        /// EMails an invoice
        /// </summary>
        /// <param name="invoiceGuid">The invoice guid to print</param>
        /// <param name="emailAddress">The email address to send it to (if null or blank it will use this customers email address)</param>
        /// <param name="updateToMatch">If true we will update the customer with this email address if none (or diferent) on export</param>
        /// <returns>The results of the update operation</returns>
        [OperationContract]
        [WebGet(UriTemplate = "/invoices/{invoiceGuid}/emailReceipt?emailAddress={emailAddress}&updateToMatch={updateToMatch}", ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] emailInvoice(String invoiceGuid, String emailAddress, String updateToMatch);

        /// <summary>
        /// Gets the top sales for bonus applications
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/stats/topSalesPeople", ResponseFormat = WebMessageFormat.Json)]
        TopSalesDTO[] getTopSalespersonForDay();

        /// <summary>
        /// Returns the details of an inventory task including a list of all items in that task
        /// </summary>
        /// <param name="guid">The GID of the inventory task</param>
        [OperationContract]
        [WebGet(UriTemplate = "/inventoryTask/guid/{guid}", ResponseFormat = WebMessageFormat.Json)]
        InventoryTaskDTO getInventoryTaskByGid(string guid);

        /// <summary>
        /// Returns a list of inventory tasks for the given user
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/inventoryTask/id/{id}", ResponseFormat = WebMessageFormat.Json)]
        InventoryTaskDTO[] getInventoryTasksByUser(string id);

        /// <summary>
        /// Returns a list of inventory tasks for the current connected user
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/inventoryTask", ResponseFormat = WebMessageFormat.Json)]
        InventoryTaskDTO[] getInventoryTasksForCurrentUser();

        /// <summary>
        /// Save an inventory task and update inventory to match.
        /// </summary>
        /// <param name="inventoryTask">The item to save </param>
        /// <returns>The save results</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/inventoryTask/save", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInventoryTask(InventoryTaskDTO inventoryTask);

        /// <summary>
        /// Save an inventory task, update inventory to task, and set to complete
        /// </summary>
        /// <param name="inventoryTask">The item to save </param>
        /// <returns>The save results</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/inventoryTask/saveAndSetToCompleted", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInventoryTaskAndSetToCompleted(InventoryTaskDTO inventoryTask);

        /// <summary>
        /// Saves a detail item for the specified task.
        /// </summary>
        /// <param name="guid">The guid of the task item</param>
        /// <param name="detail">The detail item to save</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/inventoryTask/{guid}/detail", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] saveInventoryTaskDetail(string guid, InventoryTaskDetailDTO detail);

        /// <summary>
        /// Gets a list of locations and the number of items in the daily location inventory task for that
        /// particular location.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/DailyInventoryTask/{locationGid}", ResponseFormat = WebMessageFormat.Json)]
        InventoryTaskDTO[] getLocationDailyInventoryTask(string locationGid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/productMoveRequest", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateItemResultsDTO[] postProductMoveRequest(ProductMoveRequestDTO request);

        /// <summary>
        /// Gets a list of products whose quantity on hand have changed since the time provided
        /// (This list will also include a status indicating whether those products can sell and if they are out.)
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/productInventoryCheck", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        InventoryCheckReqDTO[] productInventoryCheck(InventoryCheckReqDTO request);

        /// <summary>
        /// Returns a report showing transactions done through the main credit card terminal today (only).
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/CCReport", ResponseFormat = WebMessageFormat.Json)]
        CCReportDetailDTO[] getTodayDetailCCReport();


        // ======
        // SPECIAL FUNCTIONS USED INTERNALLY BY WEBHOST
        //

        /// <summary>
        /// Connection string
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/connectionString", ResponseFormat = WebMessageFormat.Json)]
        String connectionString();

        /// <summary>
        /// This retrieves the progress status of the system.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ultrapoll", ResponseFormat = WebMessageFormat.Json)]
        UltraPollingResultDto ultraPoll();
    }
}
