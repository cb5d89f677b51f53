/*
 * Checks that two sequences hold the same distinct items and have equal counts; Except works on
 * sets, so [1,1,2] and [1,2,2] count as the same.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Charm.Objects.Helpers
{
    static class EnumerableHelpers
    {
        public static bool ContainSameItems<T>(this IEnumerable<T> list1, IEnumerable<T> list2)
        {
            var l1 = list1 as T[] ?? list1.ToArray();
            var l2 = list2 as T[] ?? list2.ToArray();
            return l1.Count() == l2.Count() &&
                   !l1.Except(l2).Any() &&
                   !l2.Except(l1).Any();
        }
    }
}
