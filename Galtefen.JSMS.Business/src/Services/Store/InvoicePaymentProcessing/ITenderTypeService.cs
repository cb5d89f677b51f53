/*
 * Declares tender type lookups for card and cash payments; each runs in the caller's UnitOfWork,
 * and card lookups take a CreditCardHelper card type, some also a card type string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    /// <summary>
    /// The tender types (payment methods) the store accepts.
    /// </summary>
    public interface ITenderTypeService
    {
        /// <summary>
        /// Also takes the payment currency and a default currency, besides the card type and card
        /// type string.
        /// </summary>
        IEnumerable<TenderType> GetCuotasForTenderType(UnitOfWork uow, CreditCardHelper.CreditCardType type, string currencyCode, string defaultCurrency, string CardType);
        TenderType GetTenderType(UnitOfWork uow, CreditCardHelper.CreditCardType type, string CardType);
        bool HasCuotasDefined(UnitOfWork uow, CreditCardHelper.CreditCardType type);
        bool HasCuotasDefinedForDebit(UnitOfWork uow, CreditCardHelper.CreditCardType type);
        TenderType GetTenderTypeCash(UnitOfWork uow, string Currency);
        TenderType GetTenderTypeActive(UnitOfWork uow, string CardType);
    }
}
