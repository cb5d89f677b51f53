/*
 * Manages one customer's phone numbers: the customer is taken from the owning CustomerManager
 * through _nuow, and onItemCreated links each new number to it by setting the reference and adding
 * it to the customer's collection.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.DetailManagers.Generic;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services;

namespace Galtefen.JSMS.Business.Services.DetailManagers
{
    public class CustomerPhoneManager : PhoneManager<CustomerPhoneNumber>
    {
        private RefData data;
        private Customer _customer;
        private CustomerManager _customerManager;

        public CustomerPhoneManager(CustomerManager cm) : base(cm.appSession, cm.xpoSession)
        {
            this._customer = this._nuow.GetNestedObject(cm.customer);
            this._customerManager=cm;
        }

        protected override void onItemCreated()
        {
            base.onItemCreated();
            this.bo.customer = this._customer;
            this._customer.phoneNumbers.Add(this.bo);
        }

        public PhoneType getPhoneType(int p)
        {
            // Built on bo's session, so bo must exist before this call.
            this.data = new RefData(this.bo.Session);
            return this.data.GetPhoneType(1);
        }
    }
}
