/*
 * Vendor phone number that extends the shared PhoneNumber type with a link to its owning
 * ProductVendor. It builds the DTO that ProductVendor.AsCharmObject places in its PhoneNumbers
 * array.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductVendorPhoneNumber : PhoneNumber
    {
        public ProductVendorPhoneNumber(Session session)
            : base(session)
        {
        }

        private ProductVendor _vendor;

        [Association("ProductVendor-ProductVendorPhoneNumber")]
        public ProductVendor vendor
        {
            get
            {
                return _vendor;
            }
            set
            {
                SetPropertyValue<ProductVendor>("vendor", ref _vendor, value);
            }
        }

        /// <summary>
        /// phoneType goes out as its Gid, or null when unset, and the DTO carries this record's
        /// database id as MasterId.
        /// </summary>
        public StoreProductVendorPhoneNumberDto AsCharmObject()
        {
            return new StoreProductVendorPhoneNumberDto
            {
                Ext = ext,
                Number = number,
                PhoneType = phoneType?.Gid,
                MasterId = id
            };
        }
    }
}
