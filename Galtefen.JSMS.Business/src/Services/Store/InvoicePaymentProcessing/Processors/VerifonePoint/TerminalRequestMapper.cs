/*
 * Converts between invoice payments and Verifone Point transaction messages. Outgoing, it builds a
 * capture command from a payment request. Incoming, it copies an approved transaction response
 * onto an InvoicePayment, using two string mappers to turn the device's payment type and card
 * brand into local enum values.
 */
using System;
using NLog;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Responses;
using Galtefen.JSMS.Business.Helpers.Framework;

// ReSharper disable once CheckNamespace
namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors.VerifonePoint
{
    public class TerminalRequestMapper : ITerminalRequestMapper
    {
        public TransactionCaptureRequestCommand CaptureRequestCommandFromRequest(
            DTO.InvoicePaymentProcessRequestDto dto)
        {
            // Only the amount comes from the request; the tender fields are fixed text sent with
            // every capture.
            var cmd = new TransactionCaptureRequestCommand()
            {
                TransactionAmount = dto.Amount,
                PosTender1 = "STORE GIFT",
                Tender1Action = "CARD DATA",
            };
            return cmd;
        }

        public InvoicePayment.InvoicePaymentMethodType? ResponsePaymentTypeToMethodType(string responseType)
        {
            // Matching is case-insensitive through ToUpper, so "debit" and "Debit" both map to
            // debit card. Any other type yields null, and the response mapper then keeps the
            // payment's current method.
            switch (responseType.ToUpper())
            {
                case "DEBIT":
                    return InvoicePayment.InvoicePaymentMethodType.debitCard;
                case "CREDIT":
                    return InvoicePayment.InvoicePaymentMethodType.creditCard;
            }
            return null;
        }

        public CreditCardHelper.CreditCardType ResponseMediaTypeToCreditCardType(string responseMediaType)
        {
            switch (responseMediaType.ToUpper())
            {
                case "VISA":
                    return CreditCardHelper.CreditCardType.visa;
                // Both the short and the long spelling map to MasterCard; an unmatched brand such
                // as "JCB" falls through to unknown.
                case "MC":
                case "MASTERCARD":
                    return CreditCardHelper.CreditCardType.masterCard;
                case "AMEX":
                    return CreditCardHelper.CreditCardType.amex;
                case "DISC":
                    return CreditCardHelper.CreditCardType.discover;
            }
            return CreditCardHelper.CreditCardType.unknown;
        }

        public void TransactionCaptureResponseToPayment(ITransactionResponse response, InvoicePayment payment)
        {
            // A failed response throws before any field is assigned, so a declined transaction
            // never leaves a payment partly filled in.
            if (!response.Success())
            {
                throw new InvalidOperationException("Response is not successfull");
            }
            payment.processed = true;
            payment.ccpApprovalCode = response.AuthCode;
            payment.ccpAvsCheckCode = response.AvsCode;
            payment.ccpProcessorTransactionId = response.TroutD;
            payment.ccpProcessorClientTransactionId = response.CTroutD;
            payment.ccpCreditCardNumber = response.AcctNum;
            // Either entry-mode text counts as swiped, compared case-insensitively; every other
            // mode leaves the flag false.
            payment.ccpSwiped = response.CardEntryMode.ToUpper() == "SWIPED" || response.CardEntryMode.ToUpper() == "FSWIPE";
            payment.ccpEntryMode = response.CardEntryMode;
            payment.Gateway = InvoicePayment.ProcessingGatetway.VerifonePoint;
            payment.ccpCreditCardNumber = response.AcctNum;
            payment.ccpCreditCardExpMonth = response.CardExpMonth;
            payment.ccpCreditCardExpYear = response.CardExpYear;
            payment.ccpCardHolderName = response.CardHolder;
            payment.ccpProcessorResponseData = response.SourceData;
            // The stored amount is taken from the response's approved amount rather than from the
            // request.
            payment.amount = response.ApprovedAmount;
            payment.type = InvoicePayment.InvoicePaymentType.payment;
            var methodType = ResponsePaymentTypeToMethodType(response.PaymentType);
            if (methodType != null)
            {
                payment.method = methodType.Value;
            }
            payment.creditCardType = ResponseMediaTypeToCreditCardType(response.PaymentMedia);
            try
            {
                // The signature arrives as base64 text, and empty or whitespace means none was
                // captured. Any failure while decoding it or building the image resets the flag,
                // so the payment is still recorded as processed, just without a signature.
                payment.sigCaptured = !string.IsNullOrWhiteSpace(response.SignatureData);
                if (payment.sigCaptured)
                {
                    payment.SetSignature(ImageHelper.ConvertByteArrayToImage(Convert.FromBase64String(response.SignatureData)));
                }
            }
            catch (Exception)
            {
                payment.sigCaptured = false;
            }
        }
    }
}
