/*
 * Stores a default location, tagged with a DefaultLocationType and optionally tied to a vendor, in
 * columns ProductLocationId, DefaultLocationType and ProductVendorId. The type is also exposed as
 * an int for data binding and as a persistent alias.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductLocationDefault : BaseDO
    {
        ProductLocation _location;
        [Persistent("ProductLocationId")]
        public ProductLocation location
        {
            get => _location;
            set => SetPropertyValue(nameof(location), ref _location, value);
        }

        DefaultLocationType _type;
        [Persistent("DefaultLocationType")]
        public DefaultLocationType type
        {
            get => _type;
            set => SetPropertyValue(nameof(type), ref _type, value);
        }

        ProductVendor _vendor;
        [Persistent("ProductVendorId")]
        public ProductVendor vendor
        {
            get => _vendor;
            set => SetPropertyValue(nameof(vendor), ref _vendor, value);
        }

        /// <summary>
        /// Any int can be cast here, including values that match no DefaultLocationType member.
        /// </summary>
        [NonPersistent]
        public int BindableType { get => (int)type; set => type = (DefaultLocationType)value; }

        /// <summary>
        /// As a PersistentAlias of type, typeAsInt can be used in XPO criteria. Its value comes
        /// from EvaluateAlias, not from a stored column.
        /// </summary>
        [PersistentAlias(nameof(type))]
        public int typeAsInt => (int) EvaluateAlias(nameof(typeAsInt));

        public ProductLocationDefault(Session s) : base(s) { }
    }
}
