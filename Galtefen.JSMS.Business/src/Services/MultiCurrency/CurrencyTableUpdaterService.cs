/*
 * Brings the local Currency table in line with a remote list that maps codes to names. Codes
 * missing locally are added, and when asked, the descriptions of existing ones are refreshed. No
 * local currency is deleted, and all changes are committed together in one unit of work.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.MultiCurrency
{
    public class CurrencyTableUpdaterService
    {
        private IAppSession _appSession;

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public CurrencyTableUpdaterService(IAppSession session)
        {
            _appSession = session;
        }

        public async Task DownloadCurrencies(bool overwriteExisting = false)
        {
            _logger.Trace($"DownloadingCurrencies({overwriteExisting})");

            using (var uow = _appSession.BeginUnitOfWork())
            {
                _logger.Info("Downloading Currencies");
                // The download starts before the local query so the two run at the same time. An
                // empty settings value makes the helper use its default address.
                Task<Dictionary<string, string>> curriencyTask = OpenExchangeRatesHelper.GetCurrencies(_appSession.settings.system.getSettingAsString(SettingKeys.skCurrenciesUrl, ""));

                var localCurrencies = uow.Query<Currency>().ToList();
                Dictionary<string, string> remoteCurrencies = await curriencyTask;

                _logger.Info($"Local Currency Count = {localCurrencies.Count()}");
                _logger.Info($"Remote Currency Count = {remoteCurrencies.Count()}");

                foreach (var remoteCode in remoteCurrencies.Keys)
                {
                    // Codes are matched without regard to case, so a local "usd" counts as the
                    // remote "USD" and is not added a second time.
                    var currency = localCurrencies.FirstOrDefault(lc => lc.Code.ToUpper() == remoteCode.ToUpper());

                    if (currency == null)
                    {
                        currency = new Currency(uow)
                        {
                            Code = remoteCode,
                            Descrip = remoteCurrencies[remoteCode]
                        };

                        _logger.Info($"Added " + currency.Code + " - " + currency.Descrip);
                    }
                    else if (overwriteExisting)
                    {
                        currency.Descrip = remoteCurrencies[remoteCode];
                    }
                }

                // If the remote list came back empty, nothing changes, but the commit still runs.
                uow.CommitChanges();
            }

        }
    }
}
