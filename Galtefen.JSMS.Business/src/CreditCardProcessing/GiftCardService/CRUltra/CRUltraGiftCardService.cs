using System;
using System.Globalization;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra
{
    /// <summary>
    /// The Ultra gift certificates ("Certificado de Regalo Ultra"), kept by Ultra and reached over
    /// VTOL through ICRUltraInterface: a sale line loads the card (purchase), a payment spends from
    /// it (sale) and a credit loads it again.
    /// </summary>
    public class CRUltraGiftCardService : IGiftCardService
    {
        private readonly ICRUltraInterface _crUltraInterface;

        public CRUltraGiftCardService(ICRUltraInterface crUltraInterface)
        {
            _crUltraInterface = crUltraInterface;
        }

        public void PostFrom(InvoiceDetail detail)
        {
            var result = _crUltraInterface.ProcessGiftCardPurchase(detail.GiftCertificateNumber, detail.total);
            if (result.Errored)
                throw new Exception(string.Format("Error: {0}", result.ErrorMessage));

            detail.GiftCertificateCreditApplied = true;
            detail.GiftCertificateCreditApprovalCode = result.ApprovalCode;
            detail.GiftCertificateCreditApprovalTransactionCode = result.TransactionCode;
            detail.GiftCertificateCreditApprovalRemainingBalance = result.RemainingBalance;
            detail.GiftCertificateCreditApprovalMessage = string.Format("A Code ={0} / T Code = {1} / Bal = {2}", result.ApprovalCode, result.TransactionCode, result.RemainingBalance);
        }

        public void PostFrom(InvoicePayment payment)
        {
            if (!string.IsNullOrWhiteSpace(payment.GiftCertificatePaymentApprovalMessage))
                throw new InvalidOperationException("Already Posted?");

            CRUltraTransactionResult result;
            if (payment.type == InvoicePayment.InvoicePaymentType.payment)
            {
                if (payment.amount <= 0m)
                    throw new ArgumentOutOfRangeException("Invalid Payment Amount");
                result = _crUltraInterface.ProcessGiftCardSale(payment.GiftCertificateNumber, payment.amount);
            }
            else if (payment.type == InvoicePayment.InvoicePaymentType.credit)
            {
                if (payment.amount >= 0m)
                    throw new ArgumentOutOfRangeException("Amount should be negative for credits");
                result = _crUltraInterface.ProcessGiftCardPurchase(payment.GiftCertificateNumber, -payment.amount);
            }
            else
            {
                throw new InvalidOperationException("Unknown Payment Type");
            }

            if (result.Errored)
                throw new Exception(result.ErrorMessage);

            payment.posted = true;
            payment.GiftCertificatePaymentApprovalCode = result.ApprovalCode;
            payment.GiftCertificatePaymentTransactionCode = result.TransactionCode;
            payment.GiftCertificatePaymentRemainingBalance = result.RemainingBalance;
            payment.GiftCertificatePaymentApprovalMessage = string.Format("A Code ={0} / T Code = {1} / Bal = {2}", result.ApprovalCode, result.TransactionCode, result.RemainingBalance);
        }

        public bool IsPINUsedForBalanceInquiry()
        {
            return false;
        }

        public bool IsPINUsedForPayment()
        {
            return false;
        }

        public bool ShowBalanceInPaymentScreen()
        {
            return true;
        }

        public bool CanAutoCreateWhenCredit()
        {
            return false;
        }

        public bool SupportsDetails()
        {
            return false;
        }

        public bool IsCardNumberValid(string number, string pin)
        {
            return !string.IsNullOrWhiteSpace(number);
        }

        public bool LinksToGiftCertificateModel()
        {
            return false;
        }

        public GiftCertificate GetGiftCardForActivation(Session session, string number)
        {
            throw new NotSupportedException();
        }

        public decimal? GetGiftCardBalance(string number)
        {
            var result = _crUltraInterface.ProcessGiftCardCheckBalance(number);
            if (result.Errored)
                throw new Exception(result.ErrorMessage);

            if (decimal.TryParse(result.RemainingBalance, NumberStyles.Any, CultureInfo.InvariantCulture, out var balance))
                return balance;
            throw new Exception(string.Format("Invalid amount returned: {0}", result.RemainingBalance));
        }
    }
}
