/*
 * Runs gift card operations for one provider by calling IProfitPlusInterface and writing the
 * results back onto invoice records. Funding (invoice detail sales and negative payments) and
 * purchases (positive payments) are logged, sent, and logged again with their result. On success
 * the approval code, transaction code, remaining balance and a summary message are stamped on the
 * record; an errored result throws with the provider's message. If a payment or credit result
 * carries no balance, a separate balance inquiry fills it, and any failure there is ignored. The
 * capability methods return fixed answers: a PIN is needed only for payments, and there are no
 * details and no gift certificate model link.
 */
using System;
using System.Globalization;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint
{
    using System.Diagnostics.Contracts;
    using Common;
    using Microsoft.ApplicationInsights;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.LogModel;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
    using DevExpress.Xpo;


    public class ProfitPlusGiftCardService : IGiftCardService
    {
        private IProfitPlusInterface _profitPlusInterface;
        private IAppSession _appSession;

        public ProfitPlusGiftCardService(
            ISettingsCoordinator settingsCoordinator,
            IProfitPlusInterface profitPlusInterface,
            IAppSession appSession)
        {
            _profitPlusInterface = profitPlusInterface;
            _appSession = appSession;
        }

        /// <summary>
        /// Always true, so callers may create a card automatically when crediting with this
        /// provider.
        /// </summary>
        public bool CanAutoCreateWhenCredit()
        {
            return true;
        }

        /// <summary>
        /// Sends detail.total unchanged as the funding amount. An errored result throws, leaving
        /// the detail's gift certificate fields untouched.
        /// </summary>
        public void PostFrom(InvoiceDetail detail)
        {
            LogMessage(string.Format("Posting from detail for GC# {0} with amount {1}", detail.GiftCertificateNumber, detail.total));
            var result = _profitPlusInterface.ProcessGiftCardFunding(detail.GiftCertificateNumber, detail.total);
            LogMessage(result);
            // Post Fund GC
            if (!result.Errored)
            {
                detail.GiftCertificateCreditApplied = true;
                detail.GiftCertificateCreditApprovalCode = result.ApprovalCode;
                detail.GiftCertificateCreditApprovalTransactionCode = result.TransactionCode;
                detail.GiftCertificateCreditApprovalRemainingBalance = result.RemainingBalance;
                // Example: approval "A1", transaction "T9" and balance "25.00" give "A Code =A1 /
                // T Code = T9 / Bal = 25.00".
                detail.GiftCertificateCreditApprovalMessage = string.Format("A Code ={0} / T Code = {1} / Bal = {2}", result.ApprovalCode, result.TransactionCode, result.RemainingBalance);
            }
            else
                throw new Exception(string.Format("Error: {0}", result.ErrorMessage));

        }

        public void PostFrom(InvoicePayment detail)
        {
            // Every successful path below sets a non-blank approval message, so a second post of
            // the same payment throws here.
            if (!string.IsNullOrWhiteSpace(detail.GiftCertificatePaymentApprovalMessage))
            {
                throw new InvalidOperationException("Already Posted?");
            }

            LogMessage(string.Format("Posting Payment: GC={0}/T={1}/A={2}", detail.GiftCertificateNumber, detail.type, detail.amount));
            // Post Apply GC
            if (detail.type == InvoicePayment.InvoicePaymentType.payment)
            {
                // Payments must be positive; zero is rejected before any call is made.
                if (detail.amount <= 0m)
                {
                    throw new ArgumentOutOfRangeException("Invalid Payment Amount");
                }

                // The purchase also sends the PIN and the payment's id, unlike funding, which
                // sends only the number and amount.
                var result = _profitPlusInterface.ProcessGiftCardPurchase(detail.GiftCertificateNumber, detail.GiftCertificatePIN, detail.amount, detail.id);
                LogMessage(result);
                if (!result.Errored)
                {
                    // posted and the codes are set before the balance fallback, so a failed
                    // inquiry does not undo a successful post.
                    detail.posted = true;
                    detail.GiftCertificatePaymentApprovalCode = result.ApprovalCode;
                    detail.GiftCertificatePaymentTransactionCode = result.TransactionCode;
                    detail.GiftCertificatePaymentApprovalMessage = string.Format("A Code ={0} / T Code = {1} / Bal = {2}", result.ApprovalCode, result.TransactionCode, result.RemainingBalance);
                    detail.GiftCertificatePaymentRemainingBalance = result.RemainingBalance;

                    // The approval message above was already built from the blank balance, so it
                    // still reads "Bal = " even when this fallback fills in the balance.
                    if (string.IsNullOrWhiteSpace(detail.GiftCertificatePaymentRemainingBalance))
                    {
                        // some PP integrations do not return balances on payments, so gracefully deal with this
                        try
                        {
                            // GetGiftCardBalance either returns a value or throws, so .Value is
                            // safe here. "c2" uses the current culture; in en-US, 12.5 becomes
                            // "$12.50".
                            detail.GiftCertificatePaymentRemainingBalance = GetGiftCardBalance(detail.GiftCertificateNumber)
                                .Value.ToString("c2");
                        }
                        catch (Exception)
                        {

                        }
                    }

                }
                else
                {
                    throw new Exception(result.ErrorMessage);
                }
            }
            else if (detail.type == InvoicePayment.InvoicePaymentType.credit)
            {
                // Credits are stored as negative amounts and must stay negative; zero or positive
                // is rejected.
                if (detail.amount >= 0m)
                {
                    throw new ArgumentOutOfRangeException("Amount should be negative for credits");
                }

                // invert amount for request
                var result = _profitPlusInterface.ProcessGiftCardFunding(detail.GiftCertificateNumber, detail.amount * -1);
                LogMessage(result);
                if (!result.Errored)
                {
                    detail.posted = true;
                    detail.GiftCertificatePaymentApprovalCode = result.ApprovalCode;
                    detail.GiftCertificatePaymentTransactionCode = result.TransactionCode;
                    detail.GiftCertificatePaymentRemainingBalance = result.RemainingBalance;
                    detail.GiftCertificatePaymentApprovalMessage = string.Format("A Code ={0} / T Code = {1} / Bal = {2}", result.ApprovalCode, result.TransactionCode, result.RemainingBalance);
                    // some PP integrations do not return balances on payments, so gracefully deal with this
                    if (string.IsNullOrWhiteSpace(detail.GiftCertificatePaymentRemainingBalance))
                    {
                        try
                        {
                            detail.GiftCertificatePaymentRemainingBalance = GetGiftCardBalance(detail.GiftCertificateNumber)
                                .Value.ToString("c2");
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                else
                {
                    throw new Exception(result.ErrorMessage);
                }
            }
            else
            {
                // Any type other than payment or credit is rejected before logging a result or
                // calling the provider.
                throw new InvalidOperationException("Unknown Payment Type");
            }
        }

        /// <summary>
        /// The PIN is not needed for balance inquiry, which matches GetGiftCardBalance taking only
        /// the number. It is needed for payment, which matches ProcessGiftCardPurchase receiving
        /// the PIN.
        /// </summary>
        public bool IsPINUsedForBalanceInquiry()
        {
            return false;
        }

        public bool IsPINUsedForPayment()
        {
            return true;
        }

        public bool ShowBalanceInPaymentScreen()
        {
            return false;
        }

        public bool SupportsDetails()
        {
            return false;
        }

        /// <summary>
        /// The only check is that the number is not blank. The pin is ignored, so any non-blank
        /// number passes.
        /// </summary>
        public bool IsCardNumberValid(string number, string pin)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This returns false, and GetGiftCardForActivation accordingly throws
        /// NotSupportedException.
        /// </summary>
        public bool LinksToGiftCertificateModel()
        {
            return false;
        }

        public GiftCertificate GetGiftCardForActivation(Session session, string number)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The inquiry throws if the result is errored or its balance does not parse, so a return
        /// value is never null.
        /// </summary>
        public decimal? GetGiftCardBalance(string number)
        {
            LogMessage(string.Format("Balance For {0}",number));
            var result = _profitPlusInterface.ProcessGiftCardInquiry(number);
            LogMessage(result);
            if (result.Errored)
            {
                throw new Exception(result.ErrorMessage);
            }
            else
            {
                decimal amountDecimal;
                // Invariant culture with NumberStyles.Any accepts thousands separators and
                // parentheses, so "1,234.50" gives 1234.50 and "(5.00)" gives -5. A blank balance
                // fails to parse and throws.
                if (decimal.TryParse(result.RemainingBalance, NumberStyles.Any, CultureInfo.InvariantCulture, out amountDecimal))
                {
                    return amountDecimal;
                }
                else
                {
                    throw new Exception(string.Format("Invalid amount returned: {0}", result.RemainingBalance));
                }
            }
        }

        #region Logging
        /// <summary>
        /// Each message gets its own unit of work and commit, separate from the invoice's session.
        /// All exceptions are swallowed so that logging problems never stop a posting. TimeStamp
        /// uses local time.
        /// </summary>
        private void LogMessage(string message)
        {
            try
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    var log = new ProfitPointLog(uow);
                    log.TimeStamp = DateTime.Now;
                    log.Message = message;
                    uow.CommitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The result's fields are read before the try block in the string overload, so a null
        /// result throws here instead of being swallowed.
        /// </summary>
        private void LogMessage(ProfitPlusTransactionResult result)
        {
            LogMessage(string.Format(
                "Received Result Error={0},ErrorMessage={1},Message={2},Bal={3},TC={4},AC={5}", result.Errored,
                result.ErrorMessage, result.Message, result.RemainingBalance, result.TransactionCode,
                result.ApprovalCode));
        }

        #endregion


    }
}
