/*
 * Holds an Id and Name pair compared by value. Two instances are equal when both Id and Name
 * match, using ordinal string comparison, and the hash is built from the same two fields.
 */
using System;

namespace Galtefen.Charm.Objects.Lookups.Base
{
    public class SimpleIdNameLookup: IEquatable<SimpleIdNameLookup>
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public bool Equals(SimpleIdNameLookup other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Id == other.Id && string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SimpleIdNameLookup) obj);
        }

        public override int GetHashCode()
        {
            // The Id is multiplied by 397 before XOR with the name hash. A null Name contributes
            // 0, which agrees with Equals treating two null names as equal.
            return unchecked((Id * 397) ^ (Name != null ? Name.GetHashCode() : 0));
        }
    }
}
