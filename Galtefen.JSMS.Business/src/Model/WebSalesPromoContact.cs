/*
 * Holds one contact from a web sales promotion as an XPO persistent object: name, phone and email
 * text, the raw XML, a promo type and a linked customer. Every setter goes through
 * SetPropertyValue, so XPO notes each change and the session saves it on commit. The class does no
 * checks, lookups or matching of its own, so filling it in and tying it to a customer is left to
 * the code that uses it.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Xml.Serialization;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
    {
    /// <summary>
    /// A contact taken from a web sales promotion, with a promo type and a customer link.
    /// </summary>
    public class WebSalesPromoContact : BaseBO
        {
        string _xml;
        string _firstName;
        string _lastName;
        string _phone;
        string _email;
        Customer _customer;
        PromoType _promoType;

        /// <summary>
        /// The session given here owns the object, so a customer assigned below should come from
        /// the same session for XPO to link them.
        /// </summary>
        public WebSalesPromoContact(Session s)
            : base(s)
            {
            }

        /// <summary>
        /// Raw XML text stored as given. Nothing in this class reads or checks it.
        /// </summary>
        public string XML
            {
            get
                {
                return _xml;
                }
            set
                {
                SetPropertyValue("XML", ref _xml, value);
                }
            }
        /// <summary>
        /// Name, phone and email are kept exactly as set, with no trimming or format check, and may
        /// be left null.
        /// </summary>
        public string FirstName {
            get {
                return _firstName;
                }
            set {
                SetPropertyValue("FirstName", ref _firstName, value);
                }
            }
        public string LastName {
            get {
                return this._lastName;
                }
            set {
                SetPropertyValue("LastName", ref this._lastName, value);
                }
            }
        public string Phone {
            get {
                return this._phone;
                }
            set {
                SetPropertyValue("Phone", ref this._phone, value);
                }
            }
        public string Email {
            get {
                return this._email;
                }
            set {
                SetPropertyValue("Email", ref this._email, value);
                }
            }
        public PromoType PromoType
            {
            get
                {
                return _promoType;
                }
            set
                {
                SetPropertyValue("PromoType", ref _promoType, value);
                }
            }
        /// <summary>
        /// With no Association attribute, this link is one-way, and the customer side keeps no
        /// collection of these contacts.
        /// </summary>
        public Customer customer {
            get {
                return this._customer;
                }
            set {
                SetPropertyValue("customer", ref this._customer, value);
                }
            }
        }
    }
