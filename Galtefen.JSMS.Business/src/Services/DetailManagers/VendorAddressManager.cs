/*
 * Manages one product vendor's addresses in the same way as the customer address manager: the
 * vendor comes from the owning VendorManager through _nuow, each new address gets the vendor
 * reference and joins the vendor's collection, and lookups run in the current address's session.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.DetailManagers.Generic;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services;

namespace Galtefen.JSMS.Business.Services.DetailManagers
{
    public class VendorAddressManager : AddressManager<ProductVendorAddress>
    {
        private RefData data;
        private ProductVendor _vendor;
        private VendorManager _manager;

        public VendorAddressManager(VendorManager vm) : base(vm.appSession, vm.xpoSession)
        {
            this._vendor = this._nuow.GetNestedObject(vm.vendor);
            this._manager = vm;
        }

        protected override void onItemCreated()
        {
            base.onItemCreated();
            this.bo.vendor = this._vendor;
            this._vendor.addresses.Add(this.bo);
        }

        public AddressType getAddressType(int p)
        {
            // Tied to bo's session, so bo must be in place before this is called.
            this.data = new RefData(this.bo.Session);
            return this.data.GetAddressType(2);
        }

        public Country GetUnitedStatesCounty()
        {
            this.data = new RefData(this.bo.Session);
            return this.data.GetCountryByName("United State");
        }
    }
}
