/*
 * Describes a product location by value: its Gid, name, sort order and sellable and return-bin
 * flags. The typed Equals compares all five properties. The object overload hands off to it only
 * after a null check, a reference check and an exact-type check.
 */
using System;

namespace Galtefen.Charm.Objects.Products
{
    public class ProductLocation : IEquatable<ProductLocation>
    {
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
        public bool IsSellable { get; set; }
        public bool IsReturnBin { get; set; }
        
        
        public bool Equals(ProductLocation other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Gid.Equals(other.Gid) && string.Equals(Name, other.Name) && SortOrder == other.SortOrder && IsSellable == other.IsSellable && IsReturnBin == other.IsReturnBin;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match, so through this overload a derived instance never equals a
            // base one.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ProductLocation) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds the same five fields in declaration order, multiplying the running value
                // by 397 and XORing in the next field, so instances that Equals accepts hash
                // alike. Unchecked lets the multiplication wrap instead of throwing.
                int hashCode = Gid.GetHashCode();
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ SortOrder;
                hashCode = (hashCode * 397) ^ IsSellable.GetHashCode();
                hashCode = (hashCode * 397) ^ IsReturnBin.GetHashCode();
                return hashCode;
            }
        }
    }
}
