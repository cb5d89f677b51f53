/*
 * WCF REST contract for card payment processing over JSON: list terminals, start a request, then
 * cancel it, poll its status or fetch it once completed, each by its Guid.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Business.Interfaces.Contracts
{
    [ServiceContract]
    public interface IPaymentProcessingService
    {
        [OperationContract]
        [WebGet(UriTemplate = "/pps/terminals", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<CreditCardTerminalDTO> GetTerminalStatus();

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/pps/request", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UpdateItemResultsDTO BeginProcessing(PaymentProcessRequestDTO legacyRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/pps/cancel", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        void CancelProcessingRequest(Guid gid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/pps/requestStatus", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RequestStatusDTO GetRequestStatus(Guid gid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/pps/completedRequest", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PaymentProcessRequestDTO GetCompletedRequest(Guid gid);
    }
}
