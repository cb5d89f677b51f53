/*
 * Provides helpers inherited by managers. copyList brings one list into line with another in
 * place, and the toDecimal and toInt helpers parse text leniently.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using DevExpress.XtraEditors;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Services
{
    public class Services
    {
        public void copyList<T>(IList<T> source, IList<T> dest)
        {
            // removeList is materialized before dest is modified. Example: with source [a,b] and
            // dest [b,c], c is removed and a is appended, giving [b,a].
            var removeList = dest.Except(source).ToList();
            var addList = source.Except(dest);

            foreach (T item in removeList)
            {
                dest.Remove(item);
            }

            foreach (T item in addList)
            {
                dest.Add(item);
            }
        }

        public decimal toDecimal(object v)
        {
            decimal r = 0m;
            // Parsing uses the current culture. Text that fails to parse yields 0, and a null v
            // throws on ToString.
            decimal.TryParse(v.ToString(), out r);
            return r;
        }

        public int toInt(object v)
        {
            int r = 0;
            int.TryParse(v.ToString(),out r);
            return r;
        }
    }
}
