/*
 * Defines the XPO-persisted child records of a customer (addresses, phone numbers and dated
 * milestones) plus a plain row that pairs a description with a risk level. Each child links back
 * to its Customer through a named association and carries a Guid identity. Each child also turns
 * itself into a flat DTO through AsCharmObject, where referenced lookups shrink to their Gids and
 * the local id travels as MasterId. An address works out its primary flag during validate by
 * comparing itself with the owner's primaryAddress, while a phone number fills in a missing Gid
 * just before it is saved.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Plain holder with no Session or XPO base, pairing a display text with a risk level.
    /// </summary>
    public class CustomerRiskLevelRow {
        public string Descripcion { get; set; }
        public Charm.Objects.Customers.CustomerRiskLevel Risk { get; set; }
    }
    public class CustomerAddress : Address, Charm.Objects.Specs.IIdentifiedByGid
    {
        private AddressType _addressType;
        private Customer _customer;
        private string _addressDescription;
        private Municipalities _Municipality;
        private bool _isPrimary;

        public CustomerAddress(Session session) : base(session) { }

        /// <summary>
        /// Puts the HTML-encoded description in bold, then a line break, then the inherited
        /// AddressHTML appended as it stands.
        /// </summary>
        [NonPersistent]
        public string FullAddressHTML { get { return "<b>"+System.Net.WebUtility.HtmlEncode(_addressDescription)+"</b><br>"+this.AddressHTML;  } }

        public Municipalities Municipality
        {
            get { return _Municipality; }
            set { SetPropertyValue("Municipality", ref _Municipality, value); }
        }

        public AddressType addressType
        {
            get { return _addressType; }
            set { SetPropertyValue("addressType", ref _addressType, value); }
        }

        public string addressDescription
        {
            get { return _addressDescription; }
            set { SetPropertyValue("addressDescription", ref _addressDescription, value); }
        }

        [Association("Customer-CustomerAddress")]
        public Customer customer
        {
            get { return _customer; }
            set { SetPropertyValue("customer", ref _customer, value); }
        }

        public bool IsPrimary { get { return _isPrimary; } set { SetPropertyValue("IsPrimary", ref _isPrimary, value); } }

        /// <summary>
        /// With no customer attached, records a "CustomerIsNull" error and fails. Otherwise it
        /// recomputes IsPrimary by reference comparison, so any value a caller assigned is replaced
        /// here on every validation.
        /// </summary>
        public override bool validate()
        {
            if (_customer == null){
                errors.Add(1, "CustomerIsNull", "Customer");
                return false;
            }

            IsPrimary = _customer?.primaryAddress == this;
            return true;
        }

        /// <summary>
        /// Lookup references become their Gids, and a missing lookup gives a null Gid. IsPrimary
        /// reflects the most recent validate call.
        /// </summary>
        public StoreCustomerAddressDto AsCharmObject()
        {
            return new StoreCustomerAddressDto {
                Gid = gid, Address1 = this.address1, Address2 = this.address2, Address3 = this.address3, AddressDescription = this.addressDescription,
                AddressType = this.addressType?.Gid, City = this.city?.Gid, CityInternational = this.cityInternational?.Gid,
                Country = this.country?.Gid, Name = this.name, PhoneNumber = this.phoneNumber, State = this.state?.Gid, Province = this.province?.Gid,
                ZipCode = this.zipCode, IsPrimary = this.IsPrimary, IsInternational = this.internationalAddress, MasterId = this.id
            };
        }

        /// <summary>
        /// Wraps the inherited gid field directly, bypassing SetPropertyValue, so assigning Gid
        /// raises no property-change notification.
        /// </summary>
        [NonPersistent]
        public Guid Gid { get { return gid; } set { gid = value; } }
    }

    public class CustomerPhoneNumber : PhoneNumber, Charm.Objects.Specs.IIdentifiedByGid
    {
        private Customer _customer;
        public CustomerPhoneNumber(Session session) : base(session) { }

        /// <summary>
        /// Unlike milestones, this Gid starts as Guid.Empty, so a DTO built before the first save
        /// carries an empty Gid.
        /// </summary>
        private Guid _gid;
        public Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        [Association("Customer-CustomerPhoneNumber")]
        public Customer customer { get { return _customer; } set { SetPropertyValue("customer", ref _customer, value); } }

        /// <summary>
        /// Runs the base saving logic first, then assigns a fresh Guid only when none is set yet,
        /// so a Gid given by the caller is kept.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (_gid == Guid.Empty)
                Gid = Guid.NewGuid();
        }

        public StoreCustomerPhoneNumberDto AsCharmObject()
        {
            return new StoreCustomerPhoneNumberDto
            {
                Ext = this.ext,
                Gid = this.Gid,
                Number = this.number,
                PhoneType = this.phoneType?.Gid,
                MasterId = this.id
            };
        }
    }

    public class CustomerMilestone : BaseDO, Charm.Objects.Specs.IIdentifiedByGid
    {
        /// <summary>
        /// Each new instance gets its own Guid when it is constructed.
        /// </summary>
        private System.Guid _gid = System.Guid.NewGuid();
        private System.DateTime _milestoneDate;
        private string _notes;
        private Customer _mainCustomer;

        public CustomerMilestone(Session session) : base(session) { }

        public Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        [Association("Customer-CustomerMilestone")]
        public Customer MainCustomer
        {
            get { return _mainCustomer; }
            // The change notification goes out under the property name "MainCustomer", so
            // listeners watching "MainCustomer" are told of this change.
            set { SetPropertyValue("MainCustomer", ref _mainCustomer, value); }
        }

        public string Notes { get { return _notes; } set { SetPropertyValue("Notes", ref _notes, value); } }

        public DateTime MilestoneDate { get { return _milestoneDate; } set { SetPropertyValue("MilestoneDate", ref _milestoneDate, value); } }

        /// <summary>
        /// The date goes through DtoHelper.AsRepV3DateTime; notes and identity are copied directly.
        /// </summary>
        public StoreCustomerMilestoneDto AsCharmObject() {
            return new StoreCustomerMilestoneDto
            {
                Gid = this.Gid,
                MilestoneDate = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.MilestoneDate),
                Notes = this.Notes,
                MasterId = this.id
            };
        }
    }
}
