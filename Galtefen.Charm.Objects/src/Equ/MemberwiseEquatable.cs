/*
 * Gives DTOs value equality by reflection. The readable, non-indexed public instance properties of
 * the runtime type are found once and cached. Equals pairs this object's values with the other's,
 * and GetHashCode folds the same list into one number. Equals(T), the == operator and the !=
 * operator all end in the Equals(object) override, so they agree.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Galtefen.Charm.Objects.Equ
{
    /// <summary>
    /// Base of the DTOs: two instances of the same type are equal when every public instance
    /// property is equal. A sequence property (a string aside) is compared item by item through
    /// ElementwiseSequenceEqualityComparer.
    /// </summary>
    public abstract class MemberwiseEquatable<T> : IEquatable<T>
    {
        /// <summary>
        /// Keyed by runtime type, so each derived DTO gets its own property list. Concurrent first
        /// calls may build a list twice, but GetOrAdd keeps only one.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> PropertiesByType = new ConcurrentDictionary<Type, PropertyInfo[]>();

        private static PropertyInfo[] PropertiesOf(Type type)
        {
            // Indexers are excluded because GetValue with no index arguments cannot read them.
            return PropertiesByType.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray());
        }

        private static bool IsSequence(object value)
        {
            return value is IEnumerable && !(value is string);
        }

        public bool Equals(T other)
        {
            return Equals((object)other);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            // Requires the exact same runtime type, so a base instance never equals a derived one,
            // even when their shared properties match.
            if (obj == null || obj.GetType() != GetType())
                return false;

            foreach (var property in PropertiesOf(GetType()))
            {
                var left = property.GetValue(this, null);
                var right = property.GetValue(obj, null);
                // If either side is a sequence, the pair goes to the sequence comparer. Otherwise
                // the static object.Equals handles nulls and boxed values.
                if (IsSequence(left) || IsSequence(right))
                {
                    if (!ElementwiseSequenceEqualityComparer<IEnumerable>.Default.Equals(left as IEnumerable, right as IEnumerable))
                        return false;
                }
                else if (!Equals(left, right))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Sequences are compared without regard to order, so they stay out of the hash.
            unchecked
            {
                // With no non-null, non-sequence property, the result stays 17.
                var hash = 17;
                foreach (var property in PropertiesOf(GetType()))
                {
                    var value = property.GetValue(this, null);
                    if (value != null && !IsSequence(value))
                        hash = hash * 486187739 ^ value.GetHashCode();
                }
                return hash;
            }
        }

        public static bool operator ==(MemberwiseEquatable<T> left, MemberwiseEquatable<T> right)
        {
            // A null left operand equals only a null right one; otherwise the instance Equals
            // decides.
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals((object)right);
        }

        public static bool operator !=(MemberwiseEquatable<T> left, MemberwiseEquatable<T> right)
        {
            return !(left == right);
        }
    }
}
