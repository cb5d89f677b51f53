/*
 * A gift card whose balance is derived from its log entries. UpdateBalance sums the amounts of
 * posted entries only and sets activationDate to the earliest entry time stamp.
 * PostFrom(InvoiceDetail) records a sale as a positive credit, and PostFrom(InvoicePayment)
 * records a payment with its sign flipped. Both reuse the first entry already tied to that detail
 * or payment, matched by id. Voiding unposts that entry and prefixes its description instead of
 * deleting it. PostFrom checks only for an existing posted entry, so the funds, type and amount
 * checks live only in ValidateCanPostFrom.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;
using Galtefen.JSMS.Business.Resources;

namespace Galtefen.JSMS.Business.Model
{
    public class GiftCertificate : BaseRBO
    {
        public GiftCertificate(Session session) : base(session) { }

        /// <summary>
        /// Stays null until UpdateBalance finds at least one log entry, unless it is set directly.
        /// </summary>
        private DateTime? _activationDate;

        private decimal _balance;
        public decimal balance
        {
            get { return _balance; }
            set { SetPropertyValue("balance", ref _balance, value); }
        }


        private Boolean _archived;
        public Boolean archived
        {
            get { return _archived; }
            set { SetPropertyValue("archived", ref _archived, value); }
        }


        private Boolean _cancelled;
        public Boolean cancelled
        {
            get { return _cancelled; }
            set { SetPropertyValue("cancelled", ref _cancelled, value); }
        }


        private String _serialNumber;
        /// <summary>
        /// The unique index keeps two cards from sharing a serial number, and the database rejects
        /// a duplicate when it is saved.
        /// </summary>
        [Indexed(Name = "giftCardSerial",Unique = true)]
        public String serialNumber
        {
            get { return _serialNumber; }
            set { SetPropertyValue("serialNumber", ref _serialNumber, value); }
        }

        public DateTime? activationDate
        {
            get { return _activationDate; }
            set { SetPropertyValue("activationDate", ref _activationDate, value); }
        }

        /// <summary>
        /// [Aggregated] makes the log entries part of the card, so they are deleted with it.
        /// [Delayed] loads the collection only when it is first read.
        /// </summary>
        [Association("GiftCertificateLogEntries", typeof(GiftCertificateLog))]
        [Aggregated]
        [Delayed]
        public XPCollection<GiftCertificateLog> giftCertificateLogEntries { get { return GetCollection<GiftCertificateLog>("giftCertificateLogEntries"); } }

        private InvoiceDetail _invoiceDetail;

        [Persistent("invoiceDetailId")]
        public InvoiceDetail invoiceDetail
        {
            get { return _invoiceDetail; }
            set
            {
                SetPropertyValue<InvoiceDetail>("invoiceDetail", ref _invoiceDetail, value);
            }
        }

        /// <summary>
        /// Adds an error when the stored balance differs from the sum of posted entries. For
        /// example, balance 50 with posted entries 100 and -40 sums to 60 and fails, while unposted
        /// entries are ignored.
        /// </summary>
        public override bool validate()
        {
            if (balance != giftCertificateLogEntries.Where(l => l.posted).Sum(l => l.amount))
            {
                errors.Add("", "Balance does not match sum of log entries");
            }

            return base.validate();
        }

        /// <summary>
        /// A card can be deleted only when it has no linked invoice detail and no log entries of
        /// any kind, voided ones included.
        /// </summary>
        internal bool canDelete()
        {
            if (invoiceDetail == null && giftCertificateLogEntries.Count == 0)
            {
                return true;
            }

            return false;
        }

        #region Methods


        /// <summary>
        /// Voids the entry created for this credit detail. If there is no such entry, only the
        /// balance is recomputed.
        /// </summary>
        public void VoidFrom(InvoiceDetail creditInvoiceDetail)
        {
            var existingLogEntryForInvoiceDetail = GetLogEntryFor(creditInvoiceDetail);
            VoidLogRecord(existingLogEntryForInvoiceDetail);
        }


        /// <summary>
        /// Reuses an unposted entry for the same detail, such as one voided earlier, or creates a
        /// new one. It throws if that entry is already posted.
        /// </summary>
        public void PostFrom(InvoiceDetail creditInvoiceDetail)
        {
            var existingLogEntryForInvoiceDetail = GetLogEntryFor(creditInvoiceDetail);

            if (existingLogEntryForInvoiceDetail == null)
            {
                existingLogEntryForInvoiceDetail = new GiftCertificateLog(Session) { giftCertificate = this };
                this.giftCertificateLogEntries.Add(existingLogEntryForInvoiceDetail);
            }
            else if (existingLogEntryForInvoiceDetail.posted)
            {
                throw new Exception("Gift Card already has transaction posted for this invoice detail");
            }

            existingLogEntryForInvoiceDetail.logEntryType = GiftCertificateLog.LogEntryType.PurchaseCredit;
            // The detail total is used with its sign unchanged, so a 25.00 detail adds 25.00 once
            // UpdateBalance runs.
            existingLogEntryForInvoiceDetail.amount = creditInvoiceDetail.total;
            existingLogEntryForInvoiceDetail.description = "Credit Sale, Invoice #" + creditInvoiceDetail.Invoice.invoiceNumber;
            existingLogEntryForInvoiceDetail.invoiceDetail = creditInvoiceDetail;
            existingLogEntryForInvoiceDetail.invoicePayment = null;
            existingLogEntryForInvoiceDetail.posted = true;
            existingLogEntryForInvoiceDetail.timeStamp = DateTime.Now;

            // The balance must be recomputed before the approval fields are filled, because the
            // message and the remaining balance are formatted from it.
            UpdateBalance();

            creditInvoiceDetail.GiftCertificateCreditApprovalCode = "Approved";
            creditInvoiceDetail.GiftCertificateCreditApplied = true;
            // The c2 format uses the current culture's currency symbol with two decimals.
            creditInvoiceDetail.GiftCertificateCreditApprovalMessage = String.Format("Balance is now {0:c2}", balance);
            creditInvoiceDetail.GiftCertificateCreditApprovalRemainingBalance = balance.ToString("c2");
        }

        public void VoidFrom(InvoicePayment payment)
        {
            var existingLogEntryForInvoicePayment = GetLogEntryFor(payment);
            VoidLogRecord(existingLogEntryForInvoicePayment);
        }

        /// <summary>
        /// Unposting keeps the entry as history but removes it from the balance. A null log is
        /// accepted and only triggers the recompute.
        /// </summary>
        private void VoidLogRecord(GiftCertificateLog log)
        {
            if (log != null)
            {
                log.posted = false;
                log.description = String.Format("VOIDED: {0}", log.description);
            }

            UpdateBalance();
        }

        /// <summary>
        /// A 30.00 payment logs -30.00 and lowers the balance. A -30.00 payment logs +30.00 as a
        /// PaymentCredit and raises it.
        /// </summary>
        public void PostFrom(InvoicePayment payment)
        {
            var existingLogEntryForInvoicePayment = GetLogEntryFor(payment);

            if (existingLogEntryForInvoicePayment == null)
            {
                existingLogEntryForInvoicePayment = new GiftCertificateLog(Session) { giftCertificate = this };
            }
            else if (existingLogEntryForInvoicePayment.posted)
            {
                throw new Exception("Gift card already has entry posted for this payment");
            }

            // An amount of zero falls into the debit branch. ValidateCanPostFrom is what rejects a
            // zero amount.
            if (payment.amount < 0)
            {
                existingLogEntryForInvoicePayment.logEntryType = GiftCertificateLog.LogEntryType.PaymentCredit;
                existingLogEntryForInvoicePayment.description = String.Format("Invoice {0} - Payment Credit", payment.Invoice.invoiceNumber);
            }
            else
            {
                existingLogEntryForInvoicePayment.logEntryType = GiftCertificateLog.LogEntryType.PaymentDebit;
                existingLogEntryForInvoicePayment.description = String.Format("Invoice {0} - Payment Debit", payment.Invoice.invoiceNumber);
            }
            existingLogEntryForInvoicePayment.amount = payment.amount * -1;
            existingLogEntryForInvoicePayment.invoiceDetail = null;
            existingLogEntryForInvoicePayment.invoicePayment = payment;
            existingLogEntryForInvoicePayment.posted = true;
            existingLogEntryForInvoicePayment.timeStamp = DateTime.Now;

            UpdateBalance();

            payment.GiftCertificatePaymentApprovalCode = "Approved";
            payment.GiftCertificatePaymentApprovalMessage = String.Format("Balance is now {0:c2}", balance);
            payment.GiftCertificatePaymentRemainingBalance = balance.ToString("c2");
        }

        /// <summary>
        /// Returns an empty collection when the detail can be posted. An already-posted entry
        /// returns at once with that single error. Otherwise the type error and the amount error
        /// can both be reported.
        /// </summary>
        public ValidationErrors ValidateCanPostFrom(InvoiceDetail detail)
        {
            var toReturn = new ValidationErrors();

            var existingLogEntryForInvoiceDetail = GetLogEntryFor(detail);
            if (existingLogEntryForInvoiceDetail != null && existingLogEntryForInvoiceDetail.posted)
            {
                toReturn.Add("", "Already posted");
                return toReturn;
            }

            if (detail.widgetType != InvoiceDetail.WidgetType.GiftCertificate)
            {
                toReturn.Add("", "Invalid Invoice Detail Widget Type");
            }

            if (detail.total <= 0)
            {
                toReturn.Add("", "Invalid Amount (Must be greater than 0)");
            }

            return toReturn;
        }

        /// <summary>
        /// Checks funds using the sign the log will store. A payment of 80.00 against a balance of
        /// 50.00 tests 50 + (-80) = -30 and fails. A negative payment always passes the funds test
        /// because it adds to the balance.
        /// </summary>
        public ValidationErrors ValidateCanPostFrom(InvoicePayment payment)
        {
            var toReturn = new ValidationErrors();

            var existingLogEntryForInvoicePayment = GetLogEntryFor(payment);
            if (existingLogEntryForInvoicePayment != null && existingLogEntryForInvoicePayment.posted)
            {
                toReturn.Add("", "Already posted");
                return toReturn;
            }

            if (!CanApplyAmount(payment.amount * -1))
            {
                toReturn.Add("", String.Format("Not enough funds (Balance is {0:c2})", balance));
            }

            if (payment.amount == 0)
            {
                toReturn.Add("", "Invalid Amount");
            }

            return toReturn;
        }

        /// <summary>
        /// Skips entries that have no payment and matches on id, not on reference. Returns the
        /// first match or null.
        /// </summary>
        private GiftCertificateLog GetLogEntryFor(InvoicePayment payment)
        {
            return giftCertificateLogEntries.Where(p => p.invoicePayment != null).FirstOrDefault(p => p.invoicePayment.id == payment.id);
        }

        /// <summary>
        /// Same lookup for invoice details: entries without a detail are skipped, and the first id
        /// match or null is returned.
        /// </summary>
        private GiftCertificateLog GetLogEntryFor(InvoiceDetail detail)
        {
            return giftCertificateLogEntries.Where(p => p.invoiceDetail != null).FirstOrDefault(p => p.invoiceDetail.id == detail.id);
        }

        /// <summary>
        /// Refreshes the balance from the log first, so the check never uses a stale stored value.
        /// The amount is signed, and a balance of exactly zero is allowed: balance 20 with amount
        /// -20 passes.
        /// </summary>
        public bool CanApplyAmount(decimal amount)
        {
            UpdateBalance();

            return ((balance + amount) >= 0);
        }


        /// <summary>
        /// activationDate takes the earliest time stamp over all entries, voided ones included,
        /// while balance counts posted entries only.
        /// </summary>
        public void UpdateBalance()
        {
            balance = giftCertificateLogEntries.Where(l => l.posted).Sum(l => l.amount);

            if (giftCertificateLogEntries.Count > 0)
            {
                activationDate = giftCertificateLogEntries.Min(l => l.timeStamp);
            }
        }
        #endregion

    }
}
