/*
 * Turns the clipboard text into filters and inserts them as new rows. The text is given a
 * [Patterns] header, written to a temporary file and parsed by the configuration file class's
 * WebFilters property; the rows go to the top, or at the first selected row's index, and each
 * raises ItemPaste and ends up selected. Afterward the clipboard gets back
 * Manager.ClipboardBackupText, or is cleared if that is empty.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.IO;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Libraries.UI.Lists;
using Velvotec.Applications.ProxEditor.Filters;
using Clipboard = System.Windows.Forms.Clipboard;
using Environment = System.Environment;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// 指定したリストビューにクリップボードにあるフィルタを貼り付けます
    /// </summary>
    public class PasteFilterCommand : Command
    {
        /// <summary>
        /// 使用するリストビューを指定して初期化します
        /// </summary>
        /// <param name="aView">使用するリストビュー</param>
        public PasteFilterCommand(EnhancedListView aView)
        {
            _view = aView;
        }

        /// <summary>
        /// 現在使用しているリストビュー
        /// </summary>
        private readonly EnhancedListView _view;

        /// <summary>
        /// 現在使用しているリストビューを返します
        /// </summary>
        public EnhancedListView View
        {
            get
            {
                return _view;
            }
        }


        public override void Execute()
        {
            // クリップボードにテキストがなければ終了
            if (!Clipboard.ContainsText())
            {
                Manager.StatusMessage = "クリップボードにテキストが存在しないため処理は行われませんでした";
                return;
            }

            // 比較を無効化
            var comparer = View.ListViewItemSorter as ListViewSortComparer;
            // Soft cast: a view with another sorter, or none, still pastes, just without sorting
            // being disabled.
            if (comparer != null)
            {
                comparer.Enabled = false;
            }

            // ここから下で、クリップボードに含まれる WebFilter を生成する処理

            // 一時的な作業ディレクトリの作成
            // でもここはこれでいい。我ながらスマート
            var tempDirectory = new Directory("temporary");
            // The parser's constructor takes a file path, so the clipboard text goes through a
            // file that is moved into this directory, which is deleted once WebFilters has been
            // read.
            tempDirectory.Create();
            // ファイルの作成
            var tempFile = new File("clipboard.dat");
            // The [Patterns] header line prepended below is required: the loader only keeps lines
            // under a known section header, and WebFilters parses only the [Patterns] section.
            tempFile.Create();
            // クリップボードのSJISテキストを保存
            tempFile.Text = "[Patterns]" + Environment.NewLine + Clipboard.GetText();

            // スマートでしょ？
            tempFile.MoveTo(tempDirectory);
            // ここまでは WebFilter クラスのプロパティ
            var proxConfFile = new ProxomitronConfigurationFile((string)tempFile);
            // ここからはコレクションクラス
            var webFilters = proxConfFile.WebFilters;
            // ListView.Items.Insert() が、指定したインデックスの前にフィルタを埋め込むからこれでいい
            webFilters.Reverse();

            // 一時的に保存したファイルを削除
            tempDirectory.Delete();

            // 現在すべてのフィルタが選択状態にないなら
            if (View.SelectedIndices.Count == 0)
            {
                // 先頭の場所に生成する
                foreach (WebFilter webFilter in webFilters)
                {
                    // The list was reversed, so inserting each at index 0 keeps clipboard order:
                    // filters A, B, C are inserted as C, B, A and end up shown A, B, C.
                    var newItem = webFilter.CreateListViewItem();
                    View.Items.Insert(0, newItem);

                    // Paste のイベント通知
                    OnItemPaste(new ListViewItemEventArgs(newItem));

                    newItem.Selected = true;
                    newItem.EnsureVisible();
                }
            }
            else // フィルタが1つでも選択されていたら
            {
                // All rows are inserted at the first selected index, so they land above the
                // previously selected row; a CreateNewFilterCommand row goes below it instead.
                var index = View.SelectedIndices[0];
                View.SelectedIndices.Clear();// 選択状態を解除
                foreach (WebFilter webFilter in webFilters)
                {
                    // 新規アイテムの作成
                    var newItem = webFilter.CreateListViewItem();
                    // 先頭ではなくて、先頭に選択された場所に生成する
                    View.Items.Insert(index, newItem);

                    // Paste のイベント通知
                    OnItemPaste(new ListViewItemEventArgs(newItem));

                    // The selection was cleared first, so afterward exactly the pasted rows are
                    // selected.
                    newItem.Selected = true;
                    newItem.EnsureVisible();
                }
            }

            // Re-enabled only after all inserts, so the rows are not reordered while being placed.
            if (comparer != null)
            {
                comparer.Enabled = true;
            }

            // The count is that of parsed filters; a chunk failing IsSafeFormat is not counted.
            Manager.StatusMessage = "計 " + webFilters.Count + " 個のフィルタを貼り付けました";

            // 貼り付けのときは中止が行われても保存不要
            if (Manager.ClipboardBackupText.IsEmpty())
            {
                // An empty backup means no earlier clipboard text was saved, so the copied filter
                // text is cleared rather than left on the clipboard.
                Clipboard.Clear();
            }
            else
            {
                Clipboard.SetText(Manager.ClipboardBackupText);
            }
        }

        private EventHandlerList _eventHandlers;

        public EventHandlerList EventHandlers
        {
            get
            {
                if (_eventHandlers == null)
                {
                    _eventHandlers = new EventHandlerList();
                }

                return _eventHandlers;
            }
        }

        public event EventHandler<ListViewItemEventArgs> ItemPaste
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { EventHandlers.AddHandler("ItemPaste", value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { EventHandlers.RemoveHandler("ItemPaste", value); }
        }

        protected void OnItemPaste(ListViewItemEventArgs anEventArgs)
        {
            var @event = EventHandlers["ItemPaste"] as EventHandler<ListViewItemEventArgs>;
            if (@event != null)
            {
                @event(this, anEventArgs);
            }
        }

    }
}
