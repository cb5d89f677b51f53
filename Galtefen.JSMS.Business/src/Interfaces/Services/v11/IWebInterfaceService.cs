using System;
using System.Collections.Generic;
using System.ServiceModel;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System.ServiceModel.Web;

namespace Galtefen.JSMS.Business.Interfaces.Services.v11
{
    [ServiceContract(Namespace = "http://interfaces.synevo.com/charm/11/0", Name = "WebInterfaceService")]
    public interface IWebInterfaceService
    {
        /// <summary>
        /// Create a session with Tclapp
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="password">Password</param>
        /// <returns>The AuthenticationResultsDTO</returns>
        [OperationContract]
        [WebGet(UriTemplate = "beginSession?u={userName}&p={password}", ResponseFormat = WebMessageFormat.Xml)]
        AuthenticationResultsDTO beginSession(String userName, String password);

        /// <summary>
        /// Check for current valid login session.
        /// </summary>
        /// <param name="ticket">The ticket</param>
        /// <returns>The AuthenticationResultsDTO</returns>
        [OperationContract]
        [WebGet(UriTemplate = "resumeSession?ticket={ticket}", ResponseFormat = WebMessageFormat.Xml)]
        AuthenticationResultsDTO resumeSession(String ticket);

        /// <summary>
        /// Updates the WebCatagory Record based on the WebCategoryDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateWebCategory(String ticket, WebCategoryDTO category);

        /// <summary>
        /// Updates the Vendor Record based on the VendorDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateVendor(String ticket, VendorDTO vendor);

        /// <summary>
        /// Updates the Vendor Records based on the List of VendorDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateVendors(String ticket, List<VendorDTO> vendor);

        /// <summary>
        /// Updates the Product Record based on the ProductDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateProduct(String ticket, ProductDTO product);

        /// <summary>
        /// Updates the Product Records based on the List of ProductDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateProducts(String ticket, List<ProductDTO> product);
        
        /// <summary>
        /// Updates the WebOrder Record based on the WebOrderDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrder(String ticket, WebOrderDTO webOrder);

        /// <summary>
        /// Updates the WebOrder Record based on the WebOrderDTO passed
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrders(String ticket, List<WebOrderDTO> webOrders);

        /// <summary>
        /// Updates the WebStatus to shipped
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrderToShippedByWebOrderId(String ticket, Guid webGid);

        /// <summary>
        /// Updates the WebStatus to charged
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrderToChargedByWebOrderId(String ticket, Guid webGid);

        /// <summary>
        /// Updates the WebStatus to Imported
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrderToImportedByWebOrderId(String ticket, Guid webGid);

        /// <summary>
        /// Updates the WebStatus to Cancelled
        /// </summary>
        [OperationContract]
        Boolean UpdateWebOrderToCancelledByWebOrderId(String ticket, Guid webGid);

        /// <summary>
        /// Gets a list of non-Imported and non-Cancelled WebOrders
        /// </summary>
        [OperationContract]
        List<WebOrderDTO> getNonImportedWebOrders(String ticket);

        /// <summary>
        /// Updates the product to the specified category.
        /// </summary>
        [OperationContract]
        Boolean updateProductWebCategory(String ticket, Guid WebCategoryGid, List<String> productGids);

        /// <summary>
        /// Updates the quantity of the product to the specified amount.
        /// </summary>
        [OperationContract]
        Boolean updateProductQty(String ticket, Guid Gid, int qty);

        /// <summary>
        /// Gets a list of customers to be reported to the Web Site
        /// </summary>
        [OperationContract]
        List<CustomerDTO> getCustomersForReplication(String ticket);

        [OperationContract]
        Boolean deleteCustomer(String ticket, Guid customerGid);

        [OperationContract]
        Boolean updateCustomer(String ticket, Guid customerGid, CustomerDTO customerToUpdate);
    }
}
