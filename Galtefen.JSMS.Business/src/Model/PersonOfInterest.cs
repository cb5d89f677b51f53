/*
 * Records that one customer is a person of interest to another customer, and says which kind of
 * relationship it is through a PersonOfInterestType.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.Framework.Business;

namespace Galtefen.JSMS.Business.Model
{
    public class PersonOfInterest : BaseDO
    {
        public PersonOfInterest(Session s) : base(s) { }

        Customer _customer;

        /// <summary>
        /// This is the only end of the "CustomerPersonOfInterest" association, and it ties the
        /// record to the customer who owns it.
        /// </summary>
        [Association("CustomerPersonOfInterest", typeof(Customer), UseAssociationNameAsIntermediateTableName = true)]
        public Customer parentCustomer
        {
            get { return _customer; }
            set { SetPropertyValue("parentCustomer", ref _customer, value); }
        }

        private Customer _personOfInterest;
        /// <summary>
        /// This is a plain reference with no association, so Customer has no collection that lists
        /// the records pointing at it this way.
        /// </summary>
        public Customer personOfInterestCustomer
        {
            get { return _personOfInterest; }
            set { SetPropertyValue("personOfInterestCustomer", ref _personOfInterest, value); }
        }

        private PersonOfInterestType _type;
        public PersonOfInterestType personOfInterestType
        {
            get { return _type; }
            set { SetPropertyValue("personOfInterestType", ref _type, value); }
        }
    }    
}
