/*
 * String helpers for width conversion, padding, file-type checks and part-name matching. The
 * generic extensions return an empty string or false unless the runtime type is string, and many
 * first normalize with ToDBC, which turns full-width ASCII forms into half-width ones so later
 * Replace calls and comparisons see plain ASCII. The Matching methods build on ToDBC, and
 * MatchingPackageNameExactlyMatch uses IsLowerNumber as a token-boundary test. SplitNumber and
 * SplitNextTo rewrite a repeated prefix-and-number pattern into a comma list.
 */
namespace Shared.Util
{
    using System;
    using System.Collections.Concurrent;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    public static class TextHelper
    {
        /// <summary>
        /// 字符串大于指定长度-截断
        /// </summary>
        /// <param name="str"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string RemoveString(string str, int digit)
        {
            // A str for which IsNullOrEmpty() holds becomes string.Empty so the Length checks can
            // run. Longer text keeps its first digit characters, e.g. "ABCDEF" with digit 4 gives
            // "ABCD", and shorter text comes back unchanged, without padding.
            if (str.IsNullOrEmpty())
            { str = string.Empty; }

            if (str.Length == digit)
                return str;

            if (str.Length > digit)
                str = str.SubString(0, digit);

            return str;
        }
        /// <summary>
        /// 字符串小于指定长度，前补0；
        /// 大于指定长度-截断
        /// </summary>
        /// <param name="str"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string AddZeroString(string str, int digit, bool IsIntercept = true)
        {
            // Left-pads with '0' up to digit characters, e.g. "7" with 3 gives "007". Longer text
            // keeps its last digit characters when IsIntercept is true, e.g. "12345" with 3 takes
            // SubString(2, 3) and gives "345", and is returned whole when IsIntercept is false.
            if (str.IsNullOrEmpty())
            { str = string.Empty; }

            if (str.Length == digit)
                return str;

            if (str.Length > digit)
            {
                if (IsIntercept)
                    str = str.SubString(str.Length - digit, digit);
                else return str;
            }
            else
            {
                while (str.Length < digit)
                {
                    str = "0" + str;
                }
            }

            return str;
        }



        /// <summary>
        /// 移除字符串中的中文字符串
        /// </summary>
        /// <param name="str">字符</param>
        /// <returns>返回移除结果</returns>
        public static string RemoveCN(string str)//去除中文
        {
            // Deletes every character in U+4E00 to U+9FA5, the basic CJK ideograph range, then
            // trims both ends, so "10K 电阻" gives "10K". A null str makes Regex.Replace throw
            // ArgumentNullException.
            string result = Regex.Replace(str, @"[\u4e00-\u9fa5]", "");
            return result.Trim();
        }
        /// <summary>
        /// 处理文件名称，去掉后缀
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static string RemoveExcelFileName<T>(this T input)
        {
            // Returns the name trimmed, half-width and lower-case with the listed spreadsheet and
            // text extensions deleted; a non-string input gives string.Empty.
            if (input.IsNullOrEmpty())
                return string.Empty;
            
            if (input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }
            
            string tempFileType = ToDBC((input).ToString().Trim()).ToLower();

            // Replace removes each extension wherever it appears, not only at the end, so
            // "a.xls.bak" gives "a.bak". Longer extensions go before their prefixes: if ".xls" ran
            // before ".xlsx", "book.xlsx" would become "bookx"; likewise ".xlt" follows ".xltx"
            // and ".xltm", and ".xla" follows ".xlam".
            tempFileType = tempFileType.Replace(".xlsx", string.Empty).Replace(".xlsm", string.Empty).Replace(".xlsb", string.Empty).Replace(".xltx", string.Empty).Replace(".xltm", string.Empty);
            tempFileType = tempFileType.Replace(".xlam", string.Empty).Replace(".xls", string.Empty).Replace(".xlt", string.Empty).Replace(".xml", string.Empty).Replace(".xla", string.Empty);
            tempFileType = tempFileType.Replace(".xlw", string.Empty).Replace(".xlr", string.Empty).Replace(".csv", string.Empty);

            return tempFileType;
        }
        /// <summary>
        /// 判断是否是Excel文件
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static bool IsExcelFile<T>(this T input)
        {
            if (input.IsNullOrEmpty())
                return false;

            if (input.GetType() != typeof(System.String))
            {
                return false;
            }

            string tempFileType = ToDBC((input).ToString().Trim()).ToLower();
            // IndexOf > 0 needs at least one character before the dot, so ".xls" alone gives
            // false, while the extension may sit anywhere in the name, so "report.xls.bak" gives
            // true. The tests are joined by ||, so their order does not change the result.
            if (tempFileType.IndexOf(".xlsx") > 0 || tempFileType.IndexOf(".xlsm") > 0 || tempFileType.IndexOf(".xlsb") > 0 || tempFileType.IndexOf(".xltx") > 0
                || tempFileType.IndexOf(".xltm") > 0 || tempFileType.IndexOf(".xls") > 0 || tempFileType.IndexOf(".xlt") > 0 || tempFileType.IndexOf(".xml") > 0
                || tempFileType.IndexOf(".xlam") > 0 || tempFileType.IndexOf(".xla") > 0 || tempFileType.IndexOf(".xlw") > 0 || tempFileType.IndexOf(".xlr") > 0
                || tempFileType.IndexOf(".csv") > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 判断是否是文本文件
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static bool IsTxtFile<T>(this T input)
        {
            if (input.IsNullOrEmpty())
                return false;

            if (input.GetType() != typeof(System.String))
            {
                return false;
            }

            string fileName = ToDBC((input).ToString().Trim()).ToLower();
            // Only the text from the last dot to the end is checked, so a name with no dot gives
            // false, "a.txt" gives true and "a.txt.bak" gives false.
            if (fileName.LastIndexOf(".") < 0)
                return false;
            string tempFileType = ToDBC(fileName.Substring(fileName.LastIndexOf("."), fileName.Length - fileName.LastIndexOf(".")).Trim()).ToLower();

            // The checked piece always begins with its dot, so each test accepts that extension or
            // any longer one starting with it, e.g. ".bpx" passes the ".bp" test.
            if (tempFileType.IndexOf(".txt") >= 0 || tempFileType.IndexOf(".318") >= 0)
            {
                return true;
            }
            else
                if (tempFileType.IndexOf(".bp") >= 0)
            {
                return true;
            }
            else
                if (tempFileType.IndexOf(".csm") >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  //去掉±号和%号,对应厂家的编程格式
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToProgramFormat<T>(this T input)
        {
            // Strips CJK ideographs, converts to half-width, removes '±', '%', '+' and '-', and
            // writes Ω as R, leaving letter case as it is. For "10kΩ ±5%" the steps give "10kR 5",
            // with the space kept.
            if (input.IsNullOrEmpty())
                return string.Empty;

            if (input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }
            //对于电阻电容的编程格式和厂家系统上的格式不统一处理方式，统一去掉特殊符号，转换小写；
            //20200618 去掉无关编程的东西和中文 保留数字 字母  欧姆
            string temp = Regex.Replace(((object)input).ObjToStr(), @"[\u4e00-\u9fa5]", "");
            // ToDBC runs before the removals so that full-width plus and minus signs first become
            // '+' and '-' and are then removed as well.
            temp = temp.ToDBC();
            temp = temp.Replace("±", "").Replace("%", "").Replace("+", "").Replace("-", "");
            temp = temp.Replace("Ω", "R");
            return temp;
        }
        /// <summary>
        /// 去掉±号和%号
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToProgramFormat2<T>(this T input)
        {
            // Same steps as ToProgramFormat except that only '±' is removed, so "5%±" gives "5%"
            // and '+', '-' and '%' survive.
            if (input.IsNullOrEmpty())
                return string.Empty;

            if (input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }
            //对于电阻电容的编程格式和厂家系统上的格式不统一处理方式，统一去掉特殊符号，转换小写；
            //20200618 去掉无关编程的东西和中文 保留数字 字母  欧姆
            string temp = Regex.Replace(((object)input).ObjToStr(), @"[\u4e00-\u9fa5]", "");
            temp = temp.ToDBC();
            temp = temp.Replace("±", "");
            temp = temp.Replace("Ω", "R");
            return temp;
        }
        /// <summary>
        /// 转换为全角字符
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static string ToSBC<T>(this T input)
        {
            // A null input gives an empty string, as a non-string one does.
            if (input == null || input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }

            // Space (32) becomes the ideographic space U+3000 (12288), and every other code below
            // 127, control characters included, moves up by 65248 into the full-width block, so
            // 'A' (65) becomes 65313. Codes of 127 and above are left alone.
            char[] c = (((object)input).ObjToStr()).ToCharArray();

            int i = 0;
            while (i < c.Length)
            {
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                }
                else if (c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
                i++;
            }
            return new string(c);
        }
        /// <summary>
        /// 转换为半角字符
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static string ToDBC<T>(this T input)
        {
            // Maps back the printable range: U+3000 becomes a space and codes 65281 to 65374 drop
            // by 65248 to 33 to 126, so 65313 gives 'A'. Everything else, such as Ω or ±, is
            // unchanged.
            if (input.IsNullOrEmpty())
                return string.Empty;

            if (input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }

            char[] c = ((object)input).ObjToStr().ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
        /// <summary>
        /// 去掉所有的空格
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="input">类型.string</param>
        /// <returns>类型.string</returns>
        public static string TrimAll<T>(this T input)
        {
            // Trim() first drops leading and trailing white space of any kind; the loop then drops
            // only the plain space ' ' inside, so tabs between words remain.
            if (input.IsNullOrEmpty())
                return string.Empty;

            if (input.GetType() != typeof(System.String))
            {
                return string.Empty;
            }

            string temp = string.Empty;
            foreach (char _char in input.ToString().Trim())
            {
                if (_char != ' ')
                    temp += _char.ToString();
            }
            return temp;
        }

        /// <summary>
        /// 返回过滤物料名称后的物料名称，用于比对
        /// </summary>
        /// <param name="s"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool MatchingMaterialPurchase(string s, string d)
        {
            // True when the normalized s equals or contains the normalized d. The test is one-way:
            // s "AB-12/C" and d "ab12" become "AB12C" and "AB12" and match, but swapping them does
            // not. Separators are removed before ToDBC, so a full-width hyphen turns into '-' and
            // stays.
            if (s.IsNullOrEmpty() || d.IsNullOrEmpty())
                return false;

            s = ToDBC(s.Replace("-", "").Replace("/", "").Replace("_", "")).ToUpper();
            d = ToDBC(d.Replace("-", "").Replace("/", "").Replace("_", "")).ToUpper();
            if (s == d || s.Contains(d))
                return true;
            return false;
        }

        /// <summary>
        /// Same as MatchingMaterialPurchase except that containment is ignored when the normalized
        /// d is exactly "IC": "LOGIC" against "ic" is false, while "IC" against "ic" is still true
        /// by equality.
        /// </summary>
        public static bool MatchingKeywordsName(string s, string d)
        {
            if (s.IsNullOrEmpty() || d.IsNullOrEmpty())
                return false;

            s = ToDBC(s.Replace("-", "").Replace("/", "").Replace("_", "")).ToUpper();
            d = ToDBC(d.Replace("-", "").Replace("/", "").Replace("_", "")).ToUpper();
            if (s == d || (s.Contains(d) && d!="IC"))
                return true;
            return false;
        }

        /// <summary>
        /// A containment test on the half-width upper-case forms runs first and returns true at
        /// once; only when it fails are separators and spaces removed and the test repeated.
        /// </summary>
        public static bool MatchingPackageName(object s, string d)
        {
            if (s.IsNullOrEmpty() || d.IsNullOrEmpty())
                return false;

            string temps = ToDBC((s.ObjToStr())).ToUpper();
            string tempd = ToDBC((d.ObjToStr())).ToUpper();
            if (temps.Contains(tempd))
                return true;

            temps = temps.Replace("-", "").Replace("_", "").Replace("/", "").Replace(" ",string.Empty);
            tempd = tempd.Replace("-", "").Replace("_", "").Replace("/", "").Replace(" ",string.Empty);

            // When either stripped form passes StringHelper.IsInt, only exact equality counts: s
            // "106 03" fails the first test against d "0603", then strips to "10603", which is
            // numeric and unequal, so the result is false.
            if (StringHelper.IsInt(temps) || StringHelper.IsInt(tempd))
            {
                if (temps!= tempd)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            if (temps.Contains(tempd))
                return true;
           
            return false;
        }
        /// <summary>
        /// 需要精确封装名称匹配
        /// </summary>
        /// <param name="s"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool MatchingPackageNameExactlyMatch(object s, string d)
        {
            // Looks for d inside s as a whole token: a hit is accepted only when the character
            // before it and the one after it are each absent or fail IsLowerNumber. In s "R
            // 0603,SMD" the hit for "0603" has ' ' before and ',' after, so it matches; in "10603"
            // the hit follows '1' and is rejected.
            if (s.IsNullOrEmpty() || d.IsNullOrEmpty())
                return false;

            string temps = ToDBC((s.ObjToStr())).ToUpper();
            string tempd = ToDBC((d.ObjToStr())).ToUpper();

            int startIndex = 0;
            int index = 0;
            do
            {
                try
                {
                    //s="WW104D3821"系统库包含d=“104D3821”匹数据 符合要求
                    //s="WW0411D3821" 系统库包含d=“0411D3821”匹数据 符合要求
                    //d="WW0411D3821" 系统库不包含该数据 有一个刚好反过来的
                    //d=1104D3821" 系统库不包含该数据 有一个刚好反过来的 匹配到内容"11104D3821"
                    index = temps.IndexOf(tempd, startIndex);
                    if (index >= 0)
                    {
                        if (index == 0 ||  !(IsLowerNumber(temps.Substring(index - 1, 1))))
                        {
                            if (index + tempd.Length == temps.Length || !(IsLowerNumber(temps.Substring(index + tempd.Length, 1))))
                            {
                                return true;
                            }
                        }
                        // A rejected hit moves the search past it; when IndexOf returns -1 the
                        // loop ends and the second pass begins.
                        startIndex = index + tempd.Length;
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.Message);
                }

            }
            while (index >= 0);

            // Second pass on the forms without separators, searched from the start. A name that
            // is nothing but separators matches nothing.
            temps = temps.Replace("-", "").Replace("_", "").Replace("/", "").Replace(" ", string.Empty);
            tempd = tempd.Replace("-", "").Replace("_", "").Replace("/", "").Replace(" ", string.Empty);
            // The guard also keeps the loop below from spinning: IndexOf with an empty value
            // returns startIndex, and startIndex plus a length of 0 would never move forward.
            if (tempd.Length == 0)
                return false;
            startIndex = 0;

            // Here s "SOT-23" and d "SOT23" find no hit in the first pass, but their stripped
            // forms are equal and match at index 0.
            do
            {
                try
                {
                    index = temps.IndexOf(tempd, startIndex);
                    if (index >= 0)
                    {
                        if (index == 0 || !(IsLowerNumber(temps.Substring(index - 1, 1))))
                        {
                            if (index + tempd.Length == temps.Length || !(IsLowerNumber(temps.Substring(index + tempd.Length, 1))))
                            {
                                return true;
                            }
                        }
                        startIndex = index + tempd.Length;
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.Message);
                }
            }
            while (index >= 0);
            return false;
        }

        /// <summary>
        /// 获得xL中的PIN位数字
        /// </summary>
        /// <param name="str"></param>
        /// <param name="iEnd"></param>
        /// <returns></returns>
        public static int GetPINNumber(string str, int iEnd)
        {
            // Walks left from index iEnd - 1 and collects the unbroken run of digits just before
            // iEnd: for "SOP8L" with iEnd 4 it reads '8', stops at 'P' and returns 8. No digits,
            // or a run too long for int.TryParse, gives -1; iEnd must not exceed str.Length.
            int iTmp = 0; string tempsp = string.Empty;
            for (int i = iEnd; i > 0; i--)
            {
                string temp = str.Substring(i - 1, 1);

                if (int.TryParse(temp, out iTmp))
                {

                    tempsp = temp + tempsp;
                }
                else
                {
                    break;
                }
            }
            if (int.TryParse(tempsp, out iTmp))
            {
                return iTmp;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first digit run above 0 found just before an occurrence of PIN. For "SOL
        /// 14L" and "L" the hit at 2 follows 'O' and gives -1, and the hit at 6 gives 14. Only hits
        /// after index 0 are tried; a hit at 0, or no further hit, ends the search and the last
        /// iTmp, -1 or 0, is returned.
        /// </summary>
        public static int GetPINNumber(string str, string PIN)
        {
            int pos = 0;
            int posIndex = 0;
            int iTmp = -1;
            // pos may equal str.Length because IndexOf accepts a start index equal to the length
            // and then returns -1.
            while (pos <= str.Length)
            {
                posIndex = str.IndexOf(PIN, pos);

                if (posIndex > 0)
                {
                    iTmp = GetPINNumber(str, posIndex);
                    if (iTmp > 0)
                    {
                        return iTmp;
                    }
                    // The next search starts just after this occurrence.
                    pos = posIndex;
                    pos++;
                    continue;
                }
                break;
            }
            return iTmp;
        }
        /// <summary>
        /// 判断是否是全数字
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static bool IsNumber(string temp)
        {
            // reg2 accepts everything reg1 does: digits with one optional fractional part, so "12"
            // and "3.5" pass while "-1", ".5" and "1." fail. In .NET, \d also matches other
            // Unicode decimal digits, such as full-width ones.
            Regex reg1 = new Regex("^\\d+$");
            Regex reg2 = new Regex("^[\\d]+(\\.[\\d]+)?$");
            if (reg1.IsMatch(temp) || reg2.IsMatch(temp))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否全是字母
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsLower(string s)
        {
            // Strips A-Z and a-z and reports whether nothing is left, so "Abc" gives true and "A1"
            // gives false.
            string result = System.Text.RegularExpressions.Regex.Replace(s, "[A-Za-z]", string.Empty);
            if ( result.IsNullOrEmpty())
                return true;
            return false;
        }
        /// <summary>
        /// 是否全是字母或全是数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsLowerNumber(string s)
        {
            // On a single character, as MatchingPackageNameExactlyMatch uses it, this is true for
            // an ASCII letter or a digit and false for separators and spaces.
            if (IsLower(s))
                return true;
            if (IsNumber(s))
                return true;
            return false;
        }
        /// <summary>
        /// 将数字和字母分割 "R"
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SplitNumber(string s)
        {
            // Only strings that start with a letter or '_' are processed; other input comes back
            // as is. s1 becomes that leading letter run, e.g. "R" for "R10R20".
            string s1 = string.Empty;
            string s2 = string.Empty;
            if (s.IsNullOrEmpty())
                return string.Empty;

            char a = Convert.ToChar(s.Substring(0, 1));
            if ((a < 'A' || a > 'Z') && !(a >= 'a' & a <= 'z') && a != '_')
            {
                return s;
            }
            //
            //RESTISTOR C2,220pF,5V,,0603      EU/RoHS    Compliant X5R Ceramic Chip Resistor Murata  GRM188R11A224KA01  16-062233   1/10W 
            //SMD贴片电阻 0805 1%5.6K,GRM21BR71H5R6KA01,Murata,MURATA,,EUROHS COMPLIANT,封装:0805,阻值:5.6k,电阻
            foreach (var _char in s)
            {
                if ((_char >= 'A' & _char <= 'Z') || (_char >= 'a' & _char <= 'z') || _char == '_')
                {
                    s1 += _char.ToString();
                }
                else
                    if (s1.IsNotNullOrEmpty())
                {
                    break;
                }
            }

            //去掉0603 3个0
            if (s1.IsNullOrEmpty())//不再允许以一个数字开头的？
                return s;
            //排除以1开头的如此：1K或者1pF等
            string s2_1 = string.Empty;
            // Every letter run found before a digit, and any run left at the end, must equal s1,
            // or s is returned unchanged: "R100K" ends in "K" and stays as is. Characters that are
            // neither letters nor digits do not reset the run.
            bool next = false;
            foreach (var _char in s)
            {
                if ((_char >= 'A' & _char <= 'Z') || (_char >= 'a' & _char <= 'z') || _char == '_')
                {
                    s2_1 += _char.ToString();
                }
                else
                    if (_char >= '0' & _char <= '9')
                {
                    if (s2_1.IsNotNullOrEmpty() && s2_1 != s1)
                        return s;
                    s2_1 = string.Empty;
                }
            }
            //不允许出现例如“A350”此类的
            if (s2_1.IsNotNullOrEmpty() && s2_1 != s1)
                return s;
            //例如"R100K"此类的
            s2_1 = string.Empty;
            // Rebuilds s with a comma before each letter run that follows a digit or separator,
            // and a comma for each separator, so "R10R20" becomes "R10,R20"; trailing commas are
            // trimmed on return.
            next = false;
            foreach (var _char in s)
            {
                if ((_char >= 'A' & _char <= 'Z') || (_char >= 'a' & _char <= 'z') || _char == '_')
                {
                    if (next)
                    {
                        s2 += ",";
                        s2_1 = string.Empty;
                    }
                    s2_1 += _char.ToString();
                    next = false;
                }
                else
                    if (_char >= '0' & _char <= '9')
                {
                    if (next)
                    {
                        s2 += _char.ToString();
                    }
                    else
                    {
                        s2 += s2_1 + _char.ToString();
                    }
                    next = true;
                }
                else
                {
                    next = true;
                    s2 += ",";
                }
            }
            if (!next)
                s2 += s2_1;
            ////对于特殊字母进行过滤:RESTISTOR C2,220pF,5V,,0603      EU/RoHS    Compliant X5R Ceramic Chip Resistor Murata  GRM188R11A224KA01  16-062233   1/10W 
            //RESTISTOR C2,22nF,10%, 5V,PLES,X7R,EIA,07 0603
            return s2.TrimEnd(',');
        }
        /// <summary>
        /// 将数字和字母分割 "R"
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SplitNextTo(string s)
        {
            // Like SplitNumber, but the prefix s1 is everything up to the first digit, letters and
            // punctuation alike; with no digit at all, s1 is the whole string.
            string s1 = string.Empty;
            string s2 = string.Empty;
            if (s.IsNullOrEmpty())
                return string.Empty;

            char a = Convert.ToChar(s.Substring(0, 1));
            if ((a < 'A' || a > 'Z') && !(a >= 'a' & a <= 'z') && a != '_')
            {
                return s;
            }

            foreach (var _char in s)
            {
                if ((_char < '0' || _char > '9'))
                {
                    s1 += _char.ToString();
                }
                else
                    if (s1.IsNotNullOrEmpty())
                {
                    break;
                }
            }

            if (s1.IsNullOrEmpty())//不再允许以一个数字开头的？
                return s;
            string temp = string.Empty;

            // s1 is matched as plain text, so characters like '.' or '(' in the prefix stand for
            // themselves.
            int ICount = System.Text.RegularExpressions.Regex.Matches(s, System.Text.RegularExpressions.Regex.Escape(s1)).Count;
            // With only one occurrence of the prefix there is nothing to split, so s is returned.
            if (ICount <= 1)
                return s;

            string[] values = null;
            values = s.Split(new string[] { s1 }, StringSplitOptions.None);
            // values[0] is the empty text before the leading prefix and is skipped. Each later
            // piece must be non-empty and give false for IsIncludeLetter(), or s is returned:
            // "R10R20" gives "R10,R20", while "R10RR20" yields an empty piece and stays as is.
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i].IsNotNullOrEmpty())
                {
                    if (values[i].IsIncludeLetter())
                    {
                        return s;
                    }
                    s2 = s2 + s1 + values[i].Trim() + ",";
                }
                else return s;
            }

            return s2.TrimEnd(',');
        }
    }
}
