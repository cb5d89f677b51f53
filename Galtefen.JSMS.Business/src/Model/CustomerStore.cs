using Galtefen.JSMS.Business.Model.Base;

using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model {
    /// <summary>
    /// Represents a store that belongs to a particular customer.
    /// </summary>
    /// <remarks>
    /// Used to categorize. Add to the store so we know how to report.
    /// </remarks>
    public class CustomerStore : BaseBO {
        
        /// <summary>
        /// Ties a named store to one customer through the CustomerStores association.
        /// </summary>
        public CustomerStore(Session s) : base(s) { }

        private Customer _customer;
        private string _storeName;

        [Persistent("customerId")]
        [Association("CustomerStores")]
        public Customer Customer {
            get { return _customer; }
            set { SetPropertyValue<Customer>("Customer", ref _customer, value); }
        }
        public string StoreName {
            get { return _storeName; }
            set { SetPropertyValue("StoreName", ref _storeName, value); }
        }
    }
}
