using System;
using System.Linq;
using System.Text;
using Resources;
using System.Xml.Schema;
using VELSAFEN.Lib;
using System.Runtime.CompilerServices;

namespace PairedDetails
{
    /// <summary>
    /// Custom <see cref="T:System.Exception"/> class holding a list of code and description pairs and a label
    /// </summary>
    internal class PairedDetailException : System.ApplicationException
    {
        /// <summary>
        /// Each row is one pair: column 0 is the code, column 1 the description.
        /// </summary>
        private string[,] pairs;

        private int index;

        private string label;

        /// <summary>
        /// Sets the list to a single pair
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSinglePair(string first, string second)
        {
            // Replaces any existing list with one row, so index must be 0 for First and Second to
            // read it.
            this.pairs = new string[1, 2]
            {
                {
                    first,
                    second
                }
            };
        }

        /// <summary>
        /// Convert the pair list to a string
        /// </summary>
        /// <param name="pairs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatPairs(string[,] pairs)
        {
            // Null or empty input yields null, not an empty string, so callers must handle a null
            // result.
            bool flag = pairs == null || pairs.Length == 0;
            string result;
            if (flag)
            {
                result = null;
            }
            else
            {
                // GetLength(0) counts pairs (rows), while Length counts all cells, so a 3x2 array
                // gives 3 here and 6 in Length.
                int getLength = pairs.GetLength(0);
                // The first pair is written without a leading separator; each later pair gets
                // Strings.Get(5088) before it, so the separator appears only between pairs.
                StringBuilder stringBuilder = new StringBuilder(pairs[0, 0] + Strings.Get(6634) + pairs[0, 1]);
                for (int i = 1; i < getLength; i++)
                {
                    stringBuilder.Append(Strings.Get(5088) + pairs[i, 0] + Strings.Get(6634) + pairs[i, 1]);
                }
                result = stringBuilder.ToString();
            }
            return result;
        }

        /// <summary>
        /// Retrieve the second part of the current pair
        /// </summary>
        public string Second
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool flag = this.pairs != null;
                string result;
                if (flag)
                {
                    // Length is zero only when the array has no rows, so any single pair passes
                    // this check.
                    bool flag2 = this.pairs.Length > 0;
                    if (flag2)
                    {
                        // Reads the pair at index; no bounds check is made, so index must stay
                        // below the number of rows or this throws.
                        result = this.pairs[this.index, 1];
                        return result;
                    }
                }
                result = null;
                return result;
            }
        }

        /// <summary>
        /// Retrieve the first part of the current pair
        /// </summary>
        public string First
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool flag = this.pairs != null;
                string result;
                if (flag)
                {
                    bool flag2 = this.pairs.Length > 0;
                    if (flag2)
                    {
                        result = this.pairs[this.index, 0];
                        return result;
                    }
                }
                result = null;
                return result;
            }
        }

        /// <summary>
        /// Return the label
        /// </summary>
        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.label;
            }
        }

        /// <summary>
        /// Return the pair list
        /// </summary>
        public string[,] Pairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pairs;
            }
        }
    }
}
