/*
 * Maps rows of the persistent source named CustomerList to one object per customer, holding name
 * parts, address fields, email and up to three phone numbers with their types. The members are
 * plain auto-properties that XPO fills on load, so assigning them raises no XPO change
 * notification. Three non-persistent properties pass each phone number through a MaskInfoHelper
 * obtained from the service locator, and AsCharmObject copies the row into a
 * StoreCustomerListViewDto for replication.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.Charm.Objects.DTO.Customer;

namespace Galtefen.JSMS.Business.Model.listViews
{
    /// <summary>
    /// used for the customers lookup in the sale
    /// </summary>
    [Persistent("CustomerList")]
    public class CustomerList : XPLiteObject, IRepV3RootEntityReplicatedToSlave<StoreCustomerListViewDto>
    {
        public CustomerList(Session s)
            : base(s)
        {
        }

        /// <summary>
        /// Primary key for XPO. It is also sent as MasterId in the DTO.
        /// </summary>
        [Key]
        public int id
        {
            get;
            set;
        }

        public Guid gid
        {
            get;
            set;
        }

        public string firstName
        {
            get;
            set;
        }

        public string middleName
        {
            get;
            set;
        }

        public string lastName
        {
            get;
            set;
        }

        public string fullName
        {
            get;
            set;
        }

        public string address
        {
            get;
            set;
        }

        public string city
        {
            get;
            set;
        }

        public string state
        {
            get;
            set;
        }

        public string zipCode
        {
            get;
            set;
        }

        public string email
        {
            get;
            set;
        }

        public string phoneNum1
        {
            get;
            set;
        }

        public string phoneType1
        {
            get;
            set;
        }

        public string phoneNum2
        {
            get;
            set;
        }

        public string phoneType2
        {
            get;
            set;
        }

        public string phoneNum3
        {
            get;
            set;
        }

        public string phoneType3
        {
            get;
            set;
        }

        public string country
        {
            get;
            set;
        }


        /// <summary>
        /// Not stored. Each read resolves a MaskInfoHelper again and returns its MaskPhone result
        /// for phoneNum1, so the value always follows the current phoneNum1. The second and third
        /// masked properties work the same way.
        /// </summary>
        [NonPersistent]
        public string maskPhoneNum1
        {
            get
            {
                return GetMask().MaskPhone(phoneNum1); 
            }
        }

        [NonPersistent]
        public string maskPhoneNum2
        {
            get
            {
                return GetMask().MaskPhone(phoneNum2); 
            }
        }

        [NonPersistent]
        public string maskPhoneNum3
        {
            get
            {
                return GetMask().MaskPhone(phoneNum3); 
            }
        }

        /// <summary>
        /// Copies stored values only. The masked phone properties are not used, so the DTO carries
        /// the phone numbers exactly as held in phoneNum1 to phoneNum3.
        /// </summary>
        public StoreCustomerListViewDto AsCharmObject()
        { 
            return new StoreCustomerListViewDto()
            {
                Address = address,
                City = city,
                Country = country,
                Email = email,
                FirstName = firstName,
                FullName = fullName,
                LastName = lastName,
                MasterId = id,
                MiddleName = middleName,
                PhoneNum1 = phoneNum1,
                PhoneNum2 = phoneNum2,
                PhoneNum3 = phoneNum3,
                PhoneType1 = phoneType1,
                PhoneType2 = phoneType2,
                PhoneType3 = phoneType3,
                State = state,
                ZipCode = zipCode,
            };
        }

        /// <summary>
        /// Explicit non-generic interface member that returns the typed DTO as an object, for code
        /// working through the base interface.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Resolved through ServiceLocator on every call rather than kept in a field, so each
        /// masked property read repeats the lookup.
        /// </summary>
        protected MaskInfoHelper GetMask()
        {
            return ServiceLocator.Resolve<MaskInfoHelper>();
        }
    }
}
