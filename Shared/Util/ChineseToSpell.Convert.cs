/*
 * Extension methods that rewrite a string one character at a time through the shared _dic table,
 * whose values are comma-separated entries. Characters missing from _dic are kept as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Shared.Util
{
    public static partial class ChineseToSpell
    {
        /// <summary>
        /// Replaces each mapped character with the first entry of its list, so a value "ab,cd"
        /// contributes "ab".
        /// </summary>
        public static string FullPy(this string src)
        {
            string str = string.Empty;
            foreach (var c in src)
            {
                if (_dic.ContainsKey(c))
                {
                    str += _dic[c].Split(',')[0];
                }
                else
                {
                    str += c.ToString();
                }
            }
            return str;
        }

        public static string FirstPy(this string src)
        {
            var sb = new StringBuilder();

            foreach (var c in src)
            {
                if (_dic.ContainsKey(c))
                {
                    // Takes only the first character of the first entry. The final ToUpper also
                    // uppercases the characters that were passed through.
                    sb.Append(_dic[c].Split(',')[0][0]);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Returns the first letter of every entry for the character at index, so "ab,cd" yields
        /// {"a","c"}. An index at or past the end gives an empty array.
        /// </summary>
        public static string[] FirstPyIndex(this string src, int index = 0)
        {
            if (index < src.Length)
            {
                var c = src[index];
                if (_dic.ContainsKey(c))
                {
                    // Empty entries are dropped, so "ab,,cd" still yields two letters.
                    var strs = _dic[c].Split(new []{','}, StringSplitOptions.RemoveEmptyEntries);
                    for(var i = 0;i<strs.Length;i++)
                        strs[i] = strs[i][0].ToString();

                    return strs;
                }
                else
                {
                    return new string[] {c.ToString()};
                }
            }
            else
            {
                return new string[0];
            }
        }
    }
}
