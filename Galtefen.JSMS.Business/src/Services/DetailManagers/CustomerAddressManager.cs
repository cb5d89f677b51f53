/*
 * Manages one customer's addresses: the constructor takes the customer from the owning
 * CustomerManager through _nuow, onItemCreated links each new address to that customer on both
 * sides, and the lookups run in the current address's session.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.DetailManagers.Generic;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services;

namespace Galtefen.JSMS.Business.Services.DetailManagers
{
    public class CustomerAddressManager : AddressManager<CustomerAddress>
    {
        private RefData data;
        private Customer _customer;
        private CustomerManager _customerManager;

        public CustomerAddressManager(CustomerManager cm) : base(cm.appSession, cm.xpoSession)
        {
            this._customer = this._nuow.GetNestedObject(cm.customer);
            this._customerManager = cm;
        }

        protected override void onItemCreated()
        {
            base.onItemCreated();
            bo.customer = this._customer;
            this._customer.addresses.Add(this.bo);
        }

        public void setAsPrimary()
        {
            this._customer.primaryAddress = this.bo;
        }

        public AddressType getAddressType(int p)
        {
            // RefData is built on bo's own session so the returned object belongs to the same
            // session as bo; bo must already exist or this line throws.
            data = new RefData(this.bo.Session);
            return data.GetAddressType(2);
        }

        public Country GetUnitedStatesCountry()
        {
            data = new RefData(this.bo.Session);
            return data.GetCountryByName("United State");
        }
    }
}
