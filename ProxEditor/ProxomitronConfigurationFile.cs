/*
 * Loads a configuration file as text decoded with code page 932 and splits it into the texts of
 * six sections, [Global], [WinSizes], [Blocklists], [HTTPHeaders], [Patterns] and [Proxies], each
 * stored with its header line. Loading runs once, from the constructor; the section properties
 * just return the stored strings, and a section that is absent stays empty. WebFilters parses the
 * [Patterns] text into WebFilter objects on first access and caches the list. Backup copies the
 * file into a backup directory under a name carrying the current time.
 */
using System;
using System.Text;

using Velvotec.Libraries;
using Velvotec.Libraries.IO;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Text;
using Velvotec.Applications.ProxEditor.Filters;

/*
 設定ファイルの構造

 *おおざっぱな構造

[Global]

global params

[WinSizes]

specifies window sizes and positions

[Blocklist]

specifies servers to block

[HTTPHeaders]

specifies patterns applied to HTTP headers

[Patterns]

patterns to alter web content

[Proxies]

specifies proxies
 
 */


/// <summary>
/// 設定ファイルに関する型情報を保持します
/// </summary>
namespace Velvotec.Applications.ProxEditor
{

    // [global]からはじまり、[proxies]セクションが終了するまでの差分によって解析する
    /// <summary>
    /// 設定ファイル (script.pfl)
    /// </summary>
    public class ProxomitronConfigurationFile
    {
        /*
         * IO関係のメンバ
         */
        /// <summary>
        /// 未加工の設定データを保持する
        /// </summary>
        private Velvotec.Libraries.Collections.List<Velvotec.Applications.ProxEditor.Filters.WebFilter> _webFilters = null;

        /// <summary>
        /// ファイル
        /// </summary>
        private readonly Velvotec.Libraries.IO.File _file;

        /*
         * 設定関係
        */

        /// <summary>
        /// [Proxies]
        /// </summary>
        private string _proxiesText = "";

        /// <summary>
        /// [Patterns]
        /// </summary>
        private string _patternsText = "";

        /// <summary>
        /// [HTTPHeaders]
        /// </summary>
        private string _hTTPHeadersText = "";

        /// <summary>
        /// [Blocklist]
        /// </summary>
        private string _blocklistsText = "";

        /// <summary>
        /// [Global]
        /// </summary>
        private string _globalText = "";


        /// <summary>
        /// [WinSize]
        /// </summary>
        private string _winSizes = "";

        /// <summary>
        /// 設定ファイルのパスを指定して初期化します
        /// </summary>
        /// <param name="aFilePath">設定ファイル</param>
        public ProxomitronConfigurationFile(string aFilePath)
        {
            this._file = new File(aFilePath);
            // Set before load() reads File.Text, so that read is decoded with this encoding.
            this._file.TextEncoding = System.Text.Encoding.GetEncoding(932); //デフォルトのShift_JISエンコードを指定

            // A missing file is not an error here: load() sets a status message and every section
            // stays empty.
            load();
        }

        /// <summary>
        /// 設定ファイルを保持する File オブジェクトを返します
        /// </summary>
        public File File
        {
            get
            {
                return _file;
            }
        }

        /*
         * 各セクションのテキストデータ
        */

        /// <summary>
        /// [Global] セクションのテキストデータを保持します
        /// </summary>
        public string GlobalText
        {
            get
            {
                return _globalText;
            }
        }

        /// <summary>
        /// [Blocklists] セクションのテキストデータを保持します
        /// </summary>
        public string BlocklistsText
        {
            get
            {
                return _blocklistsText;
            }
        }

        /// <summary>
        /// [HTTPHeaders] セクションのテキストデータを保持します
        /// </summary>
        public string HTTPHeadersText
        {
            get
            {
                return _hTTPHeadersText;
            }
        }

        /// <summary>
        /// [Patterns] セクションのテキストデータを保持します
        /// </summary>
        public string PatternsText
        {
            get
            {
                return _patternsText;
            }
        }

        /// <summary>
        /// Patterns セクションを解析して、webFilters のコレクションを返します
        /// </summary>
        public Velvotec.Libraries.Collections.List<Velvotec.Applications.ProxEditor.Filters.WebFilter> WebFilters
        {
            get
            {
                // Parsed once and cached; later calls return the same list object, so changes a
                // caller makes to it, such as PasteFilterCommand reversing it, stay in the cache.
                if (_webFilters != null)
                {
                    return _webFilters; // 解析済み
                }
                _webFilters = new List<WebFilter>();

                /* 解析戦略
                 * 
                 * まずは[Patterns]から解析を行う
                 * 行の先頭要素が name であれば、次の行以降の内容を解析
                 * 空白がみつかればそれを一行とみなして保存したのち次のnameを解析
                 * 終了条件は、 name が見つかった時、もしくは最終行に到達した時とする
                 * */

                var aTextModel = new TextModel(PatternsText);
                
                //do name process
                aTextModel.IsEnabledEvent = false;

                // Example: lines "Name = A", "x", "", "Name = B", "y" give two filters with texts
                // "Name = A" plus "x" and "Name = B" plus "y"; the header line and anything before
                // the first name line are ignored, and blank lines are dropped.
                for (int i = 0; i < aTextModel.Count; i++)
                {
                    var line = aTextModel[i];
                    StringBuilder sb = new StringBuilder();

                    // Compared after trimming and lowercasing, so "Name =" and "  NAME=" both
                    // start a filter, as would any line beginning with those four letters.
                    if (line.Text.Trim().ToLower().StartsWith("name"))
                    {
                        sb = new StringBuilder();
                        sb.AppendLine((string)line);   /* nameの行を処理に含める */

                        // i now points at the first body line; the inner loop starts from
                        // localIndex, a copy of it, since i is moved back when the next name line
                        // is found.
                        i += 1; //1移動

                        var localIndex = i; //ループの都合上要保存
                        for (int j = localIndex; j < aTextModel.Count; j++)
                        {
                            var nextLine = aTextModel[j];

                            //次のポインタに移動 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                            if (nextLine.Text.Trim().ToLower().StartsWith("name"))
                            {
                                // Steps i back to this filter's name line; the outer loop's i++
                                // then walks over the body lines again, ignoring them since none
                                // starts with name, until it reaches the next name line.
                                i -= 1;
                                break;
                            }

                            //もし現在指し示している場所に内容が無かったらスルーするように
                            if (StringExtender.IsEmpty(nextLine.Text.Trim()))
                            {
                                // Blank or whitespace-only lines are left out of the filter text.
                                continue;
                            }


                            //テキストを name に追加する
                            sb.AppendLine((string)nextLine);
                        }

                        // この時点の StringBuilder には、 name 1つ分のテキストデータが保持されている


                        //ここでWebFilterクラスとして初期化
                        var filter = new WebFilter(sb.ToString());
                        // Chunks whose WebFilter reports IsSafeFormat false are dropped without
                        // notice, so the list can be shorter than the number of name lines.
                        if (filter.IsSafeFormat)
                        {
                            /*
                             * 完了
                             * 
                             * フィルタリストに追加する                             */
                            _webFilters.Add(filter);
                        }
                    }
                }

                return _webFilters;
            }
        }

        /// <summary>
        /// [Proxies] セクションのテキストデータを保持します
        /// </summary>
        public string ProxiesText
        {
            get
            {
                return _proxiesText;
            }
        }

        /// <summary>
        /// [WinSizes] セクションのテキストデータを保持します
        /// </summary>
        public string WinSizes
        {
            get
            {
                return _winSizes;
            }
        }

        private void load()
        {
            if (!File.IsExists)
            {
                Manager.StatusMessage = "設定ファイルが存在しないためデータの読み込みを中止しました";
                return;
            }

            var aTextModel = new TextModel(File.Text);

            // A header is recognised after trimming, lowercasing and removing spaces, so "[ Global
            // ]" matches; its body runs up to the next line whose untrimmed text starts with '[',
            // so an indented "[x" line stays in the body. Lines under an unrecognised header are
            // walked one at a time and only matter if one looks like a known header.
            for (int i = 0; i < aTextModel.Count; i++)
            {
                var line = aTextModel[i];

                /* global の処理 */
                if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[global]"))
                {
                    var sb = new StringBuilder();
                    sb.AppendLine((string)line);

                    for (int j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        //次のポインタに移動 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        // Body lines are kept untrimmed and blank lines stay, unlike the filter
                        // parser, which drops them.
                        sb.AppendLine(nextLine.Text);

                    }

                    // When a header occurs twice, the later body replaces the earlier one.
                    _globalText = sb.ToString();


                }
                else if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[winsizes]"))
                {
                    // Same scan as for [Global]; the header must start with [winsizes] once
                    // lowercased and stripped of spaces.
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine((string)line);

                    for (int j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        // 次のポインタに移動。 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        sb.AppendLine(nextLine.Text);

                    }

                    _winSizes = sb.ToString();
                }
                else if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[blocklists]"))
                {
                    // Matched as [blocklists] in the same way.
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine((string)line);

                    for (int j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        // 次のポインタに移動。 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        sb.AppendLine(nextLine.Text);
                    }

                    _blocklistsText = sb.ToString();
                }
                else if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[httpheaders]"))
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine((string)line);

                    for (int j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        // 次のポインタに移動。 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        sb.AppendLine(nextLine.Text);
                    }

                    _hTTPHeadersText = sb.ToString();
                }
                else if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[patterns]"))
                {
                    // This body is what WebFilters parses; PasteFilterCommand depends on it by
                    // prefixing clipboard text with this header.
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine((string)line);

                    for (int j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        // 次のポインタに移動。 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        sb.AppendLine(nextLine.Text);
                    }

                    _patternsText = sb.ToString();
                }
                else if (line.Text.Trim().ToLower().Replace(" ", "").StartsWith("[proxies]"))
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine((string)line);

                    for (var j = i + 1; j < aTextModel.Count; j++)
                    {
                        var nextLine = aTextModel[j];

                        // 次のポインタに移動。 ちょっとだけ戻すのは願わくばなしにしたいんだけどこれが一番手っ取り早いんだ
                        if (nextLine.Text.StartsWith("["))
                        {
                            i = j;
                            i--;
                            break;
                        }

                        sb.AppendLine(nextLine.Text);
                    }

                    _proxiesText = sb.ToString();
                }
            }

        }

        /// <summary>
        /// 設定ファイルのバックアップを作成します
        /// </summary>
        public void Backup()
        {
            // With no source file nothing is copied and no status message is set.
            if (!File.IsExists) return;

            var backupDirectory = new Directory("backup");
            if (!backupDirectory.IsExists)
            {
                backupDirectory.Create();
            }

            // Past 25 files, the first entry of SubFiles is deleted before copying, one per call;
            // e.g. with 26 files present one is removed and the new copy brings it back to 26.
            if (backupDirectory.SubFiles.HasItem && 25 < backupDirectory.SubFiles.Count)
            {
                ((IFileSystemElement)backupDirectory.SubFiles[0]).Delete();
            }

            /* 
             * ここまでくれば、backupフォルダが存在し、ファイル数も上限を超えていないことが保証されているので
             * 設定ファイルをbackupフォルダの配下に複製し、ファイル名に{現在日時}を付加する
             * */

            var file = (File)File.CopyTo(backupDirectory);
            // The copy's new name is the text GetInnerFromBack extracts from its name with "."
            // followed by the current local time to the second in the format shown.
            file.NameOnly = StringExtender.GetInnerFromBack(file.Name, null, ".") + DateTime.Now.ToString("_yyyy年MM月dd日_HH時mm分ss秒");

            Manager.StatusMessage = "設定ファイルのバックアップが完了しました";
        }
    }
}
