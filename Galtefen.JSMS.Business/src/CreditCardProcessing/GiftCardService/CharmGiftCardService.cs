using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService
{
    /// <summary>
    /// Charm's own gift cards: the GiftCertificate records of this store's database and their log,
    /// posted through GiftCardManager. A sale line funds the card; a payment takes from its
    /// balance and a credit adds to it.
    /// </summary>
    public class CharmGiftCardService : IGiftCardService
    {
        private readonly IAppSession _appSession;

        public CharmGiftCardService(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public void PostFrom(InvoiceDetail detail)
        {
            var manager = new GiftCardManager((AppSession)_appSession, detail.Session);
            manager.PostGiftCardAddFundsTransaction(detail);
            detail.GiftCertificateCreditApplied = true;
        }

        public void PostFrom(InvoicePayment payment)
        {
            if (payment.posted)
            {
                throw new InvalidOperationException("Already Posted?");
            }

            var manager = new GiftCardManager((AppSession)_appSession, payment.Session);
            var description = "Invoice#" + payment.Invoice?.invoiceNumberAsString;
            if (payment.type == InvoicePayment.InvoicePaymentType.payment)
            {
                manager.PostGiftCardPayment(payment.GiftCertificateNumber, description, payment.amount);
            }
            else if (payment.type == InvoicePayment.InvoicePaymentType.credit)
            {
                // Credits are stored as negative amounts and add to the card's balance.
                manager.PostGiftCardCredit(payment.GiftCertificateNumber, "Gift Certificate Credit: " + description, -payment.amount);
            }
            else
            {
                throw new InvalidOperationException("Unknown Payment Type");
            }

            payment.posted = true;
            var balance = GetGiftCardBalance(payment.Session, payment.GiftCertificateNumber);
            payment.GiftCertificatePaymentRemainingBalance = balance?.ToString("c2");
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
            return new GiftCardManager((AppSession)_appSession).AutoCreate;
        }

        public bool SupportsDetails()
        {
            return true;
        }

        /// <summary>A card is valid when a card with the number exists and is not cancelled; there is no PIN.</summary>
        public bool IsCardNumberValid(string number, string pin)
        {
            if (string.IsNullOrWhiteSpace(number))
                return false;

            using (var uow = _appSession.BeginUnitOfWork())
            {
                return uow.Query<GiftCertificate>().Any(gc => gc.serialNumber == number && !gc.cancelled);
            }
        }

        public bool LinksToGiftCertificateModel()
        {
            return true;
        }

        public GiftCertificate GetGiftCardForActivation(Session session, string number)
        {
            return session.Query<GiftCertificate>().FirstOrDefault(gc => gc.serialNumber == number);
        }

        public decimal? GetGiftCardBalance(string number)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return GetGiftCardBalance(uow, number);
            }
        }

        private static decimal? GetGiftCardBalance(Session session, string number)
        {
            return session.Query<GiftCertificate>().Where(gc => gc.serialNumber == number).Select(gc => (decimal?)gc.balance).FirstOrDefault();
        }
    }
}
