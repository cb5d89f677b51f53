/*
 * Defines the lookup tables that addresses, phone numbers and transactions refer to. AddressType,
 * City, Country, PhoneType and State each create a Guid on construction and build a DTO through
 * AsCharmObject, filling MasterId from id, Gid, and a Value text. Each of these five also
 * implements the non-generic AsCharmObject explicitly, forwarding to the typed one, so replication
 * code can handle them all as objects. City, Country, County and State keep names unique through
 * named unique indexes. County, Prefix, Suffix and TransactionType have neither Gid nor DTO.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Replicated lookup whose ToString is its description, which starts as an empty string rather
    /// than null.
    /// </summary>
    public class AddressType : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreAddressTypeDto>
    {
        private System.Guid _gid = System.Guid.NewGuid();
        private string _description = "";

        public AddressType(Session session) : base(session) { }

        public System.Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        [Size(50)]
        public string description { get { return _description; } set { SetPropertyValue("description", ref _description, value); } }

        public override string ToString()
        {
            return _description;
        }

        public StoreAddressTypeDto AsCharmObject()
        {
            return new StoreAddressTypeDto
            {
                MasterId = id, Gid = Gid, Value = description
            };
        }

        /// <summary>
        /// Explicit non-generic interface member; callers holding the base replication interface
        /// get the same DTO as the typed method, returned as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }

    public class City : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreCityDto>
    {
        private string _name;
        private System.Guid _gid = System.Guid.NewGuid();
        public City(Session s) : base(s) { }

        public System.Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        /// <summary>
        /// Name is limited to 50 characters, and the unique index makes the database reject a
        /// second city with the same name.
        /// </summary>
        [Size(50)]
        [Indexed(Name = "IX_UQ_CITY", Unique = true)]
        public string name { get { return _name; } set { SetPropertyValue("name", ref _name, value); } }

        /// <summary>
        /// Unstored alias of name; writes go through the name setter, so the change is tracked and
        /// saved under name.
        /// </summary>
        [NonPersistent]
        public string description { get { return name; } set { name = value; } }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() { return AsCharmObject(); }

        public StoreCityDto AsCharmObject()
        {
            return new StoreCityDto {
                MasterId = id, Gid = Gid, Value = name
            };
        }
    }

    public class Country : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreCountryDto>
    {
        private string _name;
        private string _fiscalCode;
        private System.Guid _gid = System.Guid.NewGuid();
        public Country(Session s) : base(s) { }

        public System.Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        /// <summary>
        /// Same 50-character limit and uniqueness rule as City, under its own index.
        /// </summary>
        [Size(50)]
        [Indexed(Name = "IX_UQ_COUNTRY", Unique = true)]
        public string name { get { return _name; } set { SetPropertyValue("name", ref _name, value); } }

        [NonPersistent]
        public string description { get { return name; } set { name = value; } }

        public string FiscalCode { get => _fiscalCode; set => SetPropertyValue("FiscalCode", ref _fiscalCode, value); }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() { return AsCharmObject(); }

        /// <summary>
        /// Value is read through the description alias, so it equals name; FiscalCode is carried
        /// alongside it.
        /// </summary>
        public StoreCountryDto AsCharmObject()
        {
            return new StoreCountryDto
            {
                MasterId = id, Gid = Gid, Value = description, FiscalCode = FiscalCode
            };
        }
    }

    /// <summary>
    /// Declared without an access modifier, so the class is internal. It holds only a unique name
    /// and takes no part in replication.
    /// </summary>
    class County : BaseDO
    {
        private string _name;
        public County(Session s) : base(s) { }

        [Size(50)]
        [Indexed(Name = "IX_UQ_COUNTY", Unique = true)]
        public string name { get { return _name; } set { SetPropertyValue("name", ref _name, value); } }
    }

    /// <summary>
    /// Replicated lookup with no ToString override, so it displays with the default base text.
    /// </summary>
    public class PhoneType : BaseDO, IRepV3RootEntityReplicatedToSlave<StorePhoneTypeDto>
    {
        private string _description = "";
        private System.Guid _gid = System.Guid.NewGuid();
        public PhoneType(Session session) : base(session) { }

        public System.Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        [Size(50)]
        public string description { get { return _description; } set { SetPropertyValue("description", ref _description, value); } }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() { return AsCharmObject(); }

        public StorePhoneTypeDto AsCharmObject()
        {
            return new StorePhoneTypeDto
            {
                MasterId = id, Gid = Gid, Value = description
            };
        }
    }

    /// <summary>
    /// Simple description lookup with no Gid and no DTO; it displays as its description.
    /// </summary>
    public class Prefix : BaseDO, ILookup
    {
        private string _description = "";
        public Prefix(Session session) : base(session) { }

        [Size(50)]
        public string description { get { return _description; } set { SetPropertyValue("description", ref _description, value); } }

        public override string ToString()
        {
            return description;
        }
    }

    public class State : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreStateDto>
    {
        private string _name;
        private string _code;
        private System.Guid _gid = System.Guid.NewGuid();
        public State(Session s) : base(s) { }

        public System.Guid Gid { get { return _gid; } set { SetPropertyValue("Gid", ref _gid, value); } }

        [Size(50)]
        [Indexed(Name = "IX_UQ_STATE", Unique = true)]
        public string name { get { return _name; } set { SetPropertyValue("name", ref _name, value); } }

        public string code { get { return _code; } set { SetPropertyValue("code", ref _code, value); } }

        /// <summary>
        /// Displays the short code rather than the name, and gives null while code is unset, since
        /// code has no default.
        /// </summary>
        public override string ToString()
        {
            return code;
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() { return AsCharmObject(); }

        /// <summary>
        /// Unlike the other lookup DTOs, this one carries both the code and the name.
        /// </summary>
        public StoreStateDto AsCharmObject()
        {
            return new StoreStateDto
            {
                MasterId = id, Gid = Gid, Code = code, Value= name
            };
        }
    }
    /// <summary>
    /// Mirrors Prefix: a description lookup that displays as its description.
    /// </summary>
    public class Suffix : BaseDO, ILookup
    {
        private string _description = "";
        public Suffix(Session session) : base(session) { }

        [Size(50)]
        public string description { get { return _description; } set { SetPropertyValue("description", ref _description, value); } }

        public override string ToString()
        {
            return description;
        }
    }

    /// <summary>
    /// Holds a fixed amount and a percent side by side; how they are applied is not decided here.
    /// ToString returns the description, which has no default and may be null.
    /// </summary>
    public class TransactionType : BaseDO
    {
        private string _description;
        private decimal _percent;
        private decimal _amount;

        public TransactionType(Session session) : base(session) { }

        public decimal amount { get { return _amount; } set { SetPropertyValue("amount", ref _amount, value); } }

        public decimal percent { get { return _percent; } set {SetPropertyValue("percent", ref _percent, value); } }

        /// <summary>
        /// Allows 150 characters, three times the 50 used by the other lookup descriptions.
        /// </summary>
        [Size(150)]
        public string description { get { return _description; } set { SetPropertyValue("description", ref _description, value); } }

        public override string ToString()
        {
            return _description;
        }
    }
}
