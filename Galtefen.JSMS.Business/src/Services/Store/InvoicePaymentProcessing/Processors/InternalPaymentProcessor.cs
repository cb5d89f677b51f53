/*
 * Posts an invoice payment that needs no external card processing. It gets an existing payment or
 * creates one through the repository, then copies the fields that the payment method needs from
 * the request DTO. It checks that the computed amount matches the request, validates, posts,
 * commits, and finally writes the outcome back onto the request. All data access and the single
 * commit go through the injected repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors
{
    public class InternalPaymentProcessor : PaymentProcessor
    {
        private IInvoiceRepositoryForProcessor _repository;

        public InternalPaymentProcessor(IInvoiceRepositoryForProcessor repository)
        {
            _repository = repository;
        }

        public override void ProcessPaymentRequest(InvoicePaymentProcessRequestDto request)
        {
            // Only requests marked Internal are handled. Any other method type is rejected before
            // any data is touched.
            if(request.ProcessMethodType != ProcessMethodTypeEnum.Internal)
            {
                throw new Exception("Invalid method type");
            }
            request.StatusMessage = "Posting payment to Invoice";
            InvoicePayment payment = null;
            // NewPaymentAlreadyCreated selects an existing payment by NewPaymentId. Otherwise a
            // new payment is added to the invoice given by InvoiceId.
            if(request.NewPaymentAlreadyCreated)
            {
                payment = _repository.GetInvoicePayment(request.NewPaymentId);
            }
            else
            {
                payment = _repository.CreateNewPaymentForInvoice(request.InvoiceId);
            }
            // Guid.Empty means no tender type was chosen, and the payment keeps its current one.
            if(request.TenderTypeGid != Guid.Empty)
            {
                var tender = _repository.GetTenderTypeByGuid(request.TenderTypeGid);
                payment.TenderType = tender;
            }
            payment.method = request.MethodType;
            // A null MethodType makes .Value throw InvalidOperationException. Methods without a
            // case here get no extra fields.
            switch (payment.method.Value)
            {
                case InvoicePayment.InvoicePaymentMethodType.other:
                    // The other method requires both an id and a matching OtherPaymentType. Either
                    // one missing aborts the request.
                    if (!request.OtherTypeId.HasValue)
                    {
                        throw new Exception("Method is other, but otherTypeIs is null");
                    }
                    payment.otherType = _repository.GetOtherPaymentTypeById(request.OtherTypeId.Value);
                    if(payment.otherType == null)
                    {
                        throw new Exception(string.Format("Method is other, but otherTYpe with Id = {0} not found", request.OtherTypeId));
                    }
                    break;
                case InvoicePayment.InvoicePaymentMethodType.creditNote:
                    // A RefInvoiceId of 0 or less skips the lookup, and an id with no match leaves
                    // RefInvoice null.
                    if(request.RefInvoiceId > 0)
                    {
                        payment.RefInvoice = _repository.GetInvoiceWithId(request.RefInvoiceId);
                    }
                    break;
                case InvoicePayment.InvoicePaymentMethodType.cash:
                    payment.cpAmountTendered = request.cpAmountTendered;
                    payment.cpChangeDue = request.cpChangeDue;
                    break;
                case InvoicePayment.InvoicePaymentMethodType.check:
                    payment.BankName = request.BankName;
                    payment.CheckNumber = request.CheckNumber;
                    break;
                case InvoicePayment.InvoicePaymentMethodType.creditCard:
                    payment.ccpProcessorTransactionId = request.ExtCreditCardTransactionNumber;
                    payment.ccpApprovalCode = request.ExtCreditCardAuthorizationNumber;
                    payment.ccpCreditCardNumber = request.ccppCreditCardNumber;
                    try
                    {
                        // Any exception raised while converting or setting the card type is
                        // ignored, so the payment is still posted without it.
                        payment.creditCardType = (CreditCardHelper.CreditCardType)request.ExtCreditCardTypeId;
                    }
                    catch { }
                    break;
                case InvoicePayment.InvoicePaymentMethodType.debitCard:
                    payment.ccpProcessorTransactionId = request.ExtCreditCardTransactionNumber;
                    payment.ccpApprovalCode = request.ExtCreditCardAuthorizationNumber;
                    payment.ccpCreditCardNumber = request.ccppCreditCardNumber;
                    try
                    {
                        payment.creditCardType = (CreditCardHelper.CreditCardType)request.ExtCreditCardTypeId;
                    }
                    catch { }
                    break;
                case InvoicePayment.InvoicePaymentMethodType.externalVoucher:
                    payment.ccpProcessorTransactionId = request.ExtVoucherTransactionNumber;
                    break;
                case InvoicePayment.InvoicePaymentMethodType.giftCertificate:
                    // Every gift certificate type gets the number and PIN. Only the Charm type is
                    // also linked to a local GiftCertificate, found by serial number, and must
                    // exist.
                    payment.GiftCertificateTypeId = request.GiftCardPaymentInfo.GiftCardType;
                    payment.GiftCertificateNumber = request.GiftCardPaymentInfo.CardNumber;
                    payment.GiftCertificatePIN = request.GiftCardPaymentInfo.CardPin;
                    if (payment.GiftCertificateTypeId == CreditCardProcessing.GiftCardService.Module.GiftCardServices.Charm)
                    {
                        payment.giftCertifiate = _repository.GetCharmGiftCertificateWithSerialNumber(request.GiftCardPaymentInfo.CardNumber);
                        if(payment.giftCertifiate == null)
                        {
                            throw new Exception("Gift certificate not found");
                        }
                    }
                    break;
            }
            // This processor always records a payment, never a credit.
            payment.type = InvoicePayment.InvoicePaymentType.payment;
            // A null FeeAmount counts as 0. With Amount 100 and FeeAmount 3, 97 is passed in, and
            // the request proceeds only if payment.amount comes out as exactly 100.
            payment.SetPaymentAmountAndFeesFrom(request.Amount - request.FeeAmount.GetValueOrDefault());
            if(payment.amount != request.Amount)
            {
                throw new Exception(string.Format("System calculated payment amount of ${0}, but request had ${1}",
                    payment.amount, request.Amount));
            }
            payment.ForeignCurrency = request.ForeignCurrency;
            if (payment.ForeignCurrency)
            {
                payment.ForeignCurrencyAmount = request.ForeignCurrencyAmount;
                payment.ForeignCurrencyCode = request.ForeignCurrencyCode;
                payment.ForeignCurrencyExchangeRate = request.ForeignCurrencyExchangeRate;
            }
            ValidationErrors validationErrors = payment.ValidateForPosting();
            if (validationErrors.Any())
            {
                // Only the first validation message is reported, even when several errors were
                // found.
                throw new Exception(validationErrors[0].message);
            }
            // Posting and the processed flag are both set before the one commit, so they are saved
            // together.
            payment.Post();
            payment.processed = true;
            _repository.CommitChanges();
            request.Success = true;
            // Written only after the commit succeeds, so a failed request never reports a payment
            // id from this call.
            request.NewPaymentId = payment.id;
            if(request.CaptureSignature)
            {
                request.StatusMessage = "Capturing Signature";
            }
            request.StatusMessage = "Done";
        }
    }
}
