/*
 * Reads foreign currency payment exchange rates, either all of them or one by currency code,
 * through a settable XPO session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public interface ICurrencyExchangeRatesRepository
    {
        IEnumerable<ForeignCurrencyPaymentExchangeRate> GetForeignCurrencyPaymentExchangeRates();
        ForeignCurrencyPaymentExchangeRate GetForeignCurrencyPaymentExchangeRateWithCode(string code);

        Session XpoSession { get; set; }

    }
}
