using System;
using System.Collections.Generic;
using System.IO;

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

        // ChineseToSpell.txt (embedded): one line per GB2312 hanzi, "字 py1,py2", toneless lower-case
        // pinyin (ü as v), from pinyin_dict.go of Debian's golang-github-mozillazg-go-pinyin-dev (MIT).
        static ChineseToSpell()
        {
            using (var r = new StreamReader(typeof(ChineseToSpell).Assembly.GetManifestResourceStream("ChineseToSpell.txt")))
                _py = r.ReadToEnd();
            _dic = new Dictionary<char, string>();
            foreach (var line in _py.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                _dic[line[0]] = line.Substring(2);
        }
    }

}
