/*
 * Stores one credit or debit entry on a customer's account, joined to the customer through the
 * "CustomerLogEntries" association. It can also point to the invoice payment or invoice detail
 * behind the entry. validate checks that the entry type matches the sign of amount and that the
 * needed link is present. AsCharmObject turns the entry into a DTO, replacing the linked objects
 * with their gids. Callers are expected to validate before relying on the DTO, since AsCharmObject
 * checks nothing.
 */
using System;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Customer;

namespace Galtefen.JSMS.Business.Model {
    public class CustomerCreditLog : BaseDO, Galtefen.Charm.Objects.Specs.IIdentifiedByGid {
        public CustomerCreditLog(Session s) : base(s) { }
        /// <summary>
        /// Each new entry gets a fresh random Gid.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        private global::System.DateTime _timeStamp;

        [Association("CustomerLogEntries"),Persistent("customerId")]
        public Customer customer {
            get { return _customer; }
            set { SetPropertyValue<Customer>("customer", ref _customer, value); }
        }
        public Guid Gid {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }
        [NonPersistent]
        public int logEntryTypeAsInt {
            // Both branches return the enum's integer value. Assignments to this property are
            // ignored.
            get { 
                if (_logType == 0)
                    return 0;
                else
                    return (int) _logType; }
            set { }
        }
        [Persistent("logType")]
        public CustomerCreditLogEntryTypes logType {
            get {
                return _logType;
            }
            set { SetPropertyValue("logType", ref _logType, value); }
        }
        public bool posted {
            get { return _posted; }
            set { SetPropertyValue("posted", ref _posted, value); }
        }
        public decimal amount {
            get { return _amount; }
            set { SetPropertyValue("amount", ref _amount, value); }
        }
        public DateTime timeStamp {
            get { return _timeStamp; }
            set { SetPropertyValue("timeStamp", ref _timeStamp, value); }
        }
        public string description {
            get { return _description; }
            set { SetPropertyValue("description", ref _description, value); }
        }
        [Persistent("invoicePaymentId")]
        public InvoicePayment invoicePayment {
            get { return _payment; }
            set { SetPropertyValue("invoicePayment", ref _payment, value); }
        }
        [Persistent("invoiceDetailId")]
        public InvoiceDetail invoiceDetail {
            get { return _invoiceDetail; }
            set { SetPropertyValue("invoiceDetail", ref _invoiceDetail, value); }
        }

        private Customer _customer;
        private decimal _amount;
        private string _description;
        private bool _posted;
        private InvoicePayment _payment;
        private InvoiceDetail _invoiceDetail;
        private CustomerCreditLogEntryTypes _logType;

        /// <summary>
        /// Old errors are cleared first, so the result reflects only this call. Every failed check
        /// is added before returning, rather than stopping at the first one. The method returns
        /// true only when no error was recorded.
        /// </summary>
        public override bool validate() {
            clearErrors();
            if (customer == null)
                errors.Add("CustReq", "Customer is required");

            // Sign checks use strict comparisons, so an amount of 0 passes both the credit and the
            // debit rules. For example, a CustomerCreditPayment with amount 25 and no
            // invoicePayment records both NullPayment and InvalidValue.
            switch (logType) {
                case CustomerCreditLogEntryTypes.CustomerCreditPayment:
                    //amount < 0
                    //invoicePayment not-null
                    if (invoicePayment == null)
                        errors.Add("NullPayment", "Payment must be set if type is payment");

                    // For a credit payment, only positive amounts are rejected: -10 and 0 pass, 10
                    // fails.
                    if (amount > 0)
                        errors.Add("InvalidValue", "Amount must be negative if this is a credit.");
                    break;

                case CustomerCreditLogEntryTypes.CustomerDebitPayment:
                    //amount > 0
                    //invoicePayment not-null
                    if (invoicePayment == null)
                        errors.Add("NullPayment", "Payment must be set if type is payment");

                    // For a debit payment, only negative amounts are rejected: 10 and 0 pass, -10
                    // fails.
                    if (amount < 0)
                        errors.Add("InvalidValue", "Amount must be positive if this is a debit");
                    break;


                // A credit memo is tied to an invoice line, not a payment, so invoiceDetail is
                // checked instead of invoicePayment.
                case CustomerCreditLogEntryTypes.CustomerCreditMemo:
                    //amount < 0
                    //InvoiceDetail not-null
                    if (invoiceDetail == null)
                        errors.Add("Detail", "Detail must be set if type is purchase credit");

                    if (amount > 0)
                        errors.Add("InvalidValue", "Amount must be negative if this is a purchase credit");
                    break;

                // Adjustments accept any amount and need neither a payment nor a detail.
                case CustomerCreditLogEntryTypes.CustomerCreditAdjustment:
                    //ok
                    break;

                // Any logType value not handled above is recorded as an error, including enum
                // values outside the named cases.
                default:
                    errors.Add("UnknownType", "Unknown Type");
                    break;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Null links become null gids through the ?. operator, and the timestamp is converted with
        /// DtoHelper.AsRepV3DateTime. The record's database id goes into MasterId.
        /// </summary>
        public Charm.Objects.DTO.Customer.StoreCustomerCreditLogDto AsCharmObject() {
            return new Charm.Objects.DTO.Customer.StoreCustomerCreditLogDto {
                Gid = Gid,
                Amount = amount,
                Descrip = description,
                LogType = this.logType,
                Posted = posted,
                TimeStamp = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(timeStamp),
                InvoiceDetail = invoiceDetail?.gid,
                InvoicePayment = invoicePayment?.gid,
                MasterId = id
            };
        }
    }
}
