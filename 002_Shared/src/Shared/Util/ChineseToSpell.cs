using System.Collections.Generic;

namespace Shared.Util
{
    public static partial class ChineseToSpell
    {
        /// <summary>
        /// Raw pronunciation table; the lookup map is built from it.
        /// </summary>
        private static string _py;
        /// <summary>
        /// Character-to-spelling lookup, keyed by single character.
        /// </summary>
        private static Dictionary<char, string> _dic;

    }

}
