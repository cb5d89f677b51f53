/*
 * WCF contract for queueing a terminal payment request and then reading, by the request's Guid,
 * its status and its finished result.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System;
using System.ServiceModel;

namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    /// <summary>
    /// ServiceKnownType lists the types the data contract serializer must accept where the declared
    /// type is an interface, a base class or object, such as an ITransactionResult value.
    /// </summary>
    [ServiceKnownType(typeof(TerminalPaymentProcessRequestStatus))]
    [ServiceKnownType(typeof(ITransactionResult))]
    [ServiceKnownType(typeof(CreditCardHelper.CreditCardType))]
    [ServiceKnownType(typeof(PaywareTransactionResult))]
    [ServiceKnownType(typeof(TransactionResult))]

    [ServiceContract]
    public interface ICreditCardTerminalServerContract
    {
        [OperationContract]
        QueueRequestResult queuePaymentProcessing(TerminalPaymentProcessRequest req);

        [OperationContract]
        TerminalPaymentProcessRequestStatus getPaymentRequestStatus(Guid reqGuid);

        [OperationContract]
        TerminalPaymentProcessRequest getPaymentRequestResults(Guid reqGuid);
        CreditCardTerminalDTO[] getTerminals();
    }
}
