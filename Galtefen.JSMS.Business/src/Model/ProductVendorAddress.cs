/*
 * Vendor address that extends the shared Address type with an address type and a link back to its
 * owning ProductVendor. It converts itself into the DTO that ProductVendor.AsCharmObject places in
 * its Addresses array.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductVendorAddress : Address
    {
        public ProductVendorAddress(Session session)
            : base(session)
        {
        }

        AddressType _addressType;

        public AddressType addressType
        {
            get
            {
                return this._addressType;
            }
            set
            {
                SetPropertyValue("addressType", ref _addressType, value);
            }
        }

        private ProductVendor _vendor;

        /// <summary>
        /// This end pairs with ProductVendor.addresses, and XPO keeps both ends of the association
        /// in step when vendor is set.
        /// </summary>
        [Association("ProductVendor-ProductVendorAddress")]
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
        /// Each referenced lookup (address type, state, city, international city, country,
        /// province) goes out as its Gid, or null when unset, while the text fields are copied as
        /// they are.
        /// </summary>
        public StoreProductVendorAddressDto AsCharmObject()
        {
            return new StoreProductVendorAddressDto
            {
                Gid = gid,
                AddressType = addressType?.Gid,
                Name = name,
                Address1 = address1,
                Address2 = address2,
                Address3 = address3,
                PhoneNumber = phoneNumber,
                State = state?.Gid,
                City = city?.Gid,
                CityInternational = cityInternational?.Gid,
                Country = country?.Gid,
                Province = province?.Gid,
                ZipCode = zipCode,
                MasterId = id
            };
        }
    }
}
