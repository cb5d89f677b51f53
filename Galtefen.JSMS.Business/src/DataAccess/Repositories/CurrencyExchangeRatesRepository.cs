/*
 * Reads ForeignCurrencyPaymentExchangeRate records through the inherited XpoSession, either all of
 * them or the one whose currency code matches.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public class CurrencyExchangeRatesRepository : Repository, ICurrencyExchangeRatesRepository
    {
        public CurrencyExchangeRatesRepository(IDataLayer dataLayer) : base(dataLayer)
        {

        }


        public IEnumerable<ForeignCurrencyPaymentExchangeRate> GetForeignCurrencyPaymentExchangeRates()
        {
            // The query is returned unexecuted, so each enumeration runs it against the database
            // again.
            return XpoSession.Query<ForeignCurrencyPaymentExchangeRate>();
        }


        public ForeignCurrencyPaymentExchangeRate GetForeignCurrencyPaymentExchangeRateWithCode(string code)
        {
            // Both sides are upper-cased, so "usd" finds a currency coded "USD". With no match the
            // result is null.
            return XpoSession.Query<ForeignCurrencyPaymentExchangeRate>().FirstOrDefault(c => c.ForeignCurrency.Code.ToUpper() == code.ToUpper());
        }
    }
}
