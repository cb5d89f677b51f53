/*
 * Looks up tender types for card and cash payments through an XPO UnitOfWork, keeping no state
 * between calls. A card tender type is matched by its card brand and by its parent's system
 * payment type, credit or debit. Its active children, filtered by currency, are the installment
 * options (cuotas). GetCuotasForTenderType finds the parent through GetTenderType, and the
 * HasCuotasDefined methods only report whether any matching tender type has children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using static Galtefen.Charm.Objects.Invoices.InvoicePayment;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    public class TenderTypeService : ITenderTypeService
    {
        public TenderTypeService()
        {

        }


        /// <summary>
        /// Keeps active children whose AcceptedCurrency is null or, upper-cased, contains the
        /// requested code, using defaultCurrency when currencyCode is null; e.g. a child with "usd,
        /// eur" matches "EUR". An unknown parent gives an empty sequence.
        /// </summary>
        public IEnumerable<TenderType> GetCuotasForTenderType(UnitOfWork uow, CreditCardHelper.CreditCardType type, string currencyCode, string defaultCurrency, string CardType)
        {
            TenderType tt = GetTenderType(uow, type, CardType);

            if (tt == null)
                return Enumerable.Empty<TenderType>();

            List<TenderType> o = new List<TenderType>();
            if (currencyCode == null)
                o = tt.Children.Where(x => (x.AcceptedCurrency==null || x.AcceptedCurrency.ToUpper().Contains(defaultCurrency)) && x.Active).ToList();
            else
                o = tt.Children.Where(x => (x.AcceptedCurrency == null || x.AcceptedCurrency.ToUpper().Contains(currencyCode)) && x.Active).ToList();
            
            // SortOrder decides first; InstallmentMonths orders children with equal SortOrder.
            return o.OrderBy(x => x.SortOrder).ThenBy(x => x.InstallmentMonths);

        }

        public TenderType GetTenderType(UnitOfWork uow, CreditCardHelper.CreditCardType type, string CardType)
        {
            // CardType is compared lower-cased, so "CreditCard" and "creditcard" both select the
            // credit branch; any other value yields null.
            if (CardType.ToLower() == "creditcard")
                return uow.Query<TenderType>().FirstOrDefault(x => (int)x.CardType == (int)type && x.Parent != null && (int)x.Parent.SystemPaymentType == (int)InvoicePaymentMethodType.CreditCard);
            else if (CardType.ToLower() == "debitcard")
                return uow.Query<TenderType>().FirstOrDefault(x => (int)x.CardType == (int)type && x.Parent != null && (int)x.Parent.SystemPaymentType == (int)InvoicePaymentMethodType.DebitCard);
            return null;
        }

        public bool HasCuotasDefined(UnitOfWork uow, CreditCardHelper.CreditCardType type)
        {
            var ttlist = (from x in uow.Query<TenderType>() where (int?)x.CardType == (int)type && x.Parent != null && (int)x.Parent.SystemPaymentType == (int)InvoicePaymentMethodType.CreditCard select x).ToList();
            // True when at least one credit tender type of this brand has any child; no match
            // gives false.
            return ttlist.Any(x => x.Children.Any());
        }

        public bool HasCuotasDefinedForDebit(UnitOfWork uow, CreditCardHelper.CreditCardType type)
        {
            var ttlist = (from x in uow.Query<TenderType>() where (int?)x.CardType == (int)type && x.Parent != null && (int)x.Parent.SystemPaymentType == (int)InvoicePaymentMethodType.DebitCard select x).ToList();
            return ttlist.Any(x => x.Children.Any());
        }

        public TenderType GetTenderTypeCash(UnitOfWork uow, string Currency)
        {
            // Needs an exact, case-insensitive currency match, unlike the substring test used for
            // installments.
            return uow.Query<TenderType>().FirstOrDefault(x => x.AcceptedCurrency.ToLower() == (Currency.ToLower() )  && x.Parent != null && (int)x.Parent.SystemPaymentType == (int)InvoicePaymentMethodType.Cash);
        }

        public TenderType GetTenderTypeActive(UnitOfWork uow, string CardType)
        {
            // Matches on the lower-cased name of the CardType enum value and returns the first hit
            // or null.
            return uow.Query<TenderType>().Where(x => x.CardType.ToString().ToLower() == CardType)?.FirstOrDefault();
        }
    }
}
