/*
 * Carries one invoice payment request and its outcome. The request type, processing method,
 * payment method, amounts, foreign currency details and method-specific fields such as card,
 * check, gift card and external transaction data go in, and Success, NewPaymentId,
 * NewPaymentAlreadyCreated and ErrorMessage hold the result. Status and the three timestamps track
 * its progress through pending, processing and processed, and
 * InvoicePaymentProcessRequestStatusDto carries just the identifier, status and message.
 */
using static Galtefen.JSMS.Business.Model.InvoicePayment;
using System;
using Galtefen.JSMS.Business.CreditCardProcessing;
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO
{
    public class InvoicePaymentProcessRequestDto
    {
        /// <summary>
        /// Each instance gets its own new Guid when it is created, whereas TenderTypeGid starts as
        /// Guid.Empty.
        /// </summary>
        public Guid Gid { get; set; } = Guid.NewGuid();
        public RequestStatus Status { get; set; }
        public string StatusMessage { get; set; }
        public DateTime QueuedTime { get; set; }
        public DateTime BeginProcessingTime { get; set; }
        public DateTime DoneProcessingTime { get; set; }

        public RequestTypeEnum RequestType { get; set; }
        public ProcessMethodTypeEnum ProcessMethodType { get; set; }

        public bool CaptureSignature { get; set; }

        /// <summary>
        /// The values start at 1, so a default-initialized Status of 0 matches none of them until
        /// it is set.
        /// </summary>
        public enum RequestStatus
        {
            Pending = 1,
            Processing = 2,
            Processed = 3,
        }
        public int InvoiceId { get; set; }

        public decimal Amount { get; set; }
        public decimal OriginalAmount { get; set; }

        public bool ForeignCurrency { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignCurrencyAmount { get; set; }
        public decimal ForeignCurrencyExchangeRate { get; set; }
        public int TerminalId { get; set; }

        public CreditCard CardInfo { get; set; }
        public InvoicePaymentMethodType MethodType { get; set; }

        public int? OtherTypeId { get; set; }
        public Guid TenderTypeGid { get; set; } = Guid.Empty;

        public decimal cpAmountTendered { get; set; }
        public decimal cpChangeDue { get; set; }
        public string ccppCreditCardNumber { get; set; }
        public string CheckNumber { get; set; }
        public string BankName { get; set; }

        public GiftCardPaymentInfo GiftCardPaymentInfo { get; set; }
        public int ExtCreditCardTypeId { get; set; }
        public string ExtCreditCardTransactionNumber { get; set; }
        public string ExtCreditCardAuthorizationNumber { get; set; }
        public string ExtVoucherTransactionNumber { get; set; }
        public decimal? FeeAmount { get; set; }

        public int RefPaymentId { get; set; }
        public int RefInvoiceId { get; set; }

        /// <summary>
        /// On your constructor, instanciate as new CreditCard()
        /// </summary>
        public InvoicePaymentProcessRequestDto()
        {
            // CardInfo starts as an empty CreditCard so callers can set card fields without a null
            // check; the property initializers for Gid and TenderTypeGid have already run by this
            // point.
            CardInfo = new CreditCard();
        }

        public bool Success { get; set; }
        public int NewPaymentId { get; set; }
        public bool NewPaymentAlreadyCreated { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Builds a capture request, processed internally as a gift certificate payment against the
        /// invoice, with the card number, an optional PIN that is null when omitted, and the Charm
        /// gift card service; all other fields keep their defaults.
        /// </summary>
        public static InvoicePaymentProcessRequestDto ForCharmGiftCardPayment(int invoiceId, decimal paymentAmount, string giftCardNumber, string giftCardPin = null)
        {
            return new InvoicePaymentProcessRequestDto
            {
                RequestType = RequestTypeEnum.Capture,
                ProcessMethodType = ProcessMethodTypeEnum.Internal,
                MethodType = InvoicePaymentMethodType.giftCertificate,
                InvoiceId = invoiceId,
                Amount = paymentAmount,
                GiftCardPaymentInfo = new GiftCardPaymentInfo
                {
                    CardNumber = giftCardNumber,
                    CardPin = giftCardPin,
                    GiftCardType = GiftCardServices.Charm
                }
            };
        }
    }

    public class GiftCardPaymentInfo
    {
        public string CardNumber { get; set; }
        public string CardPin { get; set; }
        public GiftCardServices GiftCardType { get; set; }
    }

    /// <summary>
    /// Holds the same Gid, Status and StatusMessage fields as the request, without any of its
    /// payment details.
    /// </summary>
    public class InvoicePaymentProcessRequestStatusDto
    {
        public Guid Gid { get; set; }
        public InvoicePaymentProcessRequestDto.RequestStatus Status { get; set; }
        public string StatusMessage { get; set; }
    }
}
