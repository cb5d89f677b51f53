/*
 * Records one entry in a gift certificate's ledger: a credit from a purchase, a credit from a
 * payment, or a debit for a payment, linked to the invoice line or invoice payment that caused it.
 * Setting posted or amount, while XPO is not loading or saving the object, calls UpdateBalance on
 * the attached certificate, so edits feed into its balance at once. validate requires a posted
 * entry to carry the link its kind needs. It rejects a second entry of the same certificate that
 * points at the same invoice line or payment, and forbids setting both links. It then returns the
 * base result.
 */
using System;
using System.Linq;
using DevExpress.Xpo;


namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for GiftCertificateLog
    /// </summary>
    public class GiftCertificateLog : Model.Base.BaseDO
    {
        public GiftCertificateLog(Session s) : base(s)
        {
        }

        /// <summary>
        /// The explicit numbers are the values stored for each kind, so existing entries depend on
        /// them not being renumbered.
        /// </summary>
        public enum LogEntryType
        {
            PurchaseCredit = 101,
            PaymentCredit = 102,
            PaymentDebit = 103
        }

        private LogEntryType _logEntryType;
        public LogEntryType logEntryType
        {
            get { return _logEntryType; }
            set { SetPropertyValue<LogEntryType>("logEntryType", ref _logEntryType, value); }
        }

        private bool _posted;
        public bool posted
        {
            get { return _posted; }
            set
            {
                SetPropertyValue("posted", ref _posted, value);
                // The guard keeps balance updates out of XPO's own loading and saving, and skips
                // them when no certificate is attached. Assigning giftCertificate itself triggers
                // no update.
                if (!IsLoading && !IsSaving && giftCertificate != null)
                {
                    giftCertificate.UpdateBalance();
                }
            }
        }

        private decimal _amount;
        public decimal amount
        {
            get { return _amount; }
            set
            {
                SetPropertyValue("amount", ref _amount, value);
                // Same guard as posted: changing the amount on an attached entry outside loading
                // or saving makes the certificate recompute at once.
                if (!IsLoading && !IsSaving && giftCertificate != null)
                {
                    giftCertificate.UpdateBalance();
                }
            }
        }

        private DateTime _timeStamp;
        public DateTime timeStamp
        {
            get { return _timeStamp; }
            set { SetPropertyValue<DateTime>("timeStamp", ref _timeStamp, value); }
        }

        private String _description;
        public String description
        {
            get { return _description; }
            set { SetPropertyValue<String>("description", ref _description, value); }
        }

        private GiftCertificate _giftCertificate;
        /// <summary>
        /// Stored in column giftCertificateId. The association name pairs this reference with the
        /// certificate's collection of entries, which validate scans.
        /// </summary>
        [Persistent("giftCertificateId"), Association("GiftCertificateLogEntries")]
        public GiftCertificate giftCertificate
        {
            get { return _giftCertificate; }
            set
            {
                SetPropertyValue<GiftCertificate>("giftCertificate", ref _giftCertificate, value);
            }
        }

        private InvoiceDetail _invoiceDetail;
        /// <summary>
        /// At most one of invoiceDetail and invoicePayment may be set, as validate enforces. They
        /// are stored in invoiceDetailId and invoicePaymentId.
        /// </summary>
        [Persistent("invoiceDetailId")]
        public InvoiceDetail invoiceDetail
        {
            get { return _invoiceDetail; }
            set { SetPropertyValue("invoiceDetail", ref _invoiceDetail, value); }
        }

        private InvoicePayment _invoicePayment;
        [Persistent("invoicePaymentId")]
        public InvoicePayment invoicePayment
        {
            get { return _invoicePayment; }
            set { SetPropertyValue("invoicePayment", ref _invoicePayment, value); }
        }

        [NonPersistent]
        public String SimpleDescription
        {
            get
            {
                // Maps each kind to a display phrase, e.g. PaymentDebit gives "Used for payment".
                // A value outside the three kinds gives an empty string.
                switch (logEntryType)
                {
                    case LogEntryType.PaymentCredit:
                        return "Credit applied from return";
                    case LogEntryType.PaymentDebit:
                        return "Used for payment";
                    case LogEntryType.PurchaseCredit:
                        return "Purchased and filled";
                }

                return "";
            }
        }

        [NonPersistent]
        public String InvoiceId
        {
            get
            {
                // A payment link is checked before a detail link. With neither set the result is
                // "?".
                if (invoicePayment != null)
                    return invoicePayment.Invoice.id.ToString();
                if (invoiceDetail != null)
                    return invoiceDetail.Invoice.id.ToString();
                return "?";
            }
        }

        public override bool validate()
        {
            // The link checks apply only to posted entries: PurchaseCredit needs invoiceDetail,
            // while PaymentCredit and PaymentDebit both need invoicePayment. Errors are added
            // under an empty key.
            if (posted)
            {
                switch (_logEntryType)
                {
                    case LogEntryType.PaymentCredit:
                        if (_invoicePayment == null)
                            errors.Add("", "Invoice Payment not set");
                        break;
                    case LogEntryType.PurchaseCredit:
                        if (_invoiceDetail == null)
                            errors.Add("", "Invoice detial not set");
                        break;
                    case LogEntryType.PaymentDebit:
                        if (_invoicePayment == null)
                            errors.Add("", "Invoice Payment not set");
                        break;
                }
            }

            if (invoiceDetail != null)
            {
                // This entry must already be in the certificate's collection, so exactly one match
                // is expected. Two entries referencing detail 42 give a count of 2 and an error,
                // and an entry not yet in the collection gives 0 and also fails.
                if (giftCertificate.giftCertificateLogEntries.Where(le => le.invoiceDetail != null).Where(
                        le => le.invoiceDetail.id == invoiceDetail.id).Count() != 1)
                    errors.Add("",String.Format("Duplicate Log Record for invoiceDetail: {0}", invoiceDetail.id));
            }
            if (invoicePayment != null)
            {
                // Same one-match rule for invoice payments, counted across the same collection of
                // entries.
                if (giftCertificate.giftCertificateLogEntries.Where(le => le.invoicePayment != null).Where(
                        le => le.invoicePayment.id == invoicePayment.id).Count() != 1)
                    errors.Add("",String.Format("Duplicate log record for payemnt: {0}", invoicePayment.id));
            }
            if (invoicePayment != null && invoiceDetail != null)
            {
                errors.Add("", "Only invoicePayment or invoiceDetail can be set, not both");
            }

            // Returns whatever the base validation gives after these errors have been added.
            return base.validate();

        }
    }
}
