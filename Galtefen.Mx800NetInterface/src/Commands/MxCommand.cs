/*
 * Models a command as a name plus a sorted map from parameter index to raw bytes, with string,
 * bool and int views built on those bytes. String reads and writes go through ASCII encoding,
 * bools are stored as the text "1" or "0", and ints as decimal text, so every typed setter ends up
 * in the same byte map. Reads through the indexer or the ParameterAs methods throw when an index
 * was never set. Equality and hashing compare the name, the keys and the byte contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Galtefen.Mx800NetInterface.Commands
{
    public class MxCommand
    {
        /// <summary>
        /// Keyed by parameter position; the sorted order lets Equals compare keys and values
        /// pairwise in index order.
        /// </summary>
        private SortedDictionary<int, byte[]> _parameters;


        private String _name;
        public MxCommand()
        {
            Parameters = new SortedDictionary<int, byte[]>();
        }

        /// <summary>
        /// Each extra string becomes parameter 0, 1, 2 and so on, so ("X", "a", "b") stores "a" at
        /// 0 and "b" at 1.
        /// </summary>
        public MxCommand(String name,params String[] props) : this()
        {
            Name = name;
            for (int i = 0; i< props.Length; i++)
            {
                SetParameter(i, props[i]);
            }
        }

        public String this[int index]
        {   
            get { return ParameterAsString(index); }
            set { SetParameter(index, value); }
        }

        public SortedDictionary<int,byte[]> Parameters { get { return _parameters; } private set { _parameters = value; } }
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Non-ASCII bytes decode as '?'; an unset index throws rather than returning null.
        /// </summary>
        public String ParameterAsString(int idx)
        {
            if (!Parameters.Keys.Contains(idx))
            {
                throw new ArgumentOutOfRangeException("idx", "idx does not exist");
            }
            return new ASCIIEncoding().GetString(Parameters[idx]);
        }


        public byte[] ParameterAsByteArray(int idx)
        {
            if (!Parameters.Keys.Contains(idx))
            {
                throw new ArgumentOutOfRangeException("idx");
            }
            return Parameters[idx];
        }


        /// <summary>
        /// Only the exact text "1" counts as true; "Y" or "true" read as false.
        /// </summary>
        public bool ParameterAsBool(int idx)
        {
            return ParameterAsString(idx) == "1";
        }

        /// <summary>
        /// An unset index throws ArgumentOutOfRangeException, and non-numeric text throws
        /// FormatException from int.Parse.
        /// </summary>
        public int ParameterAsInt(int idx)
        {
            return int.Parse(this[idx]);
        }


        public void SetParameter(int idx, String val)
        {
            // Overwrites any entry at idx; characters outside ASCII are stored as '?' bytes.
            Parameters[idx] = new ASCIIEncoding().GetBytes(val);
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to that array show through
        /// ParameterAsByteArray.
        /// </summary>
        public void SetParameter(int idx, byte[] val)
        {
            Parameters[idx] = val;
        }

        public void SetParameter(int idx, bool val)
        {
            this[idx] = val ? "1" : "0";
        }

        public void SetParameter(int idx, int val)
        {
            this[idx] = val.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            MxCommand c = obj as MxCommand;
            if (c == null) return false;

            if (Name != c.Name) return false;
            // Sorted keys make this check both the same indexes and the same count, so Zip below
            // pairs values at matching indexes.
            if (!Parameters.Keys.SequenceEqual(c.Parameters.Keys)) return false;
            // Arrays are compared by content; two nulls at the same index count as equal.
            if (!Parameters.Values.Zip(c.Parameters.Values, (x, y) => x == y || (x != null && y != null && x.SequenceEqual(y))).All(same => same)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds the name hash, then each key and its bytes in key order with multiplier
                // 31, so equal commands hash alike; unchecked lets the value wrap on overflow.
                int hash = Name == null ? 0 : Name.GetHashCode();
                foreach (KeyValuePair<int, byte[]> p in Parameters)
                {
                    hash = hash * 31 + p.Key;
                    if (p.Value == null) continue;
                    foreach (byte b in p.Value)
                    {
                        hash = hash * 31 + b;
                    }
                }
                return hash;
            }
        }
    }
}
