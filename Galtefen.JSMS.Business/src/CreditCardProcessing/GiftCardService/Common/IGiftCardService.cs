/*
 * Contract for one gift card provider. It covers posting from an invoice detail or payment,
 * capability questions such as PIN use and detail support, card number validation and balance
 * lookup, and fetching a GiftCertificate for activation within a caller's XPO session.
 */
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common
{
    public interface IGiftCardService
    {
        void PostFrom(InvoiceDetail detail);
        void PostFrom(InvoicePayment payment);
        bool IsPINUsedForBalanceInquiry();
        bool IsPINUsedForPayment();
        bool ShowBalanceInPaymentScreen();
        bool CanAutoCreateWhenCredit();
        bool SupportsDetails();
        bool IsCardNumberValid(string number, string pin);

        bool LinksToGiftCertificateModel();
        GiftCertificate GetGiftCardForActivation(Session session, string number);
        decimal? GetGiftCardBalance(string number);
    }
}
