using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Charm.Objects.Equ
{
    /// <summary>
    /// Represents a general purpose class for comparing ordered/unordered collections
    /// </summary>
    public class ElementwiseSequenceEqualityComparer<T> : EqualityComparer<T> where T : IEnumerable
    {
        public static ElementwiseSequenceEqualityComparer<T> Default
        {
            get { return new ElementwiseSequenceEqualityComparer<T>(); }
        }

        public override bool Equals(T left, T right)
        {
            if (object.ReferenceEquals(left, right))
                return true;

            if (left == null)
                return false;

            if (right == null)
                return false;

            var _left = left.Cast<object>();
            var _right = right.Cast<object>();
            // Equal counts plus an empty set difference means order is ignored. Except also works
            // on sets, so [a, a, b] equals [a, b, b].
            return _left.Count() == _right.Count() && !_left.Except(_right).Any();
        }

        public override int GetHashCode(T obj)
        {
            if (obj == null)
                return 0;

            // Multiplication binds tighter than XOR, so each step is (current * 486187739) ^
            // itemHash. Overflow wraps unless checked arithmetic is enabled.
            return obj.Cast<object>().Aggregate(17, (current, o) => current * 486187739 ^ (o == null ? 0 : o.GetHashCode()));
        }
    }
}
