/*
 * Defines the WCF contract of the Ultra POS bridge. Each of the five operations is declared twice,
 * once blocking and once returning a Task, and both forms share the same SOAP action, so a client
 * can call either one against the same endpoint. Messages use the XmlSerializer with fault
 * support. findSold and findDevol exchange request and response wrapper types, while the other
 * three pass their values directly.
 */
namespace Galtefen.JSMS.Business.UltraPOSWebService {
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// The SOAP contract of the Ultra POS bridge (BridgeCharm) that BridgeCharmSoapClient calls:
    /// send a Charm sale to the Ultra POS, read back the sales and returns it made, and confirm
    /// them.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "UltraPOSWebService.BridgeCharmSoap")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface BridgeCharmSoap {

        /// <summary>
        /// ReplyAction "*" accepts a reply with any action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Charm2POS", ReplyAction = "*")]
        string Charm2POS(Sale S, SaleDetail[] SD);

        [OperationContract(Action = "http://tempuri.org/Charm2POS", ReplyAction = "*")]
        Task<string> Charm2POSAsync(Sale S, SaleDetail[] SD);

        /// <summary>
        /// The request and response wrappers carry findSold's parameters and results.
        /// IUltraWebServiceWrapper exposes the results as an out array instead.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/findSold", ReplyAction = "*")]
        findSoldResponse findSold(findSoldRequest request);

        [OperationContract(Action = "http://tempuri.org/findSold", ReplyAction = "*")]
        Task<findSoldResponse> findSoldAsync(findSoldRequest request);

        [OperationContract(Action = "http://tempuri.org/ConfirmSale", ReplyAction = "*")]
        string ConfirmSale(string IdStore, int TicketNrCharm);

        [OperationContract(Action = "http://tempuri.org/ConfirmSale", ReplyAction = "*")]
        Task<string> ConfirmSaleAsync(string IdStore, int TicketNrCharm);

        [OperationContract(Action = "http://tempuri.org/findDevol", ReplyAction = "*")]
        findDevolResponse findDevol(findDevolRequest request);

        [OperationContract(Action = "http://tempuri.org/findDevol", ReplyAction = "*")]
        Task<findDevolResponse> findDevolAsync(findDevolRequest request);

        [OperationContract(Action = "http://tempuri.org/ConfirmDevol", ReplyAction = "*")]
        string ConfirmDevol(string IdCashBox, int TicketNrPOS);

        [OperationContract(Action = "http://tempuri.org/ConfirmDevol", ReplyAction = "*")]
        Task<string> ConfirmDevolAsync(string IdCashBox, int TicketNrPOS);
    }
}
