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
            // Equal counts plus matching per-item counts means order is ignored while repeats are
            // respected, so [a, a, b] does not equal [a, b, b].
            return _left.Count() == _right.Count() && _left.GroupBy(o => o).All(g => _right.Count(o => object.Equals(o, g.Key)) == g.Count());
        }

        public override int GetHashCode(T obj)
        {
            if (obj == null)
                return 0;

            // Item hashes are summed so the result does not depend on order, matching Equals.
            // Overflow always wraps because the sum is unchecked.
            return obj.Cast<object>().Aggregate(17, (current, o) => unchecked(current + (o == null ? 0 : o.GetHashCode())));
        }
    }
}
