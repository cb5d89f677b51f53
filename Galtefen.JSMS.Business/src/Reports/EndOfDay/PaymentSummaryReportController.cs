/*
 * Builds the data for a payment summary report over a date range and binds it to a DevExpress
 * report. GenerateModel fetches the payment breakdown rows once and passes the same array to two
 * passes. The first totals every row by method in the Amount field. The second splits rows by
 * currency and totals each currency's ForeignCurrencyAmount.
 * GeneratePaymentBreakdownByMethodReportModel builds every section with the same layout: fixed
 * method rows, then one row per "Other" description, then card rows from CardsToReportModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Financial;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Properties;

namespace Galtefen.JSMS.Business.Reports.EndOfDay
{
    public class PaymentSummaryReportController : IDateFilteredReportController
    {
        private IAppSession _appSession;
        private ISystemSettingsManager _settingsCoordinator;
        private IFinancialDataReportRepository _repository;
        private ICurrencyExchangeRatesRepository _currencyExchangeRatesRepository;
        private ICharmCultureInfo _cultureInfo;

        public PaymentSummaryReportController(
            IAppSession appSession,
            ISystemSettingsManager settingsCoordinator,
            IFinancialDataReportRepository repository,
            ICurrencyExchangeRatesRepository currencyExchangeRatesRepository,
            ICharmCultureInfo cultureInfo)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _repository = repository;
            _currencyExchangeRatesRepository = currencyExchangeRatesRepository;
            _cultureInfo = cultureInfo;
        }

        public PaymentSummaryReportModel GenerateModel(DateTime startDate, DateTime endDate)
        {
            var model = new PaymentSummaryReportModel()
            {
                StartDate = startDate,
                EndDate = endDate,
                StoreName = _settingsCoordinator[SettingKeys.skSystemStoreName]
            };

            // Compares calendar days only, so 08:00 to 17:00 on one day prints a single short
            // date. Otherwise both dates print as "start - end" in the current culture's short
            // date format.
            if (startDate.Date != endDate.Date)
            {
                model.DateRange = $"{startDate:d} - {endDate:d}";
            }
            else
            {
                model.DateRange = startDate.ToString("d");
            }

            // Materialised once because both passes enumerate it, and the helpers filter it many
            // times.
            var paymentBreakdownByMethod = _repository.GetPaymentBreakdownByMethod(startDate, endDate).ToArray();

            // Totals use Amount over all rows, foreign-currency rows included, so this section
            // shows every payment in the Amount field.
            model.PaymentBreakdownByMethod.AddRange(GeneratePaymentBreakdownByMethodReportModel(paymentBreakdownByMethod, m => m.Amount));

            model.PaymentBreakdownByCurrencyAndMethod.AddRange(GenerateCurrencyModel(paymentBreakdownByMethod));

            return model;
        }

        private IEnumerable<PaymentBreakdownByMethodReportModel> GenerateCurrencyModel(PaymentBreakdownByMethodModel[] breakdown)
        {
            // Currencies with an active exchange rate are added even without payments, so their
            // sections appear with zero rows.
            var exchangeRates = _currencyExchangeRatesRepository.GetForeignCurrencyPaymentExchangeRates().Where(c => c.Active).Select(c => c.ForeignCurrency.Code);
            // Codes that appear in payments but have no active rate are kept as well; Union
            // already drops duplicates.
            var currencyCodes = breakdown.Where(b => b.ForeignCurrencyCode != null).Select(b => b.ForeignCurrencyCode).Union(exchangeRates).Distinct();

            var startList = new List<PaymentBreakdownByMethodReportModel>();
            // Currency sections come out in alphabetical order of code, and the local section is
            // appended after them.
            foreach (string currencyCode in currencyCodes.OrderBy(o => o))
            {
                var dets =
                    GeneratePaymentBreakdownByMethodReportModel(
                        breakdown.Where(bd => bd.ForeignCurrencyCode == currencyCode),
                        m => m.ForeignCurrencyAmount);

                // dets is the List the helper returned, so setting CurrencyCode here changes the
                // same objects that go into startList.
                foreach (var det in dets)
                {
                    det.CurrencyCode = currencyCode;
                }

                startList.AddRange(dets);
            }


            // Rows with a null or empty foreign code count as local: they are totalled by Amount
            // and tagged with the culture's currency code.
            var local = GeneratePaymentBreakdownByMethodReportModel(breakdown.Where(bd => string.IsNullOrEmpty(bd.ForeignCurrencyCode)), m => m.Amount);
            foreach (var det in local)
            {
                det.CurrencyCode = _cultureInfo.CurrencyCode;
            }
            startList.AddRange(local);
            return startList;

        }

        private IEnumerable<PaymentBreakdownByMethodReportModel> GeneratePaymentBreakdownByMethodReportModel(IEnumerable<PaymentBreakdownByMethodModel> paymentBreakdowns, Func<PaymentBreakdownByMethodModel, decimal> amountFieldSelector)
        {
            // Copied once because the sequence is filtered repeatedly below, and callers pass lazy
            // Where queries.
            var breakdown = paymentBreakdowns.ToList();
            // These five rows are always emitted in this order, with Count and Total left at zero
            // when no payment matches.
            var mainResultList = new List<PaymentBreakdownByMethodReportModel>()
            {
                new PaymentBreakdownByMethodReportModel() { MethodId = 1, MethodName = Properties.Resources.PaymentMethodCash },
                new PaymentBreakdownByMethodReportModel() { MethodId = 2, MethodName = Properties.Resources.PaymentMethodCheck },
                new PaymentBreakdownByMethodReportModel() { MethodId = 5, MethodName = Properties.Resources.PaymentMethodGiftCertificate },
                new PaymentBreakdownByMethodReportModel() { MethodId = 7, MethodName = Properties.Resources.PaymentMethodStoreCredit },
                new PaymentBreakdownByMethodReportModel() { MethodId = 8, MethodName = Properties.Resources.PaymentMethodExternalVoucher },
            };


            foreach (var det in mainResultList)
            {
                det.Count = breakdown.Where(pb => pb.Method == det.MethodId).Sum(d => d.Cnt);
                det.Total = breakdown.Where(pb => pb.Method == det.MethodId).Sum(amountFieldSelector);
            }

            // c numbers the "Other" groups in description order, so descriptions "Voucher" and
            // "Bank" become 601 "Other: Bank" and 602 "Other: Voucher".
            var c = 0;
            // Gives one row per distinct method-6 description. First only supplies the
            // description; Count and Total are re-summed over all matching rows.
            foreach (var det in breakdown.Where(pb => pb.Method == 6).GroupBy(pb => pb.Description).Select(g => g.First()).OrderBy(o => o.Description))
            {
                c++;

                mainResultList.Add(new PaymentBreakdownByMethodReportModel()
                {
                    MethodId = 600 + c,
                    MethodName = $"Other: {det.Description}",
                    Count = breakdown.Where(pb => pb.Method == 6 && pb.Description == det.Description).Sum(d => d.Cnt),
                    Total = breakdown.Where(pb => pb.Method == 6 && pb.Description == det.Description).Sum(amountFieldSelector)
                });
            }


            // Card rows follow the fixed and "Other" rows, with method 3 (debit label) before
            // method 4 (credit label).
            mainResultList.AddRange(CardsToReportModel(3, "Debit - ", Properties.Resources.PaymentMethodDebitCard, breakdown, amountFieldSelector));
            mainResultList.AddRange(CardsToReportModel(4, "Credit -", Properties.Resources.PaymentMethodCreditCard, breakdown, amountFieldSelector));

            return mainResultList;
        }

        private IEnumerable<PaymentBreakdownByMethodReportModel> CardsToReportModel(int method, string detailName, string methodName, IEnumerable<PaymentBreakdownByMethodModel> paymentBreakdowns, Func<PaymentBreakdownByMethodModel, decimal> amountFieldSelector)
        {
            var breakdown = paymentBreakdowns.ToArray();

            var resultList = new List<PaymentBreakdownByMethodReportModel>();
            // This is true whenever the else branch runs, so every detail row gets ShowDetail set.
            bool showDetail = breakdown.Count(pb => pb.Method == method) > 0;

            // With no rows for the method, a single placeholder keeps the method visible with zero
            // Count and Total and no detail line.
            if (!breakdown.Any(pb => pb.Method == method))
            {
                resultList.Add(new PaymentBreakdownByMethodReportModel()
                {
                    MethodId = method,
                    MethodName = methodName,
                    ShowDetail = false
                });
            }
            else
            {
                // Emits one row per breakdown entry, ordered by card type; entries that share a
                // card type are not merged. The detail name is the prefix followed by the card
                // type description.
                foreach (var det in breakdown.Where(pb => pb.Method == method).OrderBy(pb => pb.CreditCardType))
                {
                    var name = detailName + CreditCardHelper.GetCreditCardTypeDescription(det.CreditCardType);

                    resultList.Add(new PaymentBreakdownByMethodReportModel()
                    {
                        MethodId = method,
                        MethodName = methodName,
                        DetailName = name,
                        ShowDetail = showDetail,
                        Count = det.Cnt,
                        Total = amountFieldSelector(det)
                    });
                }
            }

            return resultList;
        }


        /// <summary>
        /// The model is built immediately and assigned to the report's binding source, and the
        /// report renders from that object.
        /// </summary>
        public XtraReport GenerateReport(DateTime startDate, DateTime endDate)
        {
            return new PaymentSummaryReport()
            {
                bindingSource1 = { DataSource = GenerateModel(startDate, endDate) }
            };
        }


    }
}
