// Stand-in for DocoptNet's ValueObject (the package is not served here): one parsed value.
using System.Collections;

namespace DocoptNet
{
    public class ValueObject
    {
        public object Value { get; private set; }

        internal ValueObject(object value)
        {
            Value = value;
        }

        public bool IsTrue
        {
            get { return Value is bool b ? b : Value is int n && n > 0; }
        }

        public ArrayList AsList
        {
            get { return Value as ArrayList ?? new ArrayList { Value }; }
        }

        public override string ToString()
        {
            if (Value is ArrayList list) return "[" + string.Join(", ", list.ToArray()) + "]";
            return Value == null ? "" : Value.ToString();
        }
    }
}
