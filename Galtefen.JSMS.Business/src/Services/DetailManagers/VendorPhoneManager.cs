/*
 * Manages one product vendor's phone numbers: the vendor is fetched from the owning VendorManager
 * through _nuow, onItemCreated sets the new number's vendor and adds it to the vendor's
 * phoneNumbers, and the phone type lookup runs in bo's session.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.DetailManagers;
using Galtefen.JSMS.Business.Services.DetailManagers.Generic;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services;

namespace Galtefen.JSMS.Business.Services.DetailManagers
{
    public class VendorPhoneManager : PhoneManager<ProductVendorPhoneNumber>
    {
        private RefData data;
        private ProductVendor _vendor;
        private VendorManager _vendorManager;

        public VendorPhoneManager(VendorManager cm) : base(cm.appSession, cm.xpoSession)
        {
            this._vendor = this._nuow.GetNestedObject(cm.vendor);
            this._vendorManager = cm;
        }

        protected override void onItemCreated()
        {
            base.onItemCreated();
            this.bo.vendor = this._vendor;
            this._vendor.phoneNumbers.Add(this.bo);
        }

        public PhoneType getPhoneType(int p)
        {
            // Needs bo to be set, since RefData is built on its session.
            this.data = new RefData(this.bo.Session);
            return this.data.GetPhoneType(1);
        }
    }
}
