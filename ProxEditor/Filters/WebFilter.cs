/*
 * Holds one Proxomitron web filter parsed from its text form, with Name, Active, Bounds, Limit,
 * Multi, URL, Match and Replace keys, and rebuilds that text whenever a property changes. Every
 * property setter follows the same order: remove this filter's entry from
 * Manager.SettingData.FilterEncodingDictionary, assign the field, write the entry back, regenerate
 * the configuration text and raise PropertyChanged. The dictionary is keyed by GetHashCode, which
 * mixes several field values, so the entry has to be dropped before a hashed field changes and
 * re-added after it. CreateListViewItem ties a list row to the filter through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Text;
using System.Windows.Forms;


namespace Velvotec.Applications.ProxEditor.Filters
{
    /// <summary>
    /// HTMLフィルター
    /// </summary>
	public class WebFilter
    {
        /// <summary>
        /// 複数フィルタールールを許可するか
        /// </summary>
        private bool _allowMultiRule = false;

        /// <summary>
        /// 文字コードのディクショナリを内容の変更に合わせて更新すべきか
        /// </summary>
        bool _isEnabledDictionaryUpdate = true;

        /// <summary>
        /// フィルター名
        /// </summary>
        private string _name = "New HTML Filter";

        /// <summary>
        /// 有効かどうか
        /// </summary>
        private bool _enabled = false;

        /// <summary>
        /// 制限長
        /// </summary>
        private int _limitLength = 256;

        /// <summary>
        /// エンコード種別
        /// </summary>
        private EncodeKind _encodeKind;

        /// <summary>
        /// マッチするURL（部分一致）
        /// </summary>
        private string _matchingUrl=String.Empty;

        /// <summary>
        /// 範囲
        /// </summary>
        private string _bounds = String.Empty;
        
        /// <summary>
        /// マッチする文字列
        /// </summary>
        /// <remarks>文字列のままの時とエンコードで処理する時は別々に扱われる。</remarks>
		private string _matchText = "";

        /// <summary>
        /// 置き換える文字列
        /// </summary>
        private string _replaceText = "";

        /// <summary>
        /// ソーステキスト
        /// </summary>
        private readonly string _sourceText = "";

        /// <summary>
        /// フィルタ構成テキスト
        /// </summary>
        string _configurationText="";

        /// <summary>
        /// イベントハンドラコレクション
        /// </summary>
        private EventHandlerList _eventHandlers;

        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="aText"></param>
        public WebFilter(string aText)
        {
            // The source text is readonly, so it is fixed here and Initialize parses it exactly
            // once.
            _sourceText = aText;

            Initialize();
        }

        /// <summary>
        /// 安全な形式かどうか
        /// </summary>
        public bool IsSafeFormat
        {
            get
            {
                // Rejects a Match that encodes to no bytes, and a Match or Name made only of
                // whitespace; for example, the single-space Match from CreateNewFilter fails the
                // second check.
                if (MatchTextByteLength == 0) return false;
                if (MatchText.Trim().IsEmpty()) return false;
                if (Name.Trim().IsEmpty()) return false;
                
                return true;
            }
        }

        /// <summary>
        /// 文字コードのディクショナリを内容の変更に合わせて更新すべきか
        /// </summary>
        private bool IsEnabledDictionaryUpdate
        {
            get
            {
                return _isEnabledDictionaryUpdate;
            }
        }

        /// <summary>
        /// マッチ文字列の長さ
        /// </summary>
        public int MatchTextLength
        {
            get
            {
                // Counts chars, while MatchTextByteLength counts bytes in the filter's Encoding;
                // under UTF-8, for example, "あ" is 1 char but 3 bytes.
                return MatchText.Length;
            }
        }

        /// <summary>
        /// マッチ文字列のバイト数
        /// </summary>
        public int MatchTextByteLength
        {
            get
            {
                return Encoding.GetByteCount(MatchText);
            }
        }

        /// <summary>
        /// 置き換え文字列の長さ
        /// </summary>
        public int ReplaceTextLength
        {
            get
            {
                return ReplaceText.Length;
            }
        }

        /// <summary>
        /// 置き換え文字列のバイト数
        /// </summary>
        public int ReplaceTextByteLength
        {
            get
            {
                // Counts bytes in the same Encoding as MatchTextByteLength, so both follow the
                // current EncodeKind.
                return Encoding.GetByteCount(ReplaceText);
            }
        }

        /// <summary>
        /// ソーステキスト
        /// </summary>
        private string SourceText
        {
            get
            {
                return _sourceText;
            }
        }

        /// <summary>
        /// 複数フィルタールールを許可するか
        /// </summary>
        public bool AllowMultiRule
        {
            get
            {
                return _allowMultiRule;
            }
            set
            {
                // Returning early on an unchanged value means no event is raised and the
                // dictionary key stays where it is.
                if (value == AllowMultiRule)
                {
                    return;
                }

                // AllowMultiRule is part of GetHashCode, so the entry under the old hash must go
                // before the field changes; UpdateEncodingDictionary then re-adds it under the new
                // hash.
                removeKeyFromEncodingDictionary();
                _allowMultiRule = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("AllowMultiRule"));
            }
        }

        /// <summary>
        /// フィルタが有効かどうか
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                if (value == _enabled)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                _enabled = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        /// <summary>
        /// フィルター名
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == _name)
                {
                    return;
                }

                // Name is hashed as well, so the same remove, assign and re-add order keeps the
                // stored kind attached to this filter.
                removeKeyFromEncodingDictionary();
                _name = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// 使用するエンコード
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                // Derived from EncodeKind, so it follows whatever kind the settings dictionary
                // holds for this filter.
                return EncodingUtility.GetEncoding(EncodeKind);
            }
        }

        /// <summary>
        /// Proxomitronの制限長
        /// </summary>
        public int LimitLength
        {
            get
            {
                return _limitLength;
            }
            set
            {
                if (value == _limitLength)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                // Limit is one of the hashed fields, so this assignment moves the filter to a new
                // dictionary key.
                _limitLength = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("LimitLength"));
            }
        }

        /// <summary>
        /// エンコード種別
        /// </summary>
        public EncodeKind EncodeKind
        {
            get
            {
                // The value stored under this filter's current hash overrides the field, so a kind
                // kept in settings wins over one parsed or set earlier.
                if(Manager.SettingData.FilterEncodingDictionary.ContainsKey(GetHashCode().ToString()))
                {
                    _encodeKind = Manager.SettingData.FilterEncodingDictionary[GetHashCode().ToString()];
                }
                return _encodeKind;
            }
            set
            {
                if (value == _encodeKind)
                {
                    return;
                }

                // EncodeKind is not part of GetHashCode, so here the key stays the same and only
                // the stored kind is replaced.
                removeKeyFromEncodingDictionary();
                _encodeKind = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("EncodeKind"));
            }
        }

        /// <summary>
        /// マッチするURL（部分一致）
        /// </summary>
        public string MatchingUrl
        {
            get
            {
                return _matchingUrl;
            }
            set
            {
                if (value == _matchingUrl)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                _matchingUrl = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("MatchingUrl"));
            }
        }

        /// <summary>
        /// 範囲
        /// </summary>
        public string Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                if (value == _bounds)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                _bounds = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("Bounds"));
            }
        }
        
        /// <summary>
        /// マッチする文字列
        /// </summary>
        public string MatchText
        {
            get
            {
                return _matchText;
            }
            set
            {
                if (value == _matchText)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                // MatchText and ReplaceText are outside the hash as well, so the key is unchanged;
                // the setter mainly refreshes the configuration text and raises the event.
                _matchText = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("MatchText"));
            }
        }

        /// <summary>
        /// 置き換える文字列
        /// </summary>
        public string ReplaceText
        {
            get
            {
                return _replaceText;
            }
            set
            {
                if (value==_replaceText)
                {
                    return;
                }

                removeKeyFromEncodingDictionary();
                _replaceText = value;
                UpdateEncodingDictionary();
                updateConfigurationText();

                OnPropertyChanged(new PropertyChangedEventArgs("ReplaceText"));
            }
        }

        /// <summary>
        /// フィルタ構成テキスト
        /// </summary>
        private string ConfigurationText
        {
            get
            {
                return _configurationText;
            }
        }

        /// <summary>
        /// イベントハンドラコレクション
        /// </summary>
        private EventHandlerList EventHandlers
        {
            get
            {
                // The list is created lazily on the first add or raise.
                if (_eventHandlers == null)
                {
                    _eventHandlers = new EventHandlerList();
                }

                return _eventHandlers;
            }
        }

        /// <summary>
        /// リストビューのアイテムを作成
        /// </summary>
        /// <returns></returns>
        public ListViewItem CreateListViewItem()
        {
            // Refresh the cached text so that CreateConfigurationText matches the fields when the
            // row is shown.
            updateConfigurationText();

            // The columns are an empty first cell for the icon, then Name, URL, Limit and the kind
            // with "_" shown as "-"; the handler below updates SubItems 1 to 4 by these positions.
            ListViewItem anItem = new ListViewItem(new string[] { "", Name, MatchingUrl, LimitLength.ToString(), EncodeKind.ToString().Replace("_", "-") });
            // Image 1 marks an enabled filter and image 0 a disabled one.
            if (Enabled)
            {
                anItem.ImageIndex = 1;
            }
            else
            {
                anItem.ImageIndex = 0;
            }
            // Tag carries the filter, so code holding the row can get back to it.
            anItem.Tag = this;

            // Each call adds another handler that captures this item and rewrites it on every
            // property change of the filter.
            PropertyChanged += (sender, args) =>
            {
                WebFilter aFilter = sender as WebFilter;
                if (aFilter.Enabled)
                {
                    anItem.ImageIndex = 1;
                }
                else
                {
                    anItem.ImageIndex = 0;
                }
                anItem.SubItems[1].Text = aFilter.Name;
                anItem.SubItems[2].Text = aFilter.MatchingUrl;
                anItem.SubItems[3].Text = aFilter.LimitLength.ToString();
                anItem.SubItems[4].Text = aFilter.EncodeKind.ToString().Replace("_", "-");
                // After every change, the kind is stored again under the filter's possibly new
                // hash.
                aFilter.UpdateEncodingDictionary();
            };

            UpdateEncodingDictionary();
            return anItem;
        }

        /// <summary>
        /// Match = "で始まる行からキー文字列を取り除く
        /// </summary>
        /// <param name="aText"></param>
        /// <returns></returns>
        private string removeKeyString(string aText)
        {
            // Used on "Key = value" lines; the trimmed GetInner result is the value that
            // Initialize converts or unquotes.
            return aText.GetInner("=", "").Trim();
        }

        public string removeChon(string aText)
        {
            // Drops the first and last characters of the trimmed text, which are the surrounding
            // quotes. For example, "\"abc\"" gives "abc" and "\" \"" gives " ", while two
            // characters or fewer give an empty string.
            if (aText.Trim().Length <= 2) return "";

            return aText.Trim().Substring(1, aText.Trim().Length - 2);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Dictionary writes are suspended while parsing, because each parsed field changes
            // GetHashCode; the single write after the loop uses the final hash.
            _isEnabledDictionaryUpdate = false;
            TextModel aTextModel = new TextModel(SourceText);

            for (int i = 0; i < aTextModel.Count; i++)
            {
                 TextLineModel aTextLineModel = aTextModel[i];

                string aLineString = aTextLineModel.Text;
                if (aLineString.Trim().HasCharacter())
                {
                    // Keys are matched without regard to case by the prefix of the trimmed line,
                    // and the first matching branch wins; the single-line keys assign fields
                    // directly, so no setter, event or text rebuild runs for them.
                    if (aLineString.Trim().ToLower().StartsWith("name"))
                    {
                        // Name, Bounds and URL values are unquoted and then decoded as UTF-8.
                        _name = EncodingUtility.UrlDecodeForProxomitron(removeChon(removeKeyString(aLineString)), Encoding.UTF8);
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("active"))
                    {
                        // Convert.ToBoolean accepts only "true" or "false" here and throws
                        // FormatException otherwise; Limit likewise throws on a non-integer.
                        _enabled = Convert.ToBoolean(removeKeyString(aLineString).ToLower());
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("bounds"))
                    {
                        _bounds = EncodingUtility.UrlDecodeForProxomitron(removeChon(removeKeyString(aLineString)), Encoding.UTF8);
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("limit"))
                    {
                        _limitLength = Convert.ToInt32(removeKeyString(aLineString));
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("multi"))
                    {
                        _allowMultiRule = Convert.ToBoolean(removeKeyString(aLineString).ToLower());
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("url"))
                    {
                        _matchingUrl = EncodingUtility.UrlDecodeForProxomitron(removeChon(removeKeyString(aLineString)), Encoding.UTF8);
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("match"))
                    {
                        // A Match value may span lines. The first line's value starts the block,
                        // and each following line, unquoted, is appended until a line starting
                        // with "replace".
                        string aLine = removeChon(removeKeyString(aLineString));
                        if (aLine == null) aLine = "";

                        i = i + 1;
                        
                        StringBuilder aBuilder=new StringBuilder();
                        aBuilder.AppendLine(aLine);
                        for (int ii = i; ii < aTextModel.Count; ii++)
                        {
                            aLineString = aTextModel[ii].Text;
                            if(aLineString.Trim().ToLower().StartsWith("replace"))
                            {
                                // Step back one so that the outer loop's increment lands on the
                                // Replace line.
                                i = ii -1;
                                break;
                            }
                            aBuilder.AppendLine(removeChon(aLineString));

                        }
                        // This uses the EncodeKind getter, which may read a kind stored in
                        // settings under the hash of the fields parsed so far.
                        if(EncodeKind == EncodeKind.全マッチ文一致方式_Proxo)
                        {
                            // In this mode Match is kept as written; otherwise it is URL-decoded
                            // with the filter's Encoding.
                            MatchText = removeLastNewLine(aBuilder.ToString());
                        }
                        else
                        {
                            MatchText= EncodingUtility.UrlDecodeForProxomitron(removeLastNewLine(aBuilder.ToString()),Encoding);
                        }
                    }
                    else if (aLineString.Trim().ToLower().StartsWith("replace"))
                    {
                        // Replace takes every remaining line, so it is expected to be the last
                        // key; the joined block is HTML-decoded as a whole.
                        string aLine = removeChon(removeKeyString(aLineString));
                        if (aLine == null) aLine = "";
                        i = i + 1;

                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine(aLine);
                        for (int ii = i; ii <  aTextModel.Count; ii++)
                        {
                            aLineString = aTextModel[ii].Text;
                            aBuilder.AppendLine(removeChon(aLineString));
                        }

                        ReplaceText = removeLastNewLine(aBuilder.ToString().HtmlDecode());
                    }
                }

            }
            // Turn writes back on and store the kind once under the hash of the fully parsed
            // fields.
            _isEnabledDictionaryUpdate = true;

            UpdateEncodingDictionary();
        }

        private string removeLastNewLine(string aText)
        {
            string aResult = aText;
            // Strips every trailing newline, not just one; with NewLine "\r\n", for example,
            // "a\r\n\r\n" becomes "a".
            while (aResult.EndsWith(System.Environment.NewLine))
            {
                aResult = aResult.Substring(0, aResult.Length - System.Environment.NewLine.Length);
            }
            return aResult;
        }

        /// <summary>
        /// フィルタ構成テキストの更新
        /// </summary>
        public void updateConfigurationText()
        {
            StringBuilder aStringBuilder=new StringBuilder();
            // Name is always URL-encoded as UTF-8, matching the UTF-8 decode in Initialize, and
            // Active and Multi are written as TRUE or FALSE.
            aStringBuilder.AppendLine("Name = \"" + EncodingUtility.UrlEncodeForProxomitron(Name, Encoding.UTF8) + "\"");
            aStringBuilder.AppendLine("Active = " + Enabled.ToString().ToUpper());
            // The Bounds and URL lines are written only when their values are not blank.
            if(Bounds.Trim().HasCharacter()) aStringBuilder.AppendLine("Bounds = \"" + EncodingUtility.UrlEncode(Bounds) + "\"");
            aStringBuilder.AppendLine("Multi = " + AllowMultiRule.ToString().ToUpper());
            if(MatchingUrl.Trim().HasCharacter()) aStringBuilder.AppendLine("URL = \"" + EncodingUtility.UrlEncode(MatchingUrl) + "\"");
            aStringBuilder.AppendLine("Limit = " + LimitLength);

            string aText;
            if (MatchText.IsMultiline())
            {
                // Each newline becomes a closing quote, a newline, eight spaces (the length of
                // "Match = ") and an opening quote, with a closing quote added at the end. For
                // example, "a" + NewLine + "b" gives Match = "a" and then "b" aligned beneath it.
                aText = MatchText.Replace(Environment.NewLine, "\"" + Environment.NewLine + StringExtender.Repeat(" ", "Match = ".Length) + "\"") + "\"";

                if (EncodeKind == EncodeKind.全マッチ文一致方式_Proxo)
                {
                    aStringBuilder.AppendLine("Match = \"" + aText);
                }
                else
                {
                    aStringBuilder.AppendLine("Match = \"" + EncodingUtility.UrlEncodeForProxomitron(aText, Encoding));
                }
            }
            else
            {
                if (EncodeKind == EncodeKind.全マッチ文一致方式_Proxo)
                {
                    aStringBuilder.AppendLine("Match = \"" + MatchText + "\"");
                }
                else
                {
                    aStringBuilder.AppendLine("Match = \"" + EncodingUtility.UrlEncodeForProxomitron(MatchText, Encoding) + "\"");
                }
            }

            // Replace is left out entirely when empty. Its text always passes through
            // HtmlEncodeAll, the reverse of the HtmlDecode in Initialize, and continuation lines
            // are indented by the ten characters of "Replace = ".
            if (ReplaceText.HasCharacter())
            {
                if (ReplaceText.IsMultiline())
                {
                    aText = ReplaceText.Replace(System.Environment.NewLine, "\"" + System.Environment.NewLine + StringExtender.Repeat(" ","Replace = ".Length) + "\"") + "\"";
                    aStringBuilder.AppendLine("Replace = \"" + aText.HtmlEncodeAll());
                }
                else
                {
                    aStringBuilder.AppendLine("Replace = \"" + ReplaceText.HtmlEncodeAll() + "\"");
                }
            }

            // The result is cached here, and CreateConfigurationText returns this cache without
            // rebuilding it.
            _configurationText = aStringBuilder.ToString();
        }

        /// <summary>
        /// フィルタ構成テキストの作成
        /// </summary>
        /// <returns></returns>
        public string CreateConfigurationText()
        {
            // Returns the text as of the last updateConfigurationText call.
            return ConfigurationText;
        }

        /// <summary>
        /// キーが辞書内に存在していれば取り除く
        /// </summary>
        public void removeKeyFromEncodingDictionary()
        {
            if (IsEnabledDictionaryUpdate)
            {
                return;
            }

            // The key is the decimal string of GetHashCode, so it is valid only as long as the
            // hashed fields keep their values.
            if(Manager.SettingData.FilterEncodingDictionary.ContainsKey(GetHashCode().ToString()))
            {
                Manager.SettingData.FilterEncodingDictionary.Remove(GetHashCode().ToString());
            }
        }

        /// <summary>
        /// 文字コードのディクショナリの更新
        /// </summary>
        public void UpdateEncodingDictionary()
        {
            if (IsEnabledDictionaryUpdate == false)
            {
                return;
            }

            // Writes the field rather than the getter, so the stored kind is the one last assigned
            // or read; an existing entry under the same key is overwritten.
            Manager.SettingData.FilterEncodingDictionary[GetHashCode().ToString()]=_encodeKind;
        }

        /// <summary>
        /// クローンを作成
        /// </summary>
        /// <returns></returns>
        public WebFilter Clone()
        {
            // The copy parses an empty text, then each setter runs in the listed order. Because
            // the hash depends only on field values, once every hashed field is copied the clone
            // has the same dictionary key as the source.
            return new WebFilter("") 
            {AllowMultiRule=AllowMultiRule,
            Enabled=Enabled,
            Name=Name,
            LimitLength=LimitLength,
            EncodeKind=EncodeKind,
            MatchingUrl=MatchingUrl,
            Bounds=Bounds,
            MatchText=MatchText,
            ReplaceText=ReplaceText};
        }

        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="anEventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
        {
            // Handlers live in the EventHandlerList under the same "PropertyChanged" key that the
            // event accessors use, and the call is skipped when none were added.
            PropertyChangedEventHandler anEventHandler = EventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
            if (anEventHandler != null)
            {
                anEventHandler(this, anEventArgs);
            }

        }

        /// <summary>
        /// 新規フィルタを作成
        /// </summary>
        /// <returns></returns>
        public static WebFilter CreateNewFilter()
        {
            // Built in the same text format that Initialize parses, so a new filter goes through
            // the normal parsing path; Match holds a single quoted space.
            string aText = "Name = \"New HTML Filter\"" + System.Environment.NewLine +
                        "Active = TRUE" + System.Environment.NewLine +
                        "Limit = 256" + System.Environment.NewLine +
                        "Match = \" \"";

            return new WebFilter(aText);
        }

        /// <summary>
        /// ハッシュ値
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only the multi-rule flag, Bounds, URL, Limit, Name and Enabled are combined, by XOR;
            // Match, Replace and the kind never change the hash, and so never change the settings
            // dictionary key.
            return _allowMultiRule.GetHashCode() ^
                   _bounds.GetHashCode() ^
                   _matchingUrl.GetHashCode() ^
                   _limitLength.GetHashCode() ^
                   _name.GetHashCode() ^
                   _enabled.GetHashCode();

        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes each accessor lock on this instance, so adding and removing
            // handlers from different threads cannot interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                EventHandlers.AddHandler("PropertyChanged", value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                EventHandlers.RemoveHandler("PropertyChanged", value);
            }
        }
    }
}
