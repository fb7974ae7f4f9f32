/*
 * Maps encoding kinds and names to Encoding objects and converts pattern text to and from a
 * bracketed percent-escape form. The pattern encoder percent-encodes non-ASCII characters in a
 * chosen encoding and then wraps each %XX as [%XX]; RemoveKakko strips those brackets again so the
 * decoder can pass plain %XX text to HttpUtility.UrlDecode. The two GetEncoding overloads and
 * GetEncodingKind match differently: by enum value, by lowercase name prefix, and by exact
 * lowercase name.
 */
using System;
using System.Text;
using System.Web;
using Velvotec.Libraries;

namespace Velvotec.Applications.ProxEditor.Filters
{
    /// <summary>
    /// エンコーディングを提供します
    /// </summary>
    public static class EncodingUtility
    {
        /// <summary>
        /// 同じ名前のエンコーディングクラスを返します
        /// </summary>
        /// <param name="aKind">エンコーディングの種類</param>
        /// <returns>Encoding クラス</returns>
        public static Encoding GetEncoding(EncodeKind aKind)
        {
            // The -1 member and any undefined value reach default and throw
            // ArgumentOutOfRangeException.
            switch (aKind)
            {
                case EncodeKind.None:
                    return Encoding.ASCII;
                case EncodeKind.Shift_JIS:
                    return Encoding.GetEncoding(932);
                case EncodeKind.ISO_2022_JP:
                    return Encoding.GetEncoding(50220);
                case EncodeKind.EUC_JP:
                    return Encoding.GetEncoding(51932);
                case EncodeKind.UTF_8:
                    return Encoding.GetEncoding(65001);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Matches by lowercase prefix, so "Shift_JIS" and "shift-jis" give the same encoding as
        /// EncodeKind.Shift_JIS; any unmatched name, including "utf-8", falls through to UTF-8.
        /// </summary>
        public static Encoding GetEncoding(string aName)
        {
            if (aName.ToLower().StartsWith("none"))
            {
                return Encoding.ASCII;
            }
            if (aName.ToLower().StartsWith("shift"))
            {
                return Encoding.GetEncoding(932);
            }
            if (aName.ToLower().StartsWith("iso"))
            {
                return Encoding.GetEncoding(50220);
            }
            if (aName.ToLower().StartsWith("euc"))
            {
                return Encoding.GetEncoding(51932);
            }

            return Encoding.UTF8;
        }

        /// <summary>
        /// 2013年とか2014年の今現在Proxomitronに対してエンコードきかない奴やってくる人はたぶんいないと思う。
        /// 最悪例外吐く分にはいいんだよたぶん そのへんは流してるからさ
        /// </summary>
        public static string UrlDecodeForProxomitron(string aText, Encoding anEncoding)
        {
            // Brackets are removed first because UrlDecode recognizes only bare %XX: "a[%41]"
            // becomes "a%41" and decodes to "aA".
            return HttpUtility.UrlDecode(RemoveKakko(aText), anEncoding);
        }

        /*
         * こうしたほうがUTF-8に対してわかりやすくて軽量
         * */
        public static string UrlEncode(string aText)
        {
            var sb = new StringBuilder();

            foreach (var _char in aText)
            {
                var code = (int)_char;

                // Codes up to 255 are copied unchanged, including space, '&' and Latin-1 letters;
                // only higher characters are percent-encoded as UTF-8, e.g. 'あ' becomes %e3%81%82.
                if (code <= 255)
                {
                    sb.Append(_char);
                }
                else
                {
                    sb.Append(HttpUtility.UrlEncode(_char.ToString(), Encoding.UTF8));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Proxomitronに渡すパターンマッチ式ありのエンコードを行います
        /// </summary>
        /// <param name="aText">パターンマッチ形式の文字列を含めたテキスト</param>
        /// <param name="anEncoding">エンコードするエンコーディング</param>
        public static string UrlEncodeForProxomitron(string aText, Encoding anEncoding)
        {
            var sb = new StringBuilder();

            // テキスト内の1文字 をエンコード
            foreach (var _char in aText)
            {
                var code = (int)_char;

                // asciiならそのまま排出 (エンコードなしの時は Latin-1 の文字も)
                if (code <= 127 || (code <= 255 && anEncoding == Encoding.ASCII))
                {
                    sb.Append(_char);
                }
                else if (anEncoding == Encoding.GetEncoding("iso-2022-jp"))
                {
                    foreach (byte item in anEncoding.GetBytes(_char.ToString()))
                    {
                        // Each byte is written as % and uppercase hex, e.g. 'あ' in Shift-JIS,
                        // bytes 0x82 0xA0, becomes %82%A0.
                        sb.Append(String.Format("%{0:X}", item));
                    }

                }
                else if (anEncoding == Encoding.GetEncoding("shift-jis"))
                {
                    foreach (byte item in anEncoding.GetBytes(_char.ToString()))
                    {
                        sb.Append(String.Format("%{0:X}", item));
                    }
                }
                else
                {
                    sb.Append(HttpUtility.UrlEncode(_char.ToString(), anEncoding));
                }
            }

            //ここの後処理
            string urlEncoded = sb.ToString();
            var escapedString = new StringBuilder();
            // Second pass: every % followed by two letters or digits is wrapped in brackets, so
            // "%82%A0" becomes "[%82][%A0]"; a % already in the input is treated alike, so a
            // literal "%41" also becomes "[%41]".
            for (int i = 0; i < urlEncoded.Length; i++)
            {
                char c = urlEncoded[i];
                // The last two characters cannot start a full %XX, so they are copied as they are
                // and the loop ends; this also keeps i + 2 inside the string.
                if ((urlEncoded.Length - 2 <= i))
                {
                    escapedString.Append(urlEncoded.Substring(i, urlEncoded.Length - i));
                    break;
                }
                if (c == '%')
                {
                    if (CharExtendar.IsAlphabet(urlEncoded[i + 1]) || CharExtendar.IsNumber(urlEncoded[i + 1]))
                    {
                        if (CharExtendar.IsAlphabet(urlEncoded[i + 2]) || CharExtendar.IsNumber(urlEncoded[i + 2]))
                        {
                            /*
                             *%の後にアルファベットまたは数字が続き、%後の数字の次にアルファベットまたは数字が続く場合
                             *注意：%5bは"["、%5dは"]"であり、%2Eは"."、%25は"%"
                             */
                            escapedString.Append("[%" + urlEncoded[i + 1] + urlEncoded[i + 2] + "]");
                            i = 2 + i; //%XX の3文字を処理したので2つ進める（残り1つはループで進む）
                        }
                        else
                        {
                            // A % followed by something else is copied alone and the loop resumes
                            // at the next character.
                            escapedString.Append("%");
                        }
                    }
                    else
                    {
                        escapedString.Append("%");
                    }
                }
                else
                {
                    escapedString.Append(c);
                }
            }
            return escapedString.ToString();
        }

        /// <summary>
        /// [%20]の配列から%20の配列に変換して戻す除去処理
        /// </summary>
        public static string RemoveKakko(string aText)
        {
            var tmp = new StringBuilder();

            // Under five characters no complete [%XX] group fits, so the text comes back
            // unchanged.
            if (aText.Length < 5)
            {
                //規定の文字列量以下だったらパスする
                return aText;
            }

            //1. aText全文を先頭から末尾まで走査する
            for (int i = 0; i < aText.Length; i++)
            {

                char c = aText[i];
                //最後から数えて長さが5以下だったらそのまま取り出して場所をゼロに戻して終了
                if (aText.Length - i < 5)
                {
                    // Once fewer than five characters remain no group can start here, so the tail
                    // is copied and returned; this also keeps i + 4 in range.
                    tmp.Append(aText.Substring(i, aText.Length - i));
                    return tmp.ToString();
                }


                //カッコに囲まれたエンコードを除去対象文字列とみなす条件は、
                //「前要素が[」かつ「第二要素が%」かつ「現在の要素から数えて４番目が]」
                if (c == '[' && aText[i + 1] == '%' && aText[i + 4 /* 下記ロジックで+1 してるから4になる */] == ']')
                {
                    // Only '[', '%' and ']' are checked; the two characters between are kept
                    // whatever they are, so "[%zz]" also becomes "%zz".
                    tmp.Append("%" + aText[i + 2] + aText[i + 3]);
                    // Moves to the ']' so the loop's i++ continues after the five-character group.
                    i = i + 4;
                }
                else
                {
                    tmp.Append(c);
                }
            }

            return tmp.ToString();
        }

        /// <summary>
        /// 文字コードのエンコードから適切な列挙型を返します
        /// </summary>
        /// <param name="aText">現在、 EUC-JP, utf-8, iso-2022-jp, shift-jis を指定できます</param>
        public static EncodeKind GetEncodingKind(string aText)
        {
            //紐づけできる！
            if (aText.ToLower() == "euc-jp" || aText.ToLower() == "euc_jp")
            {
                return EncodeKind.EUC_JP;
            }
            if (aText.ToLower() == "utf-8" || aText.ToLower() == "utf_8")
            {
                return EncodeKind.UTF_8;
            }
            if (aText.ToLower() == "iso-2022-jp" || aText.ToLower() == "iso_2022_jp")
            {
                return EncodeKind.ISO_2022_JP;
            }
            if (aText.ToLower() == "shift-jis" || aText.ToLower() == "shift_jis")
            {
                return EncodeKind.Shift_JIS;
            }

            // Matching is exact after lowercasing, with hyphen or underscore, so enum ToString
            // names like "Shift_JIS" and hyphenated forms like "SHIFT-JIS" both map back; anything
            // else, such as "utf8" or text with surrounding spaces, gives None.
            return EncodeKind.None;
        }


    }
}
