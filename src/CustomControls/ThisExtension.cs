/*
 * Gives scraping code short extension methods that convert objects without throwing, run
 * regular-expression matches and substitutions on strings or match values, trim text to a byte
 * width, encode addresses and markup, and keep key-value lists of GAttr. Most pattern helpers
 * rewrite the literal \t escape in a rule to \s\r\n before calling Regex; ReplaceMatch does not.
 * The numeric and boolean converters all go through ToTString, so null and failed parses come back
 * as empty, 0 or false. The GAttr helpers all find entries by substring containment on the key and
 * take the first hit in list order.
 */
namespace CashMaker.CustomControls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text.RegularExpressions;

    using CashMaker;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public static class ThisExtension
    {
        #region object Extension

        /// <summary>
        /// string型に変換
        /// </summary>
        public static string ToTString(this object toObj, bool isTrim = true)
        {
            try
            {
                // Trimming is the default, and the numeric converters call it with trimming on so
                // padded input such as " 42 " still parses.
                if (isTrim)
                {
                    return toObj != null ? toObj.ToString().Trim() : "";
                }
                else
                {
                    return toObj != null ? toObj.ToString() : "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Int32型に変換
        /// </summary>
        public static Int32 ToInt32(this object toObj)
        {
            try
            {
                // Int32.Parse uses the current culture and rejects fractions, so "3.5", values
                // beyond Int32 range and non-numeric text all give 0, which looks the same as a
                // real zero.
                return toObj != null ? Int32.Parse(toObj.ToTString(true)) : 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Float型に変換
        /// </summary>
        public static float ToFloat(this object toObj)
        {
            try
            {
                // float.Parse follows the current culture's decimal separator; any parse failure
                // gives 0.
                return toObj != null ? float.Parse(toObj.ToTString(true)) : 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// double型に変換
        /// </summary>
        public static double ToDouble(this object toObj)
        {
            try
            {
                // Same culture rule and fallback to 0 as ToFloat.
                return toObj != null ? double.Parse(toObj.ToTString(true)) : 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// bool型に変換
        /// </summary>
        public static bool ToBoolean(this object toObj)
        {
            try
            {
                // Boolean.Parse accepts only "true" or "false" in any case, so "1" or "yes" give
                // false.
                return toObj != null ? Boolean.Parse(toObj.ToTString(true)) : false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Collection Extension

        /// <summary>
        /// すべての要素にIdをセットする
        /// </summary>
        public static void SetId<T>(this IList<T> list, string propName = "Id")
        {
            // Writes 1-based positions, e.g. the third element gets 3. The property is looked up
            // on each element's runtime type and must exist and accept an int, or the reflection
            // call throws.
            for (int i = 0; i < list.Count; i++)
            {
                var elem = list[i];
                elem.GetType().GetProperty(propName).SetValue(elem, i + 1, null);
            }
        }

        /// <summary>
        /// すべての要素にIdをセットする
        /// </summary>
        public static void SetId<T>(this ObservableCollection<T> list, string propName = "Id")
        {
            // Same 1-based numbering and property rules as the IList overload.
            for (int i = 0; i < list.Count; i++)
            {
                var elem = list[i];
                elem.GetType().GetProperty(propName).SetValue(elem, i + 1, null);
            }
        }

        #endregion

        #region string Extension

        /// <summary>
        /// 文字列を分割
        /// </summary>
        public static string[] StrSplit(this string toSplit, string splitStr)
        {
            // Empty pieces are kept, so "a,,b" split on "," yields three entries, one of them
            // empty.
            return toSplit.Split(new string[] { splitStr }, StringSplitOptions.None);
        }

        /// <summary>
        /// 文字の先頭を小文字(type=0)または大文字にする
        /// </summary>
        public static string SetFirstStr(this string strReplace, int type = 0)
        {
            // Only the first character changes, and any type other than 0 upper-cases it; the
            // string must have at least one character.
            if (type == 0)
            {
                return char.ToLower(strReplace[0]) + strReplace.Substring(1);
            }
            else
            {
                return char.ToUpper(strReplace[0]) + strReplace.Substring(1);
            }
        }

        /// <summary>
        /// 文字列のファイル名を取得
        /// </summary>
        public static string GetFileName(this string sourceStr)
        {
            try
            {
                // Returns the last path segment without its extension, e.g. "dir/photo.jpg" gives
                // "photo"; an argument Path rejects yields an empty string.
                return Path.GetFileNameWithoutExtension(sourceStr);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 指定条件でマッチ一致取得
        /// </summary>
        public static MatchCollection GetMatchs(this Match sourceMatch, string matchRule)
        {
            // Match.ToString returns the matched text, so the rule runs only against that text and
            // not the whole source.
            return sourceMatch.ToTString().GetMatchs(matchRule);
        }

        /// <summary>
        /// 指定条件でマッチ一致取得
        /// </summary>
        public static MatchCollection GetMatchs(this string sourceStr, string matchRule)
        {
            // Every literal \t escape in the rule becomes \s\r\n, so inside a class such as [^\t]
            // it excludes all whitespace and line breaks.
            return Regex.Matches(sourceStr, matchRule.Replace("\\t", "\\s\\r\\n"));
        }

        /// <summary>
        /// 指定条件でマッチ一致取得
        /// </summary>
        public static MatchCollection GetMatchs(this string sourceStr, string[] matchRules)
        {
            // Tries the rules in order and returns the matches of the first rule that finds
            // anything. When none do, it returns the empty result of the first rule, so at least
            // one rule is required. The rewritten rules are stored back into the caller's array.
            for (int i = 0; i < matchRules.Length; i++)
            {
                matchRules[i] = matchRules[i].Replace("\\t", "\\s\\r\\n");
                if (Regex.Matches(sourceStr, matchRules[i]).Count > 0)
                {
                    return Regex.Matches(sourceStr, matchRules[i]);
                }
            }
            return Regex.Matches(sourceStr, matchRules[0]);
        }

        /// <summary>
        /// 指定条件でマッチ一致取得
        /// </summary>
        public static MatchCollection GetMatchs(this Match sourceMatch, string[] matchRules)
        {
            // Same fallback order and in-place rewrite as the string overload, applied to the
            // matched text of sourceMatch.
            for (int i = 0; i < matchRules.Length; i++)
            {
                matchRules[i] = matchRules[i].Replace("\\t", "\\s\\r\\n");
                if (Regex.Matches(sourceMatch.ToTString(), matchRules[i]).Count > 0)
                {
                    return Regex.Matches(sourceMatch.ToTString(), matchRules[i]);
                }
            }
            return Regex.Matches(sourceMatch.ToTString(), matchRules[0]);
        }

        /// <summary>
        /// 指定条件1件一致取得
        /// </summary>
        public static Match GetMatch(this string sourceStr, string matchRule)
        {
            return Regex.Match(sourceStr, matchRule.Replace("\\t", "\\s\\r\\n"));
        }

        /// <summary>
        /// 指定条件1件一致取得
        /// </summary>
        public static Match GetMatch(this string sourceStr, string[] matchRules)
        {
            // Returns the first successful Match among the rules, or else the failed Match of the
            // first rule; entries of matchRules are rewritten in place.
            for (int i = 0; i < matchRules.Length; i++)
            {
                matchRules[i] = matchRules[i].Replace("\\t", "\\s\\r\\n");
                if (Regex.Match(sourceStr, matchRules[i]).Success)
                {
                    return Regex.Match(sourceStr, matchRules[i]);
                }
            }
            return Regex.Match(sourceStr, matchRules[0]);
        }

        /// <summary>
        /// 指定条件1件一致取得
        /// </summary>
        public static Match GetMatch(this Match sourceMatch, string[] matchRules)
        {
            for (int i = 0; i < matchRules.Length; i++)
            {
                matchRules[i] = matchRules[i].Replace("\\t", "\\s\\r\\n");
                if (Regex.Match(sourceMatch.ToTString(), matchRules[i]).Success)
                {
                    return Regex.Match(sourceMatch.ToTString(), matchRules[i]);
                }
            }
            return Regex.Match(sourceMatch.ToTString(), matchRules[0]);
        }

        /// <summary>
        /// Tests only the matched text of sourceMatch.
        /// </summary>
        public static bool IsMatch(this Match sourceMatch, string matchRule)
        {
            return sourceMatch.ToTString().IsMatch(matchRule);
        }

        public static bool IsMatch(this string sourceStr, string matchRule)
        {
            return Regex.IsMatch(sourceStr, matchRule.Replace("\\t", "\\s\\r\\n"));
        }

        public static string ReplaceMatch(this string sourceStr, string matchRule, string replaceVal)
        {
            // Passes the rule to Regex unchanged, without the \t rewrite, and $ sequences in
            // replaceVal are read as group references.
            return Regex.Replace(sourceStr, matchRule, replaceVal);
        }

        public static string SetMatch(this Match sourceMatch, string matchRule, string replaceVal)
        {
            // Forwards the matched text with isSetGroup left false, so the rule goes through the
            // {val} template conversion below.
            return sourceMatch.ToTString().SetMatch(matchRule, replaceVal);
        }

        /// <summary>
        /// 指定条件で値置換
        /// sourceStr: 元文字列
        /// matchRule: 取得ルール
        /// replaceVal: 置換値
        /// isSetGroup: (平文変更ルール) falseは取得ルールに代入される replaceValの文字列で全体置換
        /// </summary>
        public static string SetMatch(this string sourceStr, string matchRule, string replaceVal, bool isSetGroup = false)
        {
            if (isSetGroup)
            {
                // Needs a rule with at least three capture groups. Groups 1 and 3 are kept around
                // the new value and group 2 is dropped. The placeholder is swapped in afterwards
                // so that $ signs or digits in replaceVal are not read as group references.
                var matchVal = Regex.Replace(sourceStr, matchRule.Replace("\\t", "\\s\\r\\n"), "$1<replace_val>$3");
                return matchVal.Replace("<replace_val>", replaceVal);
            }
            else
            {
                // Turns a template such as title="{val}"#"# into a regex. The first #...# segment
                // lists the characters the value may not contain, so that segment is cut out.
                // {val} then becomes ([^"]*?) once the remaining # marks are stripped, which gives
                // title="([^"]*?)". Without such a segment {val} may hold any character.
                string except = GetMatch(matchRule, @"#[^#]*?#").ToTString();
                string strRet = (except == "" ? matchRule : matchRule.Replace(except, "")).Replace(@"{val}", except == "" ? @"([\s\S]*?)" : @"([^" + except + @"]*?)").Replace(@"\t", @"\s\r\n").Replace(@"#", @"");
                strRet = strRet.Replace("(?ix)", "");
                // Each parenthesis becomes the marker #2#1, so the wrapping below closes the
                // previous group and opens a new one; # signs were already stripped, so the
                // markers cannot clash with rule text.
                strRet = strRet.Replace("(", "#2#1");
                strRet = strRet.Replace(")", "#2#1");
                // In the example the result is (?ix)(title=")([^"]*?)("), three groups for prefix,
                // value and suffix that $1 and $3 depend on. More parentheses in the rule make
                // more groups, and $3 then points at a different group. The x option also makes
                // spaces in the rule insignificant.
                strRet = "(?ix)(" + strRet + ")";
                strRet = strRet.Replace("#1", "(");
                strRet = strRet.Replace("#2", ")");
                if(strRet != "")
                {
                    // The value is joined in as text, so $ signs or digits in it are not read as
                    // group references.
                    return Regex.Replace(sourceStr, strRet, m => m.Groups[1].Value + replaceVal + m.Groups[3].Value);
                }

                return sourceStr;
            }
        }

        /// <summary>
        /// 文字列unescapeをする
        /// </summary>
        public static string GetUnEscape(this string sourcestring)
        {
            return Regex.Unescape(sourcestring);
        }

        /// <summary>
        /// ゴミ箇所払い
        /// </summary>
        /// <param name="sourceStr">元文字列</param>
        /// <param name="cutByte">遅れきりバイト数</param>
        public static string CleanStr(this string sourceStr, int cutByte = 0)
        {
            // Deletes every non-word character (\W already covers ^ and whitespace), so
            // punctuation and spaces go, while letters, digits, underscore and Japanese text stay.
            sourceStr = Regex.Replace(sourceStr, @"(?ix)[\W^\s]+", "");
            if (cutByte != 0)
            {
                string strReturn = "";
                int byteCut = 0;
                for (int i = 0; i < sourceStr.Length; i++)
                {
                    // ASCII letters, digits and whitespace count one byte and everything else
                    // counts two. The character that brings the total to cutByte is not added:
                    // "abc日本" with cutByte 5 counts a=1, b=2, c=3, 日=5 and returns "abc".
                    if (sourceStr[i].ToTString().IsMatch(@"(?ix)[a-z0-9\s]"))
                    {
                        byteCut += 1;
                    }
                    else
                    {
                        byteCut += 2;
                    }
                    if (byteCut >= cutByte) { return strReturn.Trim(); }
                    strReturn += sourceStr[i].ToString();
                }
            }
            // With cutByte 0, or when the whole text stays under the limit, the cleaned text is
            // returned whole.
            return sourceStr.Trim();
        }

        /// <summary>
        /// 改行文字排除
        /// </summary>
        public static string DelLine(this string sourceStr)
        {
            // Line breaks are deleted outright, so "a\r\nb" becomes "ab" with no space between.
            sourceStr = sourceStr.Replace("\r", "").Replace("\n", "");
            return sourceStr.Trim();
        }

        /// <summary>
        /// 末尾の1文字を削る
        /// </summary>
        public static string CutIndex(this string sourceStr, int cutIndex = 0)
        {
            // Drops exactly one trailing character and needs a non-empty string.
            return sourceStr.Substring(0, sourceStr.Length - 1);
        }

        /// <summary> 
        /// 日本語、半角、及び指定位置で文字切り取る
        /// </summary>
        /// <param name="sourceStr">元文字列</param>
        /// <param name="cutByte">遅れきりバイト数</param>
        public static string CutStr(this string sourceStr, int cutByte = 0)
        {
            // Counts bytes the same way as CleanStr but keeps punctuation and spaces: "ab cd" with
            // cutByte 4 reaches 4 at c and returns "ab".
            if (cutByte != 0)
            {
                string strReturn = "";
                int byteCut = 0;
                for (int i = 0; i < sourceStr.Length; i++)
                {
                    if (sourceStr[i].ToTString().IsMatch(@"(?ix)[a-z0-9\s]"))
                    {
                        byteCut += 1;
                    }
                    else
                    {
                        byteCut += 2;
                    }
                    if (byteCut >= cutByte) { return strReturn.Trim(); }
                    strReturn += sourceStr[i].ToString();
                }
            }
            return sourceStr.Trim();
        }

        /// <summary>
        /// GAttrListから取得
        /// </summary>
        public static string GetVal(this List<GAttr> getAttrList, string getKey)
        {
            // Keys match by containment, so asking for "id" also hits "userid", and the first such
            // entry in list order wins.
            int findIndex = getAttrList.FindIndex(item => item.KeyText.Contains(getKey));

            if (findIndex >= 0)
            {
                return getAttrList[findIndex].ValText;
            }

            // 見つからない場合取得キーを返す
            return getKey;
        }

        /// <summary>
        /// GAttrListからGAttrを取得
        /// </summary>
        public static GAttr GetAttr(this List<GAttr> getAttrList, string getKey)
        {
            // Same containment lookup as GetVal, but a miss gives null instead of the key.
            int findIndex = getAttrList.FindIndex(item => item.KeyText.Contains(getKey));

            if (findIndex >= 0)
            {
                return getAttrList[findIndex];
            }

            return null;
        }

        /// <summary>
        /// GAttrListに値を格納する  eq: new string[]{ "keyText=valText" }
        /// </summary>
        public static void SetAttr(this List<GAttr> setAttrList, string[] valList, bool useSame = false)
        {
            for (int i = 0; i < valList.Length; i++)
            {
                // Only the text before the first and second = is used, so "a=b=c" stores key a and
                // value b; entries without = are skipped.
                string[] val_arr = valList[i].Split('=');
                if (val_arr.Length >= 2)
                {
                    // 同じものを上書きしない場合 2つ頭を追加
                    if (useSame)
                    {
                        setAttrList.Add(new GAttr { KeyText = val_arr[0], ValText = val_arr[1] });
                    }
                    else
                    {
                        // An existing entry whose key contains the new key is overwritten, key
                        // included, so storing "id" over "userid" renames that entry to "id".
                        // ValCount is left unchanged here.
                        int findIndex = setAttrList.FindIndex(item => item.KeyText.Contains(val_arr[0]));

                        if (findIndex >= 0)
                        {
                            setAttrList[findIndex].KeyText = val_arr[0];
                            setAttrList[findIndex].ValText = val_arr[1];
                        }
                        else
                        {
                            setAttrList.Add(new GAttr { KeyText = val_arr[0], ValText = val_arr[1] });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GAttrListに値を格納する 同じ場合は上書く
        /// </summary>
        public static void SetAttr(this List<GAttr> setAttrList, string setKey, string setVal = "", bool useSame = false)
        {
            // 同じものを上書きしない場合 2つ頭を追加
            if (useSame)
            {
                // A new entry always starts with ValCount 1.
                setAttrList.Add(new GAttr { KeyText = setKey, ValText = setVal, ValCount = 1 });
            }
            else
            {
                int findIndex = setAttrList.FindIndex(item => item.KeyText.Contains(setKey));

                if (findIndex >= 0)
                {
                    setAttrList[findIndex].KeyText = setKey;
                    setAttrList[findIndex].ValText = setVal;
                    // ValCount counts how many times this key was set through this overload.
                    setAttrList[findIndex].ValCount++;
                }
                else
                {
                    setAttrList.Add(new GAttr { KeyText = setKey, ValText = setVal, ValCount = 1 });
                }
            }
        }

        /// <summary>
        /// GAttrListから削除する
        /// </summary>
        public static void RemoveAttr(this List<GAttr> setAttrList, string setKey)
        {
            // Removes only the first entry whose key contains setKey, even if several match.
            int findIndex = setAttrList.FindIndex(item => item.KeyText.Contains(setKey));

            if (findIndex >= 0)
            {
                setAttrList.RemoveAt(findIndex);
            }
        }

        /// <summary>
        /// Urlエンコード
        /// </summary>
        public static string UrlEncode(this string incodeText, string outText = "")
        {
            // outText is added on both sides before encoding, so "a b" with outText "\"" yields
            // %22a+b%22.
            return WebUtility.UrlEncode(outText + incodeText + outText);
        }

        /// <summary>
        /// Urlデコード
        /// </summary>
        public static string UrlDecode(this string incodeText)
        {
            return WebUtility.UrlDecode(incodeText);
        }

        /// <summary>
        /// Htmlエンコード
        /// </summary>
        public static string HtmlEncode(this string incodeText)
        {
            return WebUtility.HtmlEncode(incodeText);
        }

        /// <summary>
        /// Htmlデコード
        /// </summary>
        public static string HtmlDecode(this string incodeText)
        {
            return WebUtility.HtmlDecode(incodeText);
        }

        /// <summary>
        /// URLをhttps形式に変更
        /// </summary>
        public static string SetHttps(this string strSet)
        {
            if (!Regex.IsMatch(strSet, @"^https://"))
            {
                return "https://" + Regex.Replace(strSet, @"^http://", "");
            }
            else
            {
                return strSet;
            }
        }

        /// <summary>
        /// URLをhttp形式に変更
        /// </summary>
        public static string SetHttp(this string strSet)
        {
            // An https:// or http:// prefix already there is replaced, not doubled.
            return "http://" + Regex.Replace(strSet, @"^https?://", "");
        }

        /// <summary>
        /// 文字列が空かどうか
        /// </summary>
        public static bool CheckEmpty(this string checkText)
        {
            // Whitespace-only text counts as empty.
            return checkText == null || checkText.Trim().Length == 0;
        }

        /// <summary>
        /// リストが空かどうか
        /// </summary>
        public static bool CheckEmpty<T>(this IList<T> list)
        {
            // A null list counts as empty.
            return list == null || list.Count == 0;
        }

        /// <summary>
        /// Urlから拡張子付のファイル名に変換
        /// 拡張子の定義は不細工
        /// </summary>
        public static string GetFileFromUrl(this string sourceStr, string fileName = "", int index = 0)
        {
            string strRet = "";

            if (fileName == "")
            {
                // Without a file name, the base is the local time to the second plus index, so two
                // calls in the same second with the same index give the same name.
                strRet = System.DateTime.Now.ToString("yyyyMMddHHmmss") + index;
            }
            else
            {
                strRet = fileName + index;
            }

            // The extension is read from the end of the address, ignoring case: ".../a.PNG" with
            // fileName "img" and index 3 gives "img3.png". Anything else, such as an address
            // ending in a query string, falls back to .jpg.
            if (Regex.IsMatch(sourceStr, @"(?ix).jpg$"))
            {
                strRet += @".jpg";
            }
            else if (Regex.IsMatch(sourceStr, @"(?ix).jpeg$"))
            {
                strRet += @".jpeg";
            }
            else if (Regex.IsMatch(sourceStr, @"(?ix).gif$"))
            {
                strRet += @".gif";
            }
            else if (Regex.IsMatch(sourceStr, @"(?ix).png$"))
            {
                strRet += @".png";
            }
            else if (Regex.IsMatch(sourceStr, @"(?ix).bmp$"))
            {
                strRet += @".bmp";
            }
            else
            {
                strRet += @".jpg";
            }

            return strRet;
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        public static T DeepClone<T>(this T obj) {
            // Copies through a JSON round trip with default settings, so only the state Json.NET
            // serializes survives, in a new object graph.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj).ToTString());
        }

        #endregion

        #region list Extension 

        /// <summary>
        /// シャッフル
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            // Fisher–Yates: n walks down from the end and each slot is swapped with a random slot
            // at or below it, so every permutation is equally likely; lists of 0 or 1 items stay
            // as they are.
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = Random.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        /// <summary>
        /// One generator is shared by every Shuffle call, so calls in quick succession continue a
        /// single sequence instead of each starting from a new seed.
        /// </summary>
        private static Random Random = new Random();

        #endregion
    }
}
