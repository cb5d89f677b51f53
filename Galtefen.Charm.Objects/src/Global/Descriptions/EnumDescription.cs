/*
 * Keeps an ordered, chainable list of titles and descriptions keyed by values of T, and finds
 * titles by key or by int value by scanning linearly and returning the first match or null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Charm.Objects.Global.Descriptions
{
    public class EnumDescription
    {
        public object Key { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class EnumDescriptions<T> : IEnumerable<EnumDescription>
    {
        private readonly List<EnumDescription> _list = new List<EnumDescription>();

        public IEnumerator<EnumDescription> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public EnumDescriptions<T> Add(T key, string title, string description)
        {
            _list.Add(new EnumDescription {Key = key, Title = title, Description = description});
            // Returning the same instance lets Add calls be chained.
            return this;
        }

        public string TitleFor(object item)
        {
            // Static object.Equals compares boxed keys by type and value, so an int passed for an
            // enum key finds nothing.
            return _list.FirstOrDefault(l => Equals(l.Key, item))?.Title;
        }

        public string TitleForValue(int i)
        {
            // Unboxing to int needs int or int-backed enum keys.
            return _list.FirstOrDefault(l => (int)l.Key == i)?.Title;
        }
    }


    public static class EnumDescriptions
    {
        public static EnumDescriptions<T> For<T>()
        {
            return new EnumDescriptions<T>();
        }
    }
}
