/*
 * Persists a customer record (identity, contact, physical description, price level and
 * store-credit data) through XPO, with change tracking done by SetPropertyValue in every persisted
 * setter. When the type is changed through CustomerTypeAsInt outside of loading, default
 * ID-document and tax types are read from system settings and looked up in the session. Store
 * credit is a ledger: PostCreditFrom and VoidFrom create, post or unpost CustomerCreditLog
 * entries, and UpdateBalance rebuilds CreditBalance from the posted ones. Merge moves another
 * customer's children onto this one before deleting it. AsCharmObject flattens the customer and
 * its child collections into a StoreCustomerDto for replication, and UpdateFromCharmObject copies
 * a few fields back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Galtefen.Charm.Objects;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Customers;
using CustomerType = Galtefen.Charm.Objects.Customers.CustomerType;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs.Store.Customer;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Model {
    /// <summary>
    /// Participates in replication through the two IRepV3 interfaces; both are served by
    /// AsCharmObject, with the untyped interface forwarding to the typed method.
    /// </summary>
    public class Customer:BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreCustomerDto>, IRepV3EntityReplicatedToSlave {
        /// <summary>
        /// New customers start as PERSON until a caller sets another type.
        /// </summary>
        private CustomerType _customerType = CustomerType.PERSON;

        public CustomerType CustomerType {
            get {
                return _customerType;
            }
            set
            {
                SetPropertyValue("CustomerType", ref _customerType, value);
            }
        }
        /// <summary>
        /// Integer view of CustomerType; setting it also applies type-specific defaults, which
        /// setting CustomerType directly does not.
        /// </summary>
        [NonPersistent]
        public int CustomerTypeAsInt {
            get {
                return (int)CustomerType;
            }
            set {
                // Assigning the current value returns before any settings or session lookups, so
                // defaults are applied only when the type actually changes.
                if (value == CustomerTypeAsInt) {
                    return;
                }
                CustomerType parsed = CustomerType.PERSON;
                // Enum.TryParse accepts any numeric string, so an integer with no matching member
                // (for example 7) is stored as that raw value, and neither default branch below
                // runs for it.
                Enum.TryParse(value.ToString(), out parsed);
                CustomerType = parsed;
                // XPO sets IsLoading while filling the object from the database; returning here
                // keeps the stored document and tax types from being replaced by defaults on every
                // load.
                if (IsLoading) {
                    return;
                }
                // Both stay null unless the type is PERSON or COMPANY, in which case the matching
                // pair of system settings is read.
                Guid? docTypeGid = null;
                Guid? taxTypeGid = null;
                if (value == (int)CustomerType.PERSON) {
                    docTypeGid   = SettingsManager.system.getSettingAsGuid(JSMS.Business.Constants.SettingKeys.skSystemCustomerDefaultDocTypePerson, null);
                    taxTypeGid   = SettingsManager.system.getSettingAsGuid(JSMS.Business.Constants.SettingKeys.skSystemCustomerDefaultTaxTypePerson, null);
                }
                if (value == (int)CustomerType.COMPANY) {
                    docTypeGid   = SettingsManager.system.getSettingAsGuid(JSMS.Business.Constants.SettingKeys.skSystemCustomerDefaultDocTypeCompany, null);
                    taxTypeGid   = SettingsManager.system.getSettingAsGuid(JSMS.Business.Constants.SettingKeys.skSystemCustomerDefaultTaxTypeCompany, null);
                }
               
                if (docTypeGid.HasValue) {
                    // The document type is replaced only when none is set or no identification
                    // number is entered, so an existing type that goes with an entered ClientId is
                    // kept.
                    if (customerIdDocumentType == null  || string.IsNullOrWhiteSpace(ClientId)) {
                        CustomerIdDocumentType doc = Session.Query<CustomerIdDocumentType>().FirstOrDefault(d => d.Gid == docTypeGid);
                        // A setting Gid with no matching row leaves the current document type
                        // unchanged.
                        if (doc != null) {
                            customerIdDocumentType = doc;
                        }
                    }

                }
                // Unlike the document type, the tax type is replaced whenever the setting resolves
                // to an existing row, regardless of what was there before.
                if (taxTypeGid.HasValue) {
                    CustomerTaxType docType = Session.Query<CustomerTaxType>().FirstOrDefault(d => d.Gid == taxTypeGid);

                    if (docType != null) {
                        CustomerTaxType = docType;
                    }
                }
            }
        }

        /// <summary>
        /// The Persistent attribute maps this reference to the customerTaxTypeId column instead of
        /// the default column name.
        /// </summary>
        [Persistent("customerTaxTypeId")]
        public CustomerTaxType CustomerTaxType {
            get { return _customerTaxType; }
            set {
                SetPropertyValue("CustomerTaxType", ref _customerTaxType, value);
            }
        }

        public string CompanyOperations {
            get { return _companyOperations; }
            set {
                SetPropertyValue("CompanyOperations", ref _companyOperations, value);
            }
        }

        public CustomerRiskLevel CustomerRiskLevel {
            get { return _customerRiskLevel; }
            set {
                SetPropertyValue("CustomerRiskLevel", ref _customerRiskLevel, value);
            }
        }
        /// <summary>
        /// Unlike CustomerTypeAsInt, this setter has no unchanged-value check and no side effects;
        /// an integer with no matching member is stored as its raw value.
        /// </summary>
        [NonPersistent]
        public int CustomerRiskLevelAsInt {
            get { return (int)CustomerRiskLevel; }
            set {
                CustomerRiskLevel parsed = default(CustomerRiskLevel);
                Enum.TryParse(value.ToString(), out parsed);
                CustomerRiskLevel = parsed;
            }

        }

        public string ClientId {
            get { return _clientId; }
            set {
                SetPropertyValue("ClientId", ref _clientId, value);
            }
        }

        /// <summary>
        /// Mapped to the customerIdDocumentType column; set automatically by CustomerTypeAsInt and
        /// sent as IdentificationType in AsCharmObject.
        /// </summary>
        [Persistent("customerIdDocumentTypeId")]
        public CustomerIdDocumentType customerIdDocumentType {
            get { return _customerIdDocumentType; }
            set {
                SetPropertyValue("customerIdDocumentType", ref _customerIdDocumentType, value);
            }
        }
        /// <summary>
        /// Sent only as SecondaryIdentificationTypeMasterId (its id) in AsCharmObject, not by Gid.
        /// </summary>
        [Persistent("secondaryCustomerIdDocumentTypeId")]
        public CustomerIdDocumentType secondaryCustomerIdDocumentType {
            get { return _secondaryCustomerIdDocumentType; }
            set {
                SetPropertyValue("secondaryCustomerIdDocumentType", ref _secondaryCustomerIdDocumentType, value);
            }
        }
        public string secondaryClientId {
            get { return _secondaryClientId; }
            set { SetPropertyValue("secondaryClientId", ref _secondaryClientId, value); }
        }

        public string Nationality {
            get { return _nationality; }
            set {
                SetPropertyValue("Nationality", ref _nationality, value);
            }
        }

        [Persistent("PriceLevelId")]
        public PriceLevel PriceLevel {
            get { return _priceLevel; }
            set {
                SetPropertyValue<PriceLevel>("PriceLevel", ref _priceLevel, value);
            }
        }
        public DateTime? DOB {
            get { return _dob; }
            set {
                SetPropertyValue("DOB", ref _dob, value);
            }
        }



        public string email {
            get { return _email; }
            set {
                SetPropertyValue("email", ref _email, value);
            }
        }
        /// <summary>
        /// Upper bound checked by CanApplyAmount against CreditBalance plus a requested amount.
        /// </summary>
        public decimal CreditLimit {
            get { return _creditLimit; }
            set {
                SetPropertyValue("CreditLimit", ref _creditLimit, value);
            }
        }
        public bool creditEnabled {
            get { return _creditEnabled; }
            set {
                SetPropertyValue("creditEnabled", ref _creditEnabled, value);
            }
        }
        /// <summary>
        /// Derived field: UpdateBalance overwrites it with the sum of posted creditLog amounts, so
        /// a direct assignment lasts only until the next UpdateBalance call.
        /// </summary>
        public decimal CreditBalance {
            get { return _creditBalance; }
            set {
                SetPropertyValue("CreditBalance", ref _creditBalance, value);
            }
        }
        public string EyeColor {
            get { return _eyeColor; }
            set {
                SetPropertyValue("EyeColor", ref _eyeColor, value);
            }
        }
        public string HairColor {
            get { return _hairColor; }
            set {
                SetPropertyValue("HairColor", ref _hairColor, value);
            }
        }
        public string Color {
            get { return _color; }
            set {
                SetPropertyValue("Color", ref _color, value);
            }
        }

        public string Precautions {
            get { return _precautions; }
            set {
                SetPropertyValue("Precautions", ref _precautions, value);
            }
        }

        public string Structure {
            get { return _structure; }
            set {
                SetPropertyValue("Structure", ref _structure, value);
            }
        }

        public string Bracelet {
            get { return _bracelet; }
            set {
                SetPropertyValue("Bracelet", ref _bracelet, value);
            }
        }
        public string Necklace {
            get { return _necklace; }
            set {
                SetPropertyValue("Necklace", ref _necklace, value);
            }
        }
        public string Notes {
            get { return _notes; }
            set {
                SetPropertyValue("Notes", ref _notes, value);
            }
        }






        public string Height {
            get { return _height; }
            set {
                SetPropertyValue("Height", ref _height, value);
            }
        }

        public string RightHandThumb {
            get { return _rightHandThumb; }
            set {
                SetPropertyValue("RightHandThumb", ref _rightHandThumb, value);
            }
        }

        public string RightHandIndex {
            get { return _rightHandIndex; }
            set {
                SetPropertyValue("RightHandIndex", ref _rightHandIndex, value);
            }
        }

        public string RightHandRing {
            get { return _rightHandRing; }
            set {
                SetPropertyValue("RightHandRing", ref _rightHandRing, value);
            }
        }

        public string RightHandMiddle {
            get { return _rightHandMiddle; }
            set {
                SetPropertyValue("RightHandMiddle", ref _rightHandMiddle, value);
            }
        }

        public string RightHandPinky {
            get { return _rightHandPinky; }
            set {
                SetPropertyValue("RightHandPinky", ref _rightHandPinky, value);
            }
        }

        public string LeftHandThumb {
            get { return _leftHandThumb; }
            set {
                SetPropertyValue("LeftHandThumb", ref _leftHandThumb, value);
            }
        }

        public string LeftHandIndex {
            get { return _leftHandIndex; }
            set {
                SetPropertyValue("LeftHandIndex", ref _leftHandIndex, value);
            }
        }

        public string LeftHandRing {
            get { return _leftHandRing; }
            set {
                SetPropertyValue("LeftHandRing", ref _leftHandRing, value);
            }
        }

        public string LeftHandMiddle {
            get { return _leftHandMiddle; }
            set {
                SetPropertyValue("LeftHandMiddle", ref _leftHandMiddle, value);
            }
        }

        public string LeftHandPinky {
            get { return _leftHandPinky; }
            set {
                SetPropertyValue("LeftHandPinky", ref _leftHandPinky, value);
            }
        }

        /// <summary>
        /// Size(60) sets the column length XPO creates for this string.
        /// </summary>
        [DevExpress.Xpo.Size(60), Description("Company name")]
        public string company {
            get {
                return _company;
            }
            set {
                SetPropertyValue("company", ref _company, value);
            }
        }

        /// <summary>
        /// Size(1) limits the column to one character.
        /// </summary>
        [DevExpress.Xpo.Size(1), Description("Gender (M/F)")]
        public string gender {
            get {
                return _gender;
            }
            set {
                SetPropertyValue("gender", ref _gender, value);
            }
        }

        [DevExpress.Xpo.Size(60)]
        public string lastName {
            get {
                return _lastName;
            }
            set {
                SetPropertyValue("lastName", ref _lastName, value);
            }
        }

        [DevExpress.Xpo.Size(60)]
        public string firstName {
            get {
                return _firstName;
            }
            set {
                SetPropertyValue("firstName", ref _firstName, value);
            }
        }

        [DevExpress.Xpo.Size(60)]
        public string middleName {
            get {
                return _middleName;
            }
            set {
                SetPropertyValue("middleName", ref _middleName, value);
            }
        }

        [DevExpress.Xpo.Size(30)]
        public string number {
            get {
                return _number;
            }
            set {
                SetPropertyValue("number", ref _number, value);
            }
        }

        public Prefix prefix {
            get {
                return _prefix;
            }
            set {
                SetPropertyValue<Prefix>("prefix", ref _prefix, value);
            }
        }

        public Suffix suffix {
            get {
                return _suffix;
            }
            set {
                SetPropertyValue<Suffix>("suffix", ref _suffix, value);
            }
        }

        /// <summary>
        /// Among addresses flagged IsPrimary, the getter returns the one with the lowest id, or
        /// null if none is flagged. The setter flags only the given address; passing null, or an
        /// address not in the collection, clears the flag on every address.
        /// </summary>
        [NonPersistent]
        public CustomerAddress primaryAddress {
            get {
                return addresses.OrderBy(a=>a.id).FirstOrDefault(a=>a.IsPrimary);
            }
            set {
                foreach (CustomerAddress adr in addresses) {
                    adr.IsPrimary = (adr == value);
                }
            }
        }

        /// <summary>
        /// A non-empty company name is returned as is; otherwise the name parts are joined with
        /// single spaces.
        /// </summary>
        public string fullName {
            get {
                if (string.IsNullOrEmpty(company)) {
                    // Each part goes through tSpace, which skips empty parts and appends a space;
                    // with no prefix, first "Ann", no middle, last "Lee" and no suffix this yields
                    // "Ann Lee " and Trim removes the final space.
                    return string.Format("{0}{1}{2}{3}{4}", tSpace(_prefix != null ? _prefix.ToString() : ""), tSpace(_firstName), tSpace(_middleName != null ? _middleName.ToString() : ""), tSpace(_lastName), tSpace(_suffix != null ? _suffix.ToString() : "")).Trim();
                }
                else
                {
                    return company;
                }
            }
            set {

            }
        }

        /// <summary>
        /// Masking is delegated to the MaskInfoHelper resolved by GetMask on each read.
        /// </summary>
        [NonPersistent]
        public string maskEmail {
            get {
                return this.GetMask().MaskEmail(email);
            }
        }

        [NonPersistent]
        public string maskAddress {
            get {
                // An empty string is passed when no address is primary.
                return this.GetMask().MaskAddress(primaryAddress != null ? primaryAddress.ToString() : "");
            }
        }

        [NonPersistent]
        public string maskHomePhone {
            get {
                // Null is passed when there are no phone numbers; the integer value of the phone
                // type selects which number is masked.
                return this.GetMask().MaskPhone(phoneNumbers != null && phoneNumbers.Count > 0 ? phoneNumbers.ToList() : null, (int)CustomerPhoneNumberTypeSpecs.HOME_PHONE);
            }
        }

        [NonPersistent]
        public string maskWorkPhone {
            get {
                return this.GetMask().MaskPhone((phoneNumbers != null && phoneNumbers.Count > 0) ? phoneNumbers.ToList() : null, (int)CustomerPhoneNumberTypeSpecs.WORK_PHONE);
            }
        }

        [NonPersistent]
        public string maskCellPhone {
            get {
                return this.GetMask().MaskPhone((phoneNumbers != null && phoneNumbers.Count > 0) ? phoneNumbers.ToList() : null, (int)CustomerPhoneNumberTypeSpecs.MOBILE_PHONE);
            }
        }


        /// <summary>
        /// Aggregated marks these children as owned by the customer in XPO, and Delayed defers
        /// loading until the collection is first read; the association name must match the one on
        /// the CustomerStore side.
        /// </summary>
        [DevExpress.Xpo.Aggregated, Association("CustomerStores"), DelayedAttribute]
        public XPCollection<CustomerStore> customerStores {
            get {
                return GetCollection<CustomerStore>("customerStores");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("CustomerLogEntries"), DelayedAttribute]
        public XPCollection<CustomerCreditLog> creditLog {
            get {
                return GetCollection<CustomerCreditLog>("creditLog");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("CustomerWishlist", UseAssociationNameAsIntermediateTableName = true), DelayedAttribute]
        public XPCollection<CustomerWishlistItem> wishList {
            get {
                return GetCollection<CustomerWishlistItem>("wishList");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("Customer-CustomerPhoneNumber"), DelayedAttribute]
        public XPCollection<CustomerPhoneNumber> phoneNumbers {
            get {
                return GetCollection<CustomerPhoneNumber>("phoneNumbers");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("Customer-CustomerAddress"), DelayedAttribute]
        public XPCollection<CustomerAddress> addresses {
            get {
                return GetCollection<CustomerAddress>("addresses");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("Customer-CustomerMilestone"),DelayedAttribute]
        public XPCollection<CustomerMilestone> milestones {
            get {
                return GetCollection<CustomerMilestone>("milestones");
            }
        }

        /// <summary>
        /// Not aggregated; canDelete relies on this collection being empty.
        /// </summary>
        [DevExpress.Xpo.DelayedAttribute,Association("CustomerInvoice")]
        public XPCollection<Invoice> invoices {
            get {
                return GetCollection<Invoice>("invoices");
            }
        }

        /// <summary>
        /// Unlike the aggregated collections above, this one has no Delayed attribute.
        /// </summary>
        [Association("Customer-PolicyOptStatuses")]
        public XPCollection<CustomerPolicyStatus> PolicyOptStatuses
        {
            get
            {
                return GetCollection<CustomerPolicyStatus>("PolicyOptStatuses");
            }
        }

        [Association("CustomerOrders")]
        public XPCollection<Store.Order> orders {
            get {
                return GetCollection<Store.Order>("orders");
            }
        }

       

        /// <summary>
        /// XPO persistent objects are created inside a Session, which later queries such as
        /// Session.Query use.
        /// </summary>
        public Customer(Session session)
            : base(session) {

        }

        /// <summary>
        /// Billing and shipping defaults both resolve to the primary address; there is no separate
        /// address selection for each.
        /// </summary>
        [NonPersistent]
        public CustomerAddress DefaultBillingAddress {
            get {
                return primaryAddress;
            }
        }

        [NonPersistent]
        public CustomerAddress DefaultShippingAddress {
            get {
                return primaryAddress;
            }
        }

        /// <summary>
        /// Deletion is allowed only when no invoice refers to this customer; the other collections
        /// are not checked here.
        /// </summary>
        public bool canDelete() {
            return invoices.Count == 0;
        }

        string tSpace(string s) {
            // Null and the empty string are skipped here. Callers pass "" in place of a missing prefix,
            // middle name or suffix.
            if (!string.IsNullOrEmpty(s)) {
                // Every non-empty part gets a trailing space, so callers that concatenate parts
                // must trim the result, as fullName does.
                return string.Format("{0} ", s);
            }
            return "";
        }

        /// <summary>
        /// Only the last name is required, for companies too; clearErrors runs first so errors from
        /// an earlier call do not carry over.
        /// </summary>
        public override bool validate() {
            clearErrors();
            if (string.IsNullOrWhiteSpace(lastName)) {
                this.errors.Add("", "Last Name Is Required");
            }
            return !this.hasErrors;
        }

        /// <summary>
        /// Records a store-credit entry for an invoice payment, reusing an unposted entry for the
        /// same payment (for example one left by VoidFrom) or creating a new one, then recomputes
        /// the balance.
        /// </summary>
        public void PostCreditFrom(InvoicePayment invoicePayment) {
            // Guards against posting another customer's invoice payment to this ledger.
            if (invoicePayment.Invoice.customer.id != this.id) {
                throw new InvalidOperationException("Customers are mixed up?");
            }
            CustomerCreditLog ourPayment = GetLogEntryFor(invoicePayment);
            if (ourPayment == null) {
                ourPayment = new CustomerCreditLog(Session) { customer = this };
                this.creditLog.Add(ourPayment);
            } else {
                // A posted entry for the same payment means it was already applied; posting again
                // would count it twice in UpdateBalance.
                if (ourPayment.posted) {
                    throw new Exception("Store Credit already has transaction posted for this invoice detail");
                }
            }
            // Only payment and credit types map to ledger entry types; any other type throws
            // before the entry is changed.
            switch (invoicePayment.type) {
                case InvoicePayment.InvoicePaymentType.payment:
                    ourPayment.logType = CustomerCreditLogEntryTypes.CREDIT_PAYMENT;
                    break;
                case InvoicePayment.InvoicePaymentType.credit:
                    ourPayment.logType = CustomerCreditLogEntryTypes.CREDIT_NOTE_INSET;
                    break;
                default:
                    throw new Exception("Unsupported Payment Type");

            }
            // Payment amounts are stored with their own sign, whereas invoice-detail postings
            // below store the negated total.
            ourPayment.amount = invoicePayment.amount;
            ourPayment.description = "Credit, Invoice #" + invoicePayment.Invoice.invoiceNumber;
            // Clearing invoiceDetail keeps the entry tied to the payment only, which is the link
            // GetLogEntryFor(InvoicePayment) searches by.
            ourPayment.invoiceDetail = null;
            ourPayment.invoicePayment = invoicePayment;
            // Setting posted makes the entry count in UpdateBalance and makes a repeat call throw
            // above.
            ourPayment.posted = true;
            ourPayment.timeStamp = DateTime.Now;
            // The balance is rebuilt from all posted entries, including this one.
            UpdateBalance();
        }

        /// <summary>
        /// Charges an invoice line to store credit: the entry amount is the negated line total, so
        /// a total of 50 posts -50.
        /// </summary>
        public void PostCreditFrom(InvoiceDetail invoiceDetail) {
            if (invoiceDetail.Invoice.customer.id != this.id) {
                throw new InvalidOperationException("Customers are mixed up?");
            }
            CustomerCreditLog ourPayment = GetLogEntryFor(invoiceDetail);
            if (ourPayment == null) {
                ourPayment = new CustomerCreditLog(Session) { customer = this };
                this.creditLog.Add(ourPayment);
            } else {
                // Same double-posting guard as the payment overload.
                if (ourPayment.posted) {
                    throw new Exception("Store Credit already has transaction posted for this invoice detail");
                }
            }
            ourPayment.logType = CustomerCreditLogEntryTypes.CREDIT_INVOICE;
            ourPayment.amount = -invoiceDetail.total;
            ourPayment.description = "Credit Payment, Invoice #" + invoiceDetail.Invoice.invoiceNumber;
            ourPayment.invoiceDetail = invoiceDetail;
            // Clearing invoicePayment leaves the entry matched only by its invoice detail.
            ourPayment.invoicePayment = null;
            ourPayment.posted = true;
            ourPayment.timeStamp = DateTime.Now;
            invoiceDetail.Invoice.customer.creditLog.Add(ourPayment);
            // Links the detail back to its ledger entry.
            invoiceDetail.creditLog = ourPayment;
            invoiceDetail.Invoice.customer.CreditBalance += ourPayment.amount;
            // The balance is rebuilt from all posted entries, including this one.
            UpdateBalance();
        }

        /// <summary>
        /// Entries without a payment are filtered out first so the id comparison never dereferences
        /// null; matching by id finds the entry even when a different object instance is passed.
        /// </summary>
        private CustomerCreditLog GetLogEntryFor(InvoicePayment payment) {
            return creditLog.Where(p => p.invoicePayment != null).FirstOrDefault(p => p.invoicePayment.id == payment.id);
        }

        /// <summary>
        /// Same lookup as the payment overload, keyed on the invoice detail.
        /// </summary>
        private CustomerCreditLog GetLogEntryFor(InvoiceDetail invoiceDetail) {
            return creditLog.Where(p => p.invoiceDetail != null).FirstOrDefault(p => p.invoiceDetail.id == invoiceDetail.id);
        }

        /// <summary>
        /// Refreshes the balance, then allows the amount when balance plus amount does not exceed
        /// the limit; with balance 80 and limit 100, an amount of 20 gives 100 and is allowed,
        /// while 21 gives 101 and is refused.
        /// </summary>
        public bool CanApplyAmount(decimal amount) {
            UpdateBalance();
            return (!(CreditBalance + amount > CreditLimit));
        }

        /// <summary>
        /// Unposted (voided) entries are excluded, so voiding is reflected without deleting
        /// anything. Every call also sets creditEnabled to true, including calls made through
        /// CanApplyAmount and Merge.
        /// </summary>
        public void UpdateBalance() {
            CreditBalance = creditLog.Where(l => l.posted).Sum(l => l.amount);
            creditEnabled = true;
        }

        /// <summary>
        /// Collects errors instead of throwing; an already-posted payment returns at once, while
        /// the funds and zero-amount checks can both add errors.
        /// </summary>
        public ValidationErrors ValidateCanPostCreditFrom(InvoicePayment payment) {
            ValidationErrors result = new ValidationErrors();
            CustomerCreditLog ourPayment = GetLogEntryFor(payment);
            if (ourPayment != null && ourPayment.posted) {

                result.Add("", "Already posted");
                return result;
            }
            if (!CanApplyAmount(payment.amount)) {
                // CanApplyAmount has just refreshed the balance, so the reported figure is
                // current; the c2 format uses the current culture's currency.
                result.Add("", string.Format("Not enough funds (Balance is {0:c2})", _creditBalance));
            }
            if (payment.amount == 0) {
                result.Add("", "Invalid Amount");
            }
            return result;
        }

        /// <summary>
        /// Unposts the ledger entry recorded for this payment.
        /// </summary>
        public void VoidFrom(InvoicePayment payment) {
            CustomerCreditLog ourPayment = GetLogEntryFor(payment);
            VoidLogRecord(ourPayment);
        }

        /// <summary>
        /// Unposts the ledger entry recorded for this invoice detail.
        /// </summary>
        public void VoidFrom(InvoiceDetail creditInvoiceDetail) {
            CustomerCreditLog ourPayment = GetLogEntryFor(creditInvoiceDetail);
            VoidLogRecord(ourPayment);
        }



        /// <summary>
        /// The entry stays in the log with a prefixed description but no longer counts toward the
        /// balance; because it is unposted, a later PostCreditFrom for the same source reuses it
        /// and overwrites its description.
        /// </summary>
        private void VoidLogRecord(CustomerCreditLog log) {
            log.posted = false;
            log.description = "VOIDED: " + log.description;
            UpdateBalance();
        }




        /// <summary>
        /// Moves invoices, milestones, addresses, phone numbers, wishlist items and credit-log
        /// entries from toDelete onto this customer, recomputes the balance, then deletes toDelete.
        /// </summary>
        public void Merge(Customer toDelete) {
            // Clearing the primary flags first keeps the moved addresses from competing with this
            // customer's primary address, which the getter picks by lowest id.
            toDelete.primaryAddress = null;
            // Each collection is copied with ToList so the loops do not iterate live collections
            // whose contents change as each child's owner is reassigned.
            List<Invoice> invoices = toDelete.invoices.ToList();
            List<CustomerMilestone> milestones = toDelete.milestones.ToList();
            List<CustomerAddress> addresses = toDelete.addresses.ToList();
            List<CustomerPhoneNumber> phoneNumber = toDelete.phoneNumbers.ToList();
            List<CustomerWishlistItem> wishList = toDelete.wishList.ToList();
            List<CustomerCreditLog> creditLog = toDelete.creditLog.ToList();

            foreach (Invoice invoice in invoices) {
                invoice.customer = this;
            }
            foreach (CustomerMilestone customerMilestone in milestones) {
                // Milestones refer to their owner through MainCustomer rather than a customer
                // property.
                customerMilestone.MainCustomer = this;
            }
            foreach (CustomerAddress customerAddress in addresses) {
                customerAddress.customer = this;
            }
            foreach (CustomerPhoneNumber customerPhoneNumber in phoneNumber) {
                customerPhoneNumber.customer = this;
            }
            foreach (CustomerWishlistItem customerWishlistItem in wishList) {
                customerWishlistItem.customer = this;
            }
            foreach (CustomerCreditLog customerCreditLog in creditLog) {
                customerCreditLog.customer = this;
            }

            // The moved credit-log entries are now included, so the balance becomes the sum of
            // both customers' posted entries.
            UpdateBalance();
            // Deletion comes last, after every moved child has a new owner.
            toDelete.Delete();
        }

        /// <summary>
        /// Attaches a new phone through its customer reference and gives it the first PhoneType the
        /// query returns, or null if none exists; nothing is returned.
        /// </summary>
        public void createNewPhone(string phoneNumberString) {
            CustomerPhoneNumber phone = new CustomerPhoneNumber(Session);
            phone.customer = this;
            phone.number = phoneNumberString;
            phone.phoneType = Session.Query<PhoneType>().FirstOrDefault();
        }

        public void removeAddress(CustomerAddress ca) {
            // Compares the stored address with the same id against the current primary address; a
            // primary address cannot be removed.
            if (addresses.FirstOrDefault(a => a.id == ca.id) == primaryAddress) {
                throw new Exception("Cannot Delete this Address, this is a primary address.");
            }
            // The address is taken out of the collection and then deleted from the session.
            addresses.Remove(ca);
            ca.Delete();
        }

        /// <summary>
        /// Takes the phone out of the collection and deletes it; unlike addresses, no check is made
        /// first.
        /// </summary>
        public void removePhoneNumber(CustomerPhoneNumber cp) {
            phoneNumbers.Remove(cp);
            cp.Delete();
        }



        /// <summary>
        /// Explicit implementation for the untyped interface; it returns the same StoreCustomerDto
        /// as the public method.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        /// <summary>
        /// Caches the resolved settings coordinator for this instance.
        /// </summary>
        [NonPersistent]
        private ISettingsCoordinator _settingsCoordinator;

        [NonPersistent]
        public ISettingsCoordinator SettingsManager
        {
            // Resolved from the service locator on first use and reused after that;
            // CustomerTypeAsInt depends on it for default lookups.
            get { return _settingsCoordinator ?? (_settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>()); }
        }

        private string _secondaryClientId;

        private CustomerIdDocumentType _secondaryCustomerIdDocumentType;

        private CustomerIdDocumentType _customerIdDocumentType;

        private string _clientId;

        private CustomerRiskLevel _customerRiskLevel;

        private CustomerTaxType _customerTaxType;

        private string _nationality;

        private PriceLevel _priceLevel;

        private Prefix _prefix;

        private Suffix _suffix;

        private string _email;

        private DateTime? _dob;

        private string _bracelet;

        private string _necklace;

        private string _notes;

        private string _precautions;

        private string _eyeColor;

        private string _hairColor;

        private string _color;

        private string _structure;

        private string _height;

        private string _leftHandThumb;

        private string _leftHandIndex;

        private string _leftHandRing;

        private string _leftHandMiddle;

        private string _leftHandPinky;

        private string _rightHandThumb;

        private string _rightHandIndex;

        private string _rightHandRing;

        private string _rightHandMiddle;

        private string _rightHandPinky;

        private decimal _creditLimit;

        /// <summary>
        /// Backing value of CreditBalance, also read directly in the ValidateCanPostCreditFrom
        /// message.
        /// </summary>
        private decimal _creditBalance;

        private bool _creditEnabled;

        private string _company;

        private string _gender;

        private string _lastName;

        private string _firstName;

        private string _middleName;

        private string _number;

        private string _companyOperations;
        /// <summary>
        /// Child collections are ordered by id so the lists come out in the same order on every
        /// call. CustomerType is converted by numeric value into the DTO's own enum, prefix and
        /// suffix are sent as their description text, and most references are sent both as Gid and
        /// as master id.
        /// </summary>
        public StoreCustomerDto AsCharmObject() {
            return new StoreCustomerDto() {
                MasterId = this.id,
                Gid= this.Gid,
                CustomerType = (Galtefen.Charm.Objects.DTO.Customer.CustomerType)this.CustomerType,
                Number = this.number,
                FirstName = this.firstName,
                MiddleName = this.middleName,
                LastName = this.lastName,
                FullName = this.fullName,
                Prefix = this.prefix?.description,
                Suffix = this.suffix?.description,
                CustomerTaxType = this.CustomerTaxType?.Gid,
                IdentificationType = this.customerIdDocumentType?.Gid,
                IdentificationNumber = this.ClientId,
                DateOfBirth = this.DOB.AsRepV3DateTime(),
                EmailAddress = this.email,
                CompanyName = this.company,
                CompanyOperations = this.CompanyOperations,
                Addresses = addresses.OrderBy(i => i.id).Select(a => a.AsCharmObject()).ToList(),
                PhoneNumbers = phoneNumbers.OrderBy(i => i.id).Select(a => a.AsCharmObject()).ToList(),
                Nationality = this.Nationality,
                Gender = this.gender,
                Height = this.Height,
                Structure = this.Structure,
                EyeColor = this.EyeColor,
                Bracelet = this.Bracelet,
                Necklace = this.Necklace,
                Color = this.Color,
                HairColor = this.HairColor,
                LeftHandIndex = this.LeftHandIndex,
                LeftHandMiddle = this.LeftHandMiddle,
                LeftHandPinky = this.LeftHandPinky,
                LeftHandRing = this.LeftHandRing,
                LeftHandThumb = this.LeftHandThumb,
                RightHandIndex = this.RightHandIndex,
                RightHandMiddle = this.RightHandMiddle,
                RightHandPinky = this.RightHandPinky,
                RightHandRing = this.RightHandRing,
                RightHandThumb = this.RightHandThumb,
                Precautions = this.Precautions,
                Milestones = milestones.OrderBy(i => i.id).Select(a => a.AsCharmObject()).ToList(),
                WishlistItems = wishList.OrderBy(i=>i.id).Select(a => a.AsCharmObject()).ToList(),
                CreditBalance = this.CreditBalance,
                CreditEnabled = this.creditEnabled,
                CreditLimit = this.CreditLimit,
                CreditLogEntries = creditLog.OrderBy(i => i.id).Select(c => c.AsCharmObject()).ToList(),
                Notes = this.Notes,
                ModifiedBy =  this.modifiedBy?.Gid,
                ModifiedTime =  this.modifiedTime.AsRepV3DateTime(),
                Comments = this.comments,
                CreatedBy = this.createdBy?.Gid,
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                CreatedByMasterId = this.createdBy?.id,
                CustomerTaxTypeMasterId = this.CustomerTaxType?.id,
                IdentificationTypeMasterId = this.customerIdDocumentType?.id,
                ModifiedByMasterId = this.modifiedBy?.id,
                SecondaryIdentificationNumber  = secondaryClientId,
                SecondaryIdentificationTypeMasterId = secondaryCustomerIdDocumentType?.id
            };
        }

        /// <summary>
        /// Copies only names, email, identification number and company; every other field is left
        /// as it is, and null values in the source overwrite existing ones.
        /// </summary>
        public void UpdateFromCharmObject(Charm.Objects.Customers.Customer co) {
            firstName  = co.FirstName;
            middleName = co.MiddleName;
            lastName = co.LastName;
            email = co.EmailAddress;
            ClientId = co.IdentificationNumber;
            company = co.CompanyName;
        }

        /// <summary>
        /// Resolved from the service locator on every call, unlike SettingsManager, which caches
        /// its instance.
        /// </summary>
        protected MaskInfoHelper GetMask() {
            return ServiceLocator.Resolve<MaskInfoHelper>();
        }
    }
}
