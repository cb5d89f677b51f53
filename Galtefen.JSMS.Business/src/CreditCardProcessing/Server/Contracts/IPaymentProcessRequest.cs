/*
 * Identifies a payment by its invoice payment Guid and an optional card type; request status runs
 * from Queued at 1 to Completed at 3.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts
{
    public enum PaymentRequestStatus
    {
        Queued = 1,
        Processing = 2,
        Completed = 3
    }

    public interface IPaymentProcessRequest
    {
        Guid InvoicePaymentGid { get; set; }
        CardType? CardType { get; set; }
    }
}
