/*
 * Builds sales report data for payments and gift cards. Each database query opens its own
 * UnitOfWork on the shared dataLayer, filters to posted records whose date part lies within the
 * inclusive start and end dates, and materializes the results before the unit is disposed.
 * getPaymentMethodTotals groups payments by method and card or other type, folds the groups into
 * an amounts row and a counts row, then derives the same subtotals on both rows. The
 * card-processing summary reads transactions from a processor object built from the session
 * instead of from the database.
 */
using DevExpress.Data.Linq.Helpers;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {

        
            /// <summary>
            /// Returns exactly two rows: index 0 holds summed amounts and index 1 holds payment
            /// counts stored as decimals. Both rows use one field layout, so the subtotal pass can
            /// treat them alike. An empty range yields both rows with zero totals.
            /// </summary>
            public IList<ReportPaymentSummary> getPaymentMethodTotals(DateTime startDate, DateTime endDate)
        {
            List<ReportPaymentSummary> returnValues = new List<ReportPaymentSummary>();
            
            using(var uow = new UnitOfWork(dataLayer))
            {
                var qry = uow.Query<InvoicePayment>();
                // Comparing .Date makes both ends whole days, so a payment at 11pm on endDate is
                // included. Zero-amount and unposted payments are dropped. The key has three
                // fields, so one method can yield several groups, for example cash with different
                // otherType values.
                var qry2 = qry
                    .Where(pmt => pmt.posted && (pmt.postedDate.Date >= startDate.Date) && (pmt.postedDate.Date <= endDate.Date) && pmt.amount != 0)
                    .GroupBy(pmt => new { pmt.method, pmt.creditCardType, pmt.otherType })
                    .Select(grpd => new { grpd.Key.method, grpd.Key.creditCardType, grpd.Key.otherType, total = grpd.Sum(g => g.amount), count = grpd.Count() });

                // These are references, so adding them to the list before the loop still lets the
                // loop's updates show in the returned rows.
                ReportPaymentSummary reportObj = new ReportPaymentSummary { type = "Total" };
                ReportPaymentSummary reportCountObj = new ReportPaymentSummary { type = "Count" };

                returnValues.Add(reportObj);
                returnValues.Add(reportCountObj);

                // Enumerating qry2 runs the grouped query, so it must happen inside the using
                // block while uow is alive. Fields use += because several groups can land in the
                // same bucket.
                foreach(var pmt in qry2)
                {
                    string otherTypeString;
                    switch (pmt.method)
                    {
                        case InvoicePayment.InvoicePaymentMethodType.cash:
                            reportObj.cash += pmt.total;
                            reportCountObj.cash += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.check:
                            reportObj.check += pmt.total;
                            reportCountObj.check += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.creditCard:
                            // Card payments are split by card type. Any type not listed here goes
                            // to creditUnknown.
                            switch (pmt.creditCardType)
                            {
                                case CreditCardHelper.CreditCardType.masterCard:
                                    reportObj.creditMC += pmt.total;
                                    reportCountObj.creditMC += (decimal)pmt.count;
                                    break;
                                case CreditCardHelper.CreditCardType.visa:
                                    reportObj.creditVISA += pmt.total;
                                    reportCountObj.creditVISA += (decimal)pmt.count;
                                    break;
                                case CreditCardHelper.CreditCardType.amex:
                                    reportObj.creditAMEX += pmt.total;
                                    reportCountObj.creditAMEX += (decimal)pmt.count;
                                    break;
                                case CreditCardHelper.CreditCardType.discover:
                                    reportObj.creditDISCOVER += pmt.total;
                                    reportCountObj.creditDISCOVER += (decimal)pmt.count;
                                    break;
                                case CreditCardHelper.CreditCardType.dinersClub:
                                    reportObj.creditDINERS += pmt.total;
                                    reportCountObj.creditDINERS += (decimal)pmt.count;
                                    break;
                                default:
                                    reportObj.creditUnknown += pmt.total;
                                    reportCountObj.creditUnknown += (decimal)pmt.count;
                                    break;
                            }
                            break;

                        case InvoicePayment.InvoicePaymentMethodType.debitCard:
                            reportObj.debit += pmt.total;
                            reportCountObj.debit += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.giftCertificate:
                            reportObj.giftCertificate += pmt.total;
                            reportCountObj.giftCertificate += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.storeCredit:
                            reportObj.storeCredit += pmt.total;
                            reportCountObj.storeCredit += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.other:
                            // A null otherType is bucketed as "Unknown Other". The description
                            // "External Credit Card" is routed to creditExternal instead, so it
                            // counts toward the card subtotal and not toward other.
                            otherTypeString = pmt.otherType == null ? "Unknown Other" : pmt.otherType.description;
                            if (otherTypeString == "External Credit Card")
                            {
                                reportObj.creditExternal += pmt.total;
                                reportCountObj.creditExternal += (decimal)pmt.count;
                            }
                            else
                            {
                                // Keys are always added to both dictionaries together. That is why
                                // checking only reportObj keeps the count row's keys in step.
                                if (!reportObj.other.ContainsKey(otherTypeString))
                                {
                                    reportObj.other.Add(otherTypeString, 0);
                                    reportCountObj.other.Add(otherTypeString, 0);
                                }
                                reportObj.other[otherTypeString] += pmt.total;
                                reportCountObj.other[otherTypeString] += (decimal)pmt.count;
                            }

                            break;
                        case InvoicePayment.InvoicePaymentMethodType.creditNote:
                            reportObj.creditNote += pmt.total;
                            reportCountObj.creditNote += (decimal)pmt.count;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.externalVoucher:
                            reportObj.externalVoucher += pmt.total;
                            reportCountObj.externalVoucher += (decimal)pmt.count;
                            break;
                        default:
                            reportObj.unknown += pmt.total;
                            reportCountObj.unknown += (decimal)pmt.count;
                            break;
                    }
                }

                // This pass runs on both rows, so the count row's subtotals are payment counts.
                // Example amounts: cash 100, check 50, Visa 200, debit 30, external 20, gift
                // certificate 10. These give totalCredit 200, totalCreditInternal 230,
                // totalCreditDebitExternal 250, totalCashCheck 150, totalOther 10 and total 410.
                foreach (var returnValue in returnValues)
                {
                    returnValue.totalCredit = returnValue.creditAMEX + returnValue.creditDINERS + returnValue.creditDISCOVER + returnValue.creditMC + returnValue.creditVISA + returnValue.creditUnknown;
                    returnValue.totalCreditInternal = returnValue.totalCredit + returnValue.debit;
                    returnValue.totalCreditDebitExternal = returnValue.totalCredit + returnValue.creditExternal + returnValue.debit;
                    returnValue.totalCashCheck = returnValue.cash + returnValue.check;
                    returnValue.totalOther = returnValue.unknown + returnValue.giftCertificate + returnValue.storeCredit + returnValue.other.Sum(f => f.Value);
                    returnValue.total = returnValue.totalCreditDebitExternal + returnValue.totalCashCheck + returnValue.totalOther;
                }

            }

            return returnValues;
        }


        /// <summary>
        /// Returns one entry per posted gift certificate log in the range, using the same whole-day
        /// date rule. ToList runs the query before the unit of work is disposed.
        /// </summary>
        public IList<GiftCardActivity> getGiftCardActivity(DateTime startDate, DateTime endDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                return uow.Query<GiftCertificateLog>()
                    .Where(log => log.timeStamp.Date >= startDate.Date && log.timeStamp.Date <= endDate.Date && log.posted)
                    .Select(log => new GiftCardActivity { TimeStamp = log.timeStamp , Amount = log.amount, Description = log.description})
                    .ToList();
            }
        }
        public GiftCardSummary getGiftCardSummary(DateTime startDate, DateTime endDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                // This filtered query is only composed here. Each Sum below extends it and runs as
                // its own database query.
                IQueryable<GiftCertificateLog> query = uow.Query<GiftCertificateLog>()
                    .Where(log => log.timeStamp.Date >= startDate.Date && log.timeStamp.Date <= endDate.Date && log.posted);

                GiftCardSummary returnValue = new GiftCardSummary();

                // New purchases are the PurchaseCredit entries only.
                returnValue.TotalNewPurchase = query
                                               .Where(l => l.logEntryType == GiftCertificateLog.LogEntryType.PurchaseCredit)
                                               .Sum(l => l.amount);

                // Payment credits and debits are summed together with their amounts exactly as
                // stored.
                returnValue.TotalPaymentAmount = query
                                                .Where(l => l.logEntryType == GiftCertificateLog.LogEntryType.PaymentCredit
                                                    || l.logEntryType == GiftCertificateLog.LogEntryType.PaymentDebit)
                                                .Sum(l => l.amount);

                // The balance delta sums every posted entry in the range, regardless of entry
                // type.
                returnValue.GiftCardBalanceDelta = query.Sum(l => l.amount);                 

                return returnValue;
            }
        }

        /// <summary>
        /// Returns every vendor with no filter, ordered by name. The list is built inside the using
        /// block, so the query runs while the unit of work is open.
        /// </summary>
        public List<ProductVendor> getAllVendors()
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var vendors = from p in uow.Query<ProductVendor>()
                              select p;

                return vendors.OrderBy(v => v.name).ToList();
            }
        }

        /// <summary>
        /// Gets the processor's transactions for the range and orders them newest first by
        /// timeStamp. The list is returned as object, so callers must know its element type to use
        /// it.
        /// </summary>
        public object getCreditCardProcessingSummary(DateTime _fromDate, DateTime _toDate, AppSession _session)
        {
            var processor = new PaywareProcessorInterface(_session);
            return processor.GetTransactions(_fromDate, _toDate).OrderByDescending(cc=>cc.timeStamp).ToList();            
        }
    }
}
