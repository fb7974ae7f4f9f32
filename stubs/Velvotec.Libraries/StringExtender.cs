// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Velvotec.Libraries
{
    /// <summary>
    /// 文字列の拡張メソッドです。
    /// </summary>
    public static class StringExtender
    {
        /// <summary>
        /// null または空文字列かどうかを返します。
        /// </summary>
        public static bool IsEmpty(this string aText)
        {
            return string.IsNullOrEmpty(aText);
        }

        /// <summary>
        /// 1 文字以上を持つかどうかを返します。
        /// </summary>
        public static bool HasCharacter(this string aText)
        {
            return !IsEmpty(aText);
        }

        /// <summary>
        /// 改行を含むかどうかを返します。
        /// </summary>
        public static bool IsMultiline(this string aText)
        {
            return HasCharacter(aText) && aText.IndexOfAny(new[] { '\r', '\n' }) >= 0;
        }

        /// <summary>
        /// 最初の aFrom の後から次の aTo までを返します。aTo が空なら末尾までです。
        /// </summary>
        public static string GetInner(this string aText, string aFrom, string aTo)
        {
            int start = aText.IndexOf(aFrom, StringComparison.Ordinal);
            if (start < 0)
            {
                return "";
            }
            start += aFrom.Length;
            int end = IsEmpty(aTo) ? -1 : aText.IndexOf(aTo, start, StringComparison.Ordinal);
            return end < 0 ? aText.Substring(start) : aText.Substring(start, end - start);
        }

        /// <summary>
        /// 後ろから探して、aFrom の後から aTo までを返します。aFrom が null なら先頭からです。
        /// </summary>
        public static string GetInnerFromBack(string aText, string aFrom, string aTo)
        {
            int end = IsEmpty(aTo) ? aText.Length : aText.LastIndexOf(aTo, StringComparison.Ordinal);
            if (end < 0)
            {
                end = aText.Length;
            }
            int start = IsEmpty(aFrom) ? -1 : aText.LastIndexOf(aFrom, Math.Max(end - 1, 0), StringComparison.Ordinal);
            start = start < 0 ? 0 : start + aFrom.Length;
            return aText.Substring(start, Math.Max(end - start, 0));
        }

        /// <summary>
        /// 文字列を指定回数繰り返します。
        /// </summary>
        public static string Repeat(string aText, int aCount)
        {
            var aBuilder = new StringBuilder();
            for (int i = 0; i < aCount; i++)
            {
                aBuilder.Append(aText);
            }
            return aBuilder.ToString();
        }

        /// <summary>
        /// ASCII 以外のすべての文字を 10 進の数値文字参照にします。マークアップはそのままです。
        /// </summary>
        public static string HtmlEncodeAll(this string aText)
        {
            var aBuilder = new StringBuilder();
            for (int i = 0; i < aText.Length; i++)
            {
                if (aText[i] < 0x80)
                {
                    aBuilder.Append(aText[i]);
                    continue;
                }
                int code = aText[i];
                if (char.IsSurrogatePair(aText, i))
                {
                    code = char.ConvertToUtf32(aText, i);
                    i++;
                }
                aBuilder.Append("&#" + code + ";");
            }
            return aBuilder.ToString();
        }

        /// <summary>
        /// 数値文字参照を文字に戻します。
        /// </summary>
        public static string HtmlDecode(this string aText)
        {
            return Regex.Replace(aText, "&#(?:([0-9]+)|[xX]([0-9a-fA-F]+));", aMatch =>
            {
                int code;
                bool isNumber = aMatch.Groups[1].Success
                    ? int.TryParse(aMatch.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out code)
                    : int.TryParse(aMatch.Groups[2].Value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code);
                // 文字にならない参照はそのまま残す
                if (!isNumber || 0x10FFFF < code || (0xD800 <= code && code <= 0xDFFF))
                {
                    return aMatch.Value;
                }
                return char.ConvertFromUtf32(code);
            });
        }
    }

    /// <summary>
    /// 整数の拡張メソッドです。
    /// </summary>
    public static class Int32Extender
    {
        public static bool IsZero(this int aValue)
        {
            return aValue == 0;
        }
    }

    /// <summary>
    /// 文字の拡張メソッドです。
    /// </summary>
    public static class CharExtendar
    {
        public static bool IsAlphabet(char aChar)
        {
            return ('a' <= aChar && aChar <= 'z') || ('A' <= aChar && aChar <= 'Z');
        }

        public static bool IsNumber(char aChar)
        {
            return '0' <= aChar && aChar <= '9';
        }
    }
}
