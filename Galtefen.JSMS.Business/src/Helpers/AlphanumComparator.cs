using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Galtefen.JSMS.Business.Helpers
{
    /// <summary>
    /// The comparator to be used for sorting
    /// </summary>
    public class AlphanumComparator : IComparer, IComparer<string>
    {
        /// <summary>
        /// Here we tell whether a given character and the next are in the same chunk
        /// </summary>
        /// <param name="ch">Current char in string</param>
        /// <param name="otherCh">Next char in string</param>
        /// <returns>True if the next character is within the current chunk</returns>
        private bool InChunk(char ch, char otherCh)
        {
            // A chunk is either a run of digits or a run of non-digits, and the chunk's kind is
            // decided by its first character.
            ChunkType type = ChunkType.Alphanumeric;

            if (Char.IsDigit(otherCh))
            {
                type = ChunkType.Numeric;
            }

            if ((type == ChunkType.Alphanumeric && Char.IsDigit(ch))
                || (type == ChunkType.Numeric && !Char.IsDigit(ch)))
            {
                return false;
            }

            return true;
        }

        public int Compare(string x, string y)
        {
            return CompareStrings(x, y);
        }

        /// <summary>
        /// Non-string arguments compare as equal instead of throwing.
        /// </summary>
        public int Compare(object x, object y)
        {
            String s1 = x as string;
            if (s1 == null)
            {
                return 0;
            }

            String s2 = y as string;
            if (s2 == null)
            {
                return 0;
            }

            return CompareStrings(s1, s2);
        }

        /// <summary>
        /// Splits both strings into digit and non-digit runs and compares them pairwise. For
        /// example "A10" sorts after "A9" because 10 &gt; 9 numerically.
        /// </summary>
        public int CompareStrings(string s1, string s2)
        {
            int thisMarker = 0;
            int thatMarker = 0;

            while ((thisMarker < s1.Length) || (thatMarker < s2.Length))
            {
                // When one string runs out first and all chunks so far were equal, the shorter
                // string sorts first.
                if (thisMarker >= s1.Length)
                {
                    return -1;
                }
                else if (thatMarker >= s2.Length)
                {
                    return 1;
                }

                char thisCh = s1[thisMarker];
                char thatCh = s2[thatMarker];

                StringBuilder thisChunk = new StringBuilder();
                StringBuilder thatChunk = new StringBuilder();

                while ((thisMarker < s1.Length) && (thisChunk.Length==0 || InChunk(thisCh, thisChunk[0])))
                {
                    thisChunk.Append(thisCh);
                    thisMarker++;

                    if (thisMarker < s1.Length)
                    {
                        thisCh = s1[thisMarker];
                    }
                }

                while ((thatMarker < s2.Length) && (thatChunk.Length == 0 || InChunk(thatCh, thatChunk[0])))
                {
                    thatChunk.Append(thatCh);
                    thatMarker++;

                    if (thatMarker < s2.Length)
                    {
                        thatCh = s2[thatMarker];
                    }
                }

                int result = 0;
                // If both chunks contain numeric characters, sort them numerically
                if (Char.IsDigit(thisChunk[0]) && Char.IsDigit(thatChunk[0]))
                {
                    // Leading zeros are dropped and the digit runs are compared by length, then
                    // digit by digit, so runs of any length are supported.
                    string thisNumericChunk = thisChunk.ToString().TrimStart('0');
                    string thatNumericChunk = thatChunk.ToString().TrimStart('0');
                    int numericOrder = thisNumericChunk.Length != thatNumericChunk.Length
                        ? thisNumericChunk.Length.CompareTo(thatNumericChunk.Length)
                        : String.CompareOrdinal(thisNumericChunk, thatNumericChunk);

                    // Runs that differ only in leading zeros, such as "007" and "7", compare equal
                    // here.
                    if (numericOrder < 0)
                    {
                        result = -1;
                    }

                    if (numericOrder > 0)
                    {
                        result = 1;
                    }
                }
                else
                {
                    // Text runs use culture-sensitive string comparison, not ordinal comparison.
                    result = thisChunk.ToString().CompareTo(thatChunk.ToString());
                }

                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// The chunk types we can get.
        /// </summary>
        private enum ChunkType
        {
            Alphanumeric,
            Numeric
        };
    }
}
