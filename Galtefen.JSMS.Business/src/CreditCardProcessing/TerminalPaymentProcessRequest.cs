using System;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    /// <summary>
    /// A payment queued to a card terminal (cash signature, credit or debit): its state while the
    /// terminal thread works on it, how it ended and the processor's result.
    /// </summary>
    public class TerminalPaymentProcessRequest
    {
        public enum PaymentRequestType
        {
            cash,
            credit,
            debit,
            creditOrDebit
        }

        public enum PaymentRequestStatus
        {
            Queued,
            Processing,
            Complete,

            complete = Complete
        }

        public enum PaymentRequestDisposition
        {
            none,
            processed,
            processedButFailedAfter,
            errored,
            customerCancelledOrTimeout,

            // A failure of the terminal thread or of the invoice update.
            Failed = errored
        }

        public PaymentRequestType requestType { get; set; }
        public PaymentRequestStatus status { get; set; }
        public PaymentRequestDisposition disposition { get; set; }
        public string failReason { get; set; }
        public ITransactionResult results { get; set; }
    }

    /// <summary>
    /// A terminal payment of an invoice's payment; once processed the invoice is updated in the
    /// given session.
    /// </summary>
    public class InvoiceTerminalPaymentProcessRequest : TerminalPaymentProcessRequest
    {
        public AppSession appSession { get; set; }
        public Guid invoiceGuid { get; set; }
        public Guid invoicePayment { get; set; }
        public bool invoiceUpdated { get; set; }
    }

    /// <summary>
    /// Where a queued terminal payment stands, with the terminal's progress text.
    /// </summary>
    public class TerminalPaymentProcessRequestStatus
    {
        public TerminalPaymentProcessRequest req { get; set; }
        public TerminalPaymentProcessRequest.PaymentRequestStatus status { get; set; }
        public string progress { get; set; }
    }
}
