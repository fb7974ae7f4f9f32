// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Text.RegularExpressions;
using Velvotec.Libraries.Collections;

namespace Velvotec.Libraries.Text
{
    /// <summary>
    /// テキストを行 (\r\n, \n, \r 区切り) の並びとして扱います。
    /// </summary>
    public class TextModel
    {
        private readonly List<TextLineModel> _lines = new List<TextLineModel>();

        public TextModel(string aText)
        {
            var someLines = Regex.Split(aText ?? "", "\r\n|\n|\r");
            // 末尾の改行の後ろは行として数えない
            int aCount = someLines[someLines.Length - 1].Length == 0 ? someLines.Length - 1 : someLines.Length;
            for (int i = 0; i < aCount; i++)
            {
                _lines.Add(new TextLineModel(someLines[i]));
            }
        }

        /// <summary>
        /// 変更イベントを発生させるかどうか
        /// </summary>
        public bool IsEnabledEvent { get; set; } = true;

        public int Count
        {
            get { return _lines.Count; }
        }

        public TextLineModel this[int anIndex]
        {
            get { return _lines[anIndex]; }
        }
    }

    /// <summary>
    /// テキストの 1 行です。
    /// </summary>
    public class TextLineModel
    {
        public TextLineModel(string aText)
        {
            Text = aText;
        }

        public string Text { get; private set; }

        public static explicit operator string(TextLineModel aLine)
        {
            return aLine.Text;
        }
    }

    /// <summary>
    /// ワイルドカード (* と ?) で、それを含む文字列を大文字小文字を区別せずに探します。
    /// </summary>
    public class WildCardPredicator
    {
        private readonly Regex _regex;

        public WildCardPredicator(string aPattern)
        {
            _regex = new Regex(Regex.Escape(aPattern).Replace(@"\*", ".*").Replace(@"\?", "."),
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        public bool IsMatch(string aText)
        {
            return _regex.IsMatch(aText);
        }
    }
}
