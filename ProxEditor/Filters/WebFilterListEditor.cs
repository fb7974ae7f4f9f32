/*
 * Shows the loaded web filters in one list view and, while the search box holds text, a second
 * list view with only the matching rows, with a toolbar and context menu for each. The constructor
 * restores column widths from Manager.SettingData, installs owner drawing for both lists and binds
 * the CommandProvider commands to the buttons and menu items. InitializeBy fills the main list and
 * hooks each WebFilter's PropertyChanged so the rows in both lists follow later edits. A change in
 * the search box goes through two AsynchronousProcessor objects and a worker thread, and
 * BeginInvoke then runs UpdateForFilter on the UI thread to rebuild the result list. Commands run
 * on the result list raise events that OnInsertFilterResultListView and
 * OnRemoveFilterResultListView copy into the main list, which is the list CreateConfigurationText
 * writes out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Velvotec.Applications.ProxEditor.Commands;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Text;
using Velvotec.Libraries.Threading;
using Velvotec.Libraries.UI.Lists;
using SortKind=Velvotec.Libraries.UI.Lists.SortKind;

namespace Velvotec.Applications.ProxEditor.Filters
{
    public partial class WebFilterListEditor : UserControl
    {
        #region フィールド
        // 予約されているイベントハンドラ
        private EventHandlerList _eventHandlers;
        // フィルタプロセッサ
        private AsynchronousProcessor _filterProcessor;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Everything below uses the controls made by InitializeComponent, so that call must come
        /// first. Manager.SettingData.ColumnsWidths must hold at least five entries or the width
        /// setup throws an index exception.
        /// </summary>
        public WebFilterListEditor()
        {
            // 初期化
            InitializeComponent();

            // リストビューは初期設定でドラッグ＆ドロップ可能(設定で決める)
            this.myListView.DragDropSupporter.Support();
            // フィルタ付き時はドラッグ＆ドロップ禁止
            this.myFilterResultListView.DragDropSupporter.Unsupport();

            // ソート対象を指定する。
            this.myListView.SortKinds = new SortKind[] {
                SortKind.DontSort, SortKind.String,     SortKind.String,
                SortKind.Int32,    SortKind.String
            };

            // オーナードローイベントハンドラーを作成し、独自の描画を行う。
            // リストヘッダー: OwnerDraw = true
            // イベントハンドラー: DrawColumnHeader=myListViewOnDrawColumnHeader 
            this.myListView.OwnerDraw = true;
            // Both lists share the same pair of draw handlers. The row handler draws every text
            // from the WebFilter stored in the row's Tag, not from the sub-item text.
            this.myListView.DrawSubItem
                += new DrawListViewSubItemEventHandler(myListViewOnDrawSubItem);
            this.myListView.DrawColumnHeader
                += new DrawListViewColumnHeaderEventHandler(myListViewOnDrawColumnHeader);
            this.myFilterResultListView.OwnerDraw = true;
            this.myFilterResultListView.DrawSubItem
                += new DrawListViewSubItemEventHandler(myListViewOnDrawSubItem);
            this.myFilterResultListView.DrawColumnHeader
                += new DrawListViewColumnHeaderEventHandler(myListViewOnDrawColumnHeader);

            // カラム幅の変更に対する処理
            this.myListView.ColumnWidthChanged +=
                delegate(Object sender, ColumnWidthChangedEventArgs args) {
                // A width change in either list saves all five widths of that list into the shared
                // setting. The other list is not resized here, because the saved widths are
                // applied to both lists only when the control is constructed.
                Manager.SettingData.ColumnsWidths = new Int32[] {
                    this.myListView.Columns[0].Width,
                    this.myListView.Columns[1].Width,
                    this.myListView.Columns[2].Width,
                    this.myListView.Columns[3].Width,
                    this.myListView.Columns[4].Width
                };
            };
            // Same as the main list, so the last list resized sets the widths that are saved.
            this.myFilterResultListView.ColumnWidthChanged +=
                delegate(Object sender, ColumnWidthChangedEventArgs args) {
                Manager.SettingData.ColumnsWidths = new Int32[] {
                    this.myFilterResultListView.Columns[0].Width,
                    this.myFilterResultListView.Columns[1].Width,
                    this.myFilterResultListView.Columns[2].Width,
                    this.myFilterResultListView.Columns[3].Width,
                    this.myFilterResultListView.Columns[4].Width
                };
            };

            // Keeps the toolbar that matches the visible list on screen. The result toolbar goes
            // with the result view and the main toolbar with the main list, because each toolbar's
            // buttons are bound to commands for its own list.
            this.myFilterResultListView.VisibleChanged += delegate(Object sender, EventArgs args) {
                // ハック:
                /// 対策しなくとも大体問題はないのですがWindowsのバグで場合により
                /// ちらつきます。
                this.SuspendLayout();
                // Swapping inside SuspendLayout/ResumeLayout lets the docked controls be laid out
                // once, after both toolbars have changed.
                if (this.myFilterResultListView.Visible) {
                    this.myToolStrip.Visible = false;
                    this.myFilterToolStrip.Visible = true;
                }
                else {
                    this.myFilterToolStrip.Visible = false;
                    this.myToolStrip.Visible = true;
                }
                this.ResumeLayout();
            };
            #region 設定に沿ってカラム幅を設定
            // Both lists get the same five widths, one for each column: checkbox, name, URL, byte
            // limit and encoding.
            this.myListView.Columns[0].Width = Manager.SettingData.ColumnsWidths[0];
            this.myListView.Columns[1].Width = Manager.SettingData.ColumnsWidths[1];
            this.myListView.Columns[2].Width = Manager.SettingData.ColumnsWidths[2];
            this.myListView.Columns[3].Width = Manager.SettingData.ColumnsWidths[3];
            this.myListView.Columns[4].Width = Manager.SettingData.ColumnsWidths[4];
            this.myFilterResultListView.Columns[0].Width = Manager.SettingData.ColumnsWidths[0];
            this.myFilterResultListView.Columns[1].Width = Manager.SettingData.ColumnsWidths[1];
            this.myFilterResultListView.Columns[2].Width = Manager.SettingData.ColumnsWidths[2];
            this.myFilterResultListView.Columns[3].Width = Manager.SettingData.ColumnsWidths[3];
            this.myFilterResultListView.Columns[4].Width = Manager.SettingData.ColumnsWidths[4];
            #endregion
            #region WebFilterListEditorのコンテキストに必要なコマンドをセット
            // コピー
            CommandProvider.CopyFilterCommand =
                new CopyFilterCommand(this.myListView);
            // The commands created here act on myListView. The result list gets its own set of
            // command objects below, bound to the result toolbar and result context menu.
            CommandProvider.CopyFilterCommand.Bind(this.myCopyToolStripButton);
            CommandProvider.CopyFilterCommand.Bind(this.myCopyToolStripMenuItem);
            CommandProvider.CopyFilterCommand.Bind(this.myFilterCopyToolStripMenuItem);

            // 新規作成
            CommandProvider.CreateNewFilterCommand =
                new CreateNewFilterCommand(this.myListView);
            CommandProvider.CreateNewFilterCommand.Bind(this.myCreateNewFilterToolStripButton);
            CommandProvider.CreateNewFilterCommand.Bind(this.myCreateNewFilterToolStripMenuItem);

            // 切り取り
            CommandProvider.CutFilterCommand =
                new CutFilterCommand(this.myListView);
            CommandProvider.CutFilterCommand.Bind(this.myCutToolStripButton);
            CommandProvider.CutFilterCommand.Bind(this.myCutToolStripMenuItem);

            // 削除
            CommandProvider.DeleteFilterCommand =
                new DeleteFilterCommand(this.myListView);
            CommandProvider.DeleteFilterCommand.Bind(this.myDeleteToolStripButton);
            CommandProvider.DeleteFilterCommand.Bind(this.myDeleteFilterToolStripMenuItem);

            // 貼り付け
            CommandProvider.PasteFilterCommand =
                new PasteFilterCommand(this.myListView);
            CommandProvider.PasteFilterCommand.Bind(this.myPasteToolStripButton);
            CommandProvider.PasteFilterCommand.Bind(this.myPasteToolStripMenuItem);

            // 複製
            CommandProvider.DuplicateFilterCommand =
                new DuplicateFilterCommand(this.myListView);
            CommandProvider.DuplicateFilterCommand.Bind(this.myDuplicateToolStripButton);
            CommandProvider.DuplicateFilterCommand.Bind(this.myDuplicateToolStripMenuItem);

            // フィルタ配列:プロパティ変更
            CommandProvider.WebFilterPropertyChangeCommand =
                new WebFilterPropertyChangeCommand(this.myListView);
            CommandProvider.WebFilterPropertyChangeCommand.Bind(this.myPropertyChangeToolStripButton);
            CommandProvider.WebFilterPropertyChangeCommand.Bind(this.myPropertyChangeToolStripMenuItem);

            // フィルタ配列:アイテムを有効化
            CommandProvider.CheckFilterCommand =
                new CheckFilterCommand(this.myListView);
            CommandProvider.CheckFilterCommand.Bind(this.myCheckToolStripMenuItem);
            CommandProvider.CheckFilterCommand.Bind(this.myFilterCheckToolStripMenuItem);
            // フィルタ配列:アイテムを無効化
            CommandProvider.UncheckFilterCommand =
                new UncheckFilterCommand(this.myListView);
            CommandProvider.UncheckFilterCommand.Bind(this.myUncheckToolStripMenuItem);
            CommandProvider.UncheckFilterCommand.Bind(this.myFilterUncheckToolStripMenuItem);

            // フィルタ配列:新規作成
            CommandProvider.CreateNewFilterCommandForFilterList =
                new CreateNewFilterCommand(this.myFilterResultListView);
            // The commands for the result list change only the rows they see. The event
            // subscriptions copy each insert or removal into myListView, so the saved
            // configuration includes edits made while a search is active.
            CommandProvider.CreateNewFilterCommandForFilterList.Bind(this.myFilterCreateNewToolStripMenuItem);
            CommandProvider.CreateNewFilterCommandForFilterList.Bind(this.myFilterNewCreateToolStripButton);
            // ItemCreated, ItemPaste and ItemDuplicated all add a row and share the insert
            // handler. ItemDeleted and ItemCut share the remove handler.
            CommandProvider.CreateNewFilterCommandForFilterList.ItemCreated += OnInsertFilterResultListView;

            // フィルタ配列:削除
            CommandProvider.DeleteFilterCommandForFilterList =
                new DeleteFilterCommand(this.myFilterResultListView);
            CommandProvider.DeleteFilterCommandForFilterList.Bind(this.myFilterDeleteToolStripButton);
            CommandProvider.DeleteFilterCommandForFilterList.Bind(this.myFilterDeleteToolStripMenuItem);
            CommandProvider.DeleteFilterCommandForFilterList.ItemDeleted += OnRemoveFilterResultListView;

            // フィルタ配列:コピー
            CommandProvider.CopyFilterCommandForFilterList =
                new CopyFilterCommand(this.myFilterResultListView);
            CommandProvider.CopyFilterCommandForFilterList.Bind(this.myFilterCopyToolStripMenuItem);
            CommandProvider.CopyFilterCommandForFilterList.Bind(this.myFilterCopyToolStripButton);

            // フィルタ配列:切り取り
            CommandProvider.CutFilterCommandForFilterList =
                new CutFilterCommand(this.myFilterResultListView);
            CommandProvider.CutFilterCommandForFilterList.Bind(this.myFilterCutToolStripButton);
            CommandProvider.CutFilterCommandForFilterList.Bind(this.myFilterCutToolStripMenuItem);
            CommandProvider.CutFilterCommandForFilterList.ItemCut += OnRemoveFilterResultListView;

            // フィルタ配列:貼り付け
            CommandProvider.PasteFilterCommandForFilterList =
                new PasteFilterCommand(this.myFilterResultListView);
            CommandProvider.PasteFilterCommandForFilterList.Bind(this.myFilterPasteToolStripButton);
            CommandProvider.PasteFilterCommandForFilterList.Bind(this.myFilterPasteToolStripMenuItem);
            CommandProvider.PasteFilterCommandForFilterList.ItemPaste += OnInsertFilterResultListView;

            // フィルタ配列:複製
            CommandProvider.DuplicateFilterCommandForFilterList =
                new DuplicateFilterCommand(this.myFilterResultListView);
            CommandProvider.DuplicateFilterCommandForFilterList.Bind(this.myFilterDuplicateToolStripButton);
            CommandProvider.DuplicateFilterCommandForFilterList.Bind(this.myFilterDuplicateToolStripMenuItem);
            CommandProvider.DuplicateFilterCommandForFilterList.ItemDuplicated += OnInsertFilterResultListView;

            // フィルタ配列:プロパティ変更
            CommandProvider.WebFilterPropertyChangeCommandForFilterList =
                new WebFilterPropertyChangeCommand(this.myFilterResultListView);
            CommandProvider.WebFilterPropertyChangeCommandForFilterList.Bind(this.myFilterPropertyChangeToolStripMenuItem);
            CommandProvider.WebFilterPropertyChangeCommandForFilterList.Bind(this.myFilterPropertyChangeToolStripButton);

            // フィルタ配列:アイテムを有効化
            CommandProvider.CheckFilterCommandForFilterList =
                new CheckFilterCommand(this.myFilterResultListView);
            CommandProvider.CheckFilterCommandForFilterList.Bind(this.myFilterCheckToolStripMenuItem);
            // フィルタ配列:アイテムを無効化
            CommandProvider.UncheckFilterCommandForFilterList =
                new UncheckFilterCommand(this.myFilterResultListView);
            CommandProvider.UncheckFilterCommandForFilterList.Bind(this.myFilterUncheckToolStripMenuItem);
            #endregion
        }
        #endregion
        #region コマンドバインドハンドラー
        /// <summary>
        /// Places a copy of the row created in the result list into myListView, next to the same
        /// neighbour it has there. Neighbours are matched by reference equality of the WebFilter in
        /// Tag. Example: the main list holds A, B, C, D and the result list shows B, D. Pasting
        /// after B makes B the previous item, so the new row goes in at B's index plus one, which
        /// is 2, between B and C.
        /// </summary>
        private void OnInsertFilterResultListView(
            Object aSender, ListViewItemEventArgs anEventArg) {
            // A new ListViewItem is made for myListView because one ListViewItem cannot belong to
            // two list views at once.
            var anInsert = anEventArg.WebFilter.CreateListViewItem();

            // 連動処理をストップする
            // Note: そうしないとSortComparerは増加した
            // アイテムの抽出に失敗したとして処理を終了してしまう。
            var controller
                = (ListViewSortComparer)myListView.ListViewItemSorter;
            // The cast assumes the list's ListViewItemSorter is a ListViewSortComparer. Any other
            // sorter makes the cast throw before anything is inserted.
            controller.Enabled = false;

            // The previous neighbour takes priority. The next neighbour is used only when there is
            // no previous one. If the neighbour's filter is not found in myListView, nothing is
            // inserted.
            if (anEventArg.HasPreviousItem) {
                var previousFilter = (WebFilter)anEventArg.PreviousItem.Tag;
                foreach (ListViewItem item in myListView.Items) {
                    if (item.Tag == previousFilter) {
                        myListView.Items.Insert(item.Index + 1, anInsert);
                        break;
                    }
                }
            }
            else if (anEventArg.HasNext) {
                // With no previous item, inserting at the next neighbour's own index puts the new
                // row just in front of it.
                var nextFilter = (WebFilter)anEventArg.NextItem.Tag;
                foreach (ListViewItem item in myListView.Items) {
                    if (item.Tag == nextFilter) {
                        myListView.Items.Insert(item.Index, anInsert);
                        break;
                    }
                }
            }
            else {
                // With neither neighbour, the result list held no other rows, so the row is
                // appended at the end of the main list.
                myListView.Items.Add(anInsert);
            }

            // 再度有効化
            controller.Enabled = true;
        }
        /// <summary>
        /// Removes the first myListView row whose Tag is the same WebFilter object as the row
        /// removed from the result list. The comparer is switched back on both after a match and
        /// when no row matches.
        /// </summary>
        private void OnRemoveFilterResultListView(
            Object aSender, ListViewItemEventArgs anEventArg) {
            // 連動処理をストップする
            // Note: そうしないとSortComparerは減少したアイテムを探し出すことが
            // できずに処理を終了してしまう。
            var controller
                = (ListViewSortComparer)myListView.ListViewItemSorter;
            controller.Enabled = false;

            // アイテムを削除
            var anItem = anEventArg.Item;
            // The early return ends the loop right after Remove, so the collection is never
            // enumerated again after it has changed.
            foreach (ListViewItem item in myListView.Items) {
                if (item.Tag == anItem.Tag) {
                    myListView.Items.Remove(item);
                    controller.Enabled = true;
                    return;
                }
            }

            // 再度有効化
            controller.Enabled = true;
        }
        #endregion

        // 選択されているアイテムのWebFilterオブジェクト
        public WebFilter SelectedItemsWebFilter {
            // Reads from the result list only while it is both visible and enabled, and otherwise
            // from the main list. Only the first selected row counts, and null is returned when
            // nothing is selected in the list chosen.
            get {
                // 検索アイテム一覧
                if (this.myFilterResultListView.Visible
                    && this.myFilterResultListView.Enabled)
                {
                    if ((this.myFilterResultListView.SelectedIndices.Count).IsZero()) {
                        return null;
                    }

                    return ((WebFilter)(this.myFilterResultListView.SelectedItems[0].Tag));
                }

                // フィルタ一覧
                if ((this.myListView.SelectedIndices.Count).IsZero()) {
                    return null;
                }

                return (WebFilter)(this.myListView.SelectedItems[0].Tag);
            }
        }
        #region イベントハンドラのリスト(今後も増えると予想)
        /// <summary>
        /// Created on first use, so handlers added through SelectedItemChanged land in this list.
        /// </summary>
        public EventHandlerList EventHandlers {
            get {
                if (_eventHandlers == null) {
                    _eventHandlers = new EventHandlerList();
                }
                return _eventHandlers;
            }
        }
        #endregion
        #region Private Accessor
        /// <summary>
        /// One shared processor, created on first use, so that each new keystroke can cancel the
        /// search that the previous one started.
        /// </summary>
        private AsynchronousProcessor FilterProcessor {
            get {
                if (_filterProcessor == null) {
                    _filterProcessor = new AsynchronousProcessor();
                }
                return _filterProcessor;
            }
        }
        #endregion

        // 文字列変更時には自動的にフィルタ文字列を検索できるように
        private void myFilterTextBox_TextChanged(
            Object sender, EventArgs e) {
            this.myFilterTextBox.Focus();

            // A fresh processor is made on every text change. Its only job is to restart the
            // shared FilterProcessor, cancelling any run already in progress first.
            var processor = new AsynchronousProcessor();
            processor.Action
                += delegate(AsynchronousActionArgument s) {
                this.FilterProcessor.Cancel();
                // Removing the handler before adding it keeps OnFilterProcessorAction attached
                // once, however many times the text changes.
                this.FilterProcessor.Action -= OnFilterProcessorAction;
                this.FilterProcessor.Action += OnFilterProcessorAction;
                this.FilterProcessor.Start();
            };
            processor.Start();
        }
        /// <summary>
        /// Starts a thread whose only work is to marshal UpdateForFilter onto the UI thread through
        /// BeginInvoke. UpdateForFilter reads and changes controls, so it must run on the thread
        /// that created them.
        /// </summary>
        private void OnFilterProcessorAction(AsynchronousActionArgument argument) {
            var backGroundThread = new Thread(InvokeUpdateForFilter);
            backGroundThread.Start();
        }

        // WebFilterの配列データの情報をWebFilterListEditorに作成した
        // ListViewに流し込むためのメソッド
        public void InitializeBy(List<WebFilter> someFilters) {
            // フィルタ文字列を空にする。
            this.myFilterTextBox.Text = "";
            this.myFilterResultListView.Visible = false;

            #region フィルタ配列がロードされていない場合
            // A null or empty list disables the toolbar, the search box and both lists, then
            // returns before any rows are built.
            if ((someFilters == null) || someFilters.IsEmpty) {
                this.myToolStrip.Enabled = false;

                this.myFilterTextBox.Enabled = false;
                this.myListView.Enabled = false;
                this.myFilterResultListView.Enabled = false;

                return;
            }

            this.myListView.Enabled = true;
        
            this.myToolStrip.Enabled = true;

            this.myFilterTextBox.Enabled = true;
            this.myFilterResultListView.Enabled = true;
            #endregion

            // リストビューの描画を停止
            this.myListView.BeginUpdate();

            // リストビューにアイテムを埋める
            // 一度クリア
            this.myListView.Items.Clear();
            // The columns are, in order: empty checkbox text, name, URL, byte limit and encoding
            // kind, matching the five column headers.
            for (Int32 i = 0; i < someFilters.Count; i++) {
                // AddメソッドのためのListViewItemクラスを取得
                var filter = someFilters[i];
                // Underscores in the encoding kind's name are shown as hyphens, so a name such as
                // A_B appears as A-B. The draw handler and the PropertyChanged handler use the
                // same rule.
                var item =
                    new ListViewItem(new String[] {
                        "",
                        filter.Name,
                        filter.MatchingUrl,
                        filter.LimitLength.ToString(),
                        filter.EncodeKind.ToString().Replace("_", "-")
                    });

                // Image index 1 is the "Checked.bmp" image and means enabled, and 0 is
                // "Unchecked.bmp". The click and draw handlers read the enabled state back from
                // ImageIndex.
                if (filter.Enabled) {
                    item.ImageIndex = 1;
                }
                else {
                    item.ImageIndex = 0;
                }

                // これを上と合体させるとなぜか動かない
                this.myListView.Items.Add(item);
                // Tagに本体を埋め込む
                this.myListView.Items[i].Tag = someFilters[i];
                // チェックボックスの状態を同期 
                this.myListView.Items[i].Checked = someFilters[i].Enabled;

                // 主体となるWebFilter変更イベントのハンドラの作成
                filter.PropertyChanged +=
                    delegate(Object sender, PropertyChangedEventArgs args) {
                    // The loop variable filter is declared inside the loop, so each handler holds
                    // its own WebFilter. That handler finds the row by reference in each list,
                    // rewrites the image and all four text columns, and stops at the first match.
                    foreach (ListViewItem listItem in this.myListView.Items) {
                        if (filter == listItem.Tag) {
                            listItem.Checked = filter.Enabled;
                            if (filter.Enabled) {
                                listItem.ImageIndex = 1;
                            }
                            else {
                                listItem.ImageIndex = 0;
                            }

                            listItem.SubItems[1].Text = filter.Name;
                            listItem.SubItems[2].Text = filter.MatchingUrl;
                            listItem.SubItems[3].Text
                                = filter.LimitLength.ToString();
                            listItem.SubItems[4].Text
                                = filter.EncodeKind.ToString()
                                             .Replace("_", "-");

                            break;
                        }
                    }

                    // The result list holds its own ListViewItem copies, so these rows have to be
                    // updated separately from the main list.
                    foreach (ListViewItem resultItem
                             in this.myFilterResultListView.Items) {
                        if (filter == resultItem.Tag) {
                            resultItem.Checked = filter.Enabled;
                            if (filter.Enabled) {
                                resultItem.ImageIndex = 1;
                            }
                            else {
                                resultItem.ImageIndex = 0;
                            }

                            resultItem.SubItems[1].Text = filter.Name;
                            resultItem.SubItems[2].Text = filter.MatchingUrl;
                            resultItem.SubItems[3].Text
                                = filter.LimitLength.ToString();
                            resultItem.SubItems[4].Text
                                = filter.EncodeKind.ToString()
                                             .Replace("_", "-");

                            break;
                        }
                    }
                };

                // 状態モニタにメッセージを表示
                Manager.StatusMessage = (i + 1) + " 個のフィルタをロードしました。";
            }

            // リストビューの描画を再開
            this.myListView.EndUpdate();

            // フィルタリストに存在するすべてのフィルタのロードが完了した場合、
            // 最初のフィルタを選択する
            this.myListView.Items[0].Selected = true;
            // Selecting row 0 cannot fail here, because the early return has already ruled out an
            // empty list.
            Manager.StatusMessage = "計 " + someFilters.Count + " 個全てのフィルタのロードが完了しました";
        }

        #region マウスクリック・選択イベントハンドラ
        /// <summary>
        /// Updates the status bar with the selection count and raises SelectedItemChanged for
        /// outside listeners.
        /// </summary>
        private void myListView_SelectedIndexChanged(
            Object sender, EventArgs e) {
            Manager.StatusMessage =
                this.myListView.SelectedItems.Count + " 個のフィルタを選択しています。";
            OnSelectedItemChanged(e);
        }

        // リストビューのアイテムが左クリックされた場合
        private void myListView_MouseClick(
            Object sender, MouseEventArgs e) {
            // This handler is attached to both lists and picks the list that is currently visible,
            // so the same code toggles rows in either view.
            EnhancedListView list = null;
            if (this.myFilterResultListView.Visible) {
                list = this.myFilterResultListView;
            }
            else {
                list = this.myListView;
            }

            // Clicks outside any row return without changing anything.
            var item = list.GetItemAt(e.Location.X, e.Location.Y);
            if (item == null) {
                return;
            }
            var subItem = item.GetSubItemAt(e.Location.X, e.Location.Y);

            // チェックボックスが存在しない場合は処理を抜ける
            if (subItem == null || subItem.Text != "") {
                // Column 0 always holds empty text, both from InitializeBy and from
                // UpdateForFilter, so a sub-item with empty text is taken as a click on the
                // checkbox.
                return;
            }

            // The image is flipped directly and the WebFilter's Enabled property is set as well.
            // The PropertyChanged handler from InitializeBy then brings the row in the other list
            // into line.
            var listItem = (WebFilter)item.Tag;
            if (item.ImageIndex == 0) {
                item.ImageIndex = 1;
                listItem.Enabled = true;
            }
            else {
                item.ImageIndex = 0;
                listItem.Enabled = false;
            }
        }
        #endregion
        #region カスタム完了イベント

        /// <summary>
        /// Looks up the delegate stored under the "SelectedItemChanged" key. The pattern match
        /// skips the call when no handler has been added.
        /// </summary>
        protected void OnSelectedItemChanged(EventArgs anEmptyArgs) {
            if (this.EventHandlers["SelectedItemChanged"] is EventHandler eventHandler) {
                eventHandler(this, anEmptyArgs);
            }
        }

        /// <summary>
        /// The accessors store handlers in EventHandlers under the same key that
        /// OnSelectedItemChanged looks up. Synchronized makes add and remove lock on this instance.
        /// </summary>
        public event EventHandler SelectedItemChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => this.EventHandlers.AddHandler("SelectedItemChanged", value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => this.EventHandlers.RemoveHandler("SelectedItemChanged", value);
        }
        #endregion

        // 設定に従いUIを描画する
        public void InitializeBySetting() {
            // フィルタ検索窓を設定で指定したフォントに変更
            this.myFilterTextBox.Font = Manager.SettingData.ListViewFont;

            // フィルタ一覧を設定で指定したフォントに変更
            this.myListView.Font = Manager.SettingData.ListViewFont;
            // フィルタ結果を設定で指定したフォントに変更
            this.myFilterResultListView.Font = Manager.SettingData.ListViewFont;

            // 設定で読み込む
            if (Manager.SettingData.IsEnabledColumnClickForSort) {
                // Header clicks for sorting are switched only for the main list. The result list
                // keeps the Nonclickable header set in the designer.
                this.myListView.HeaderStyle = ColumnHeaderStyle.Clickable;
            }
            else {
                this.myListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            
            }

            // 再描画
            this.myListView.Refresh();
            this.myFilterResultListView.Refresh();
        }

        // 呼び出されるメソッド
        public void InvokeUpdateForFilter() {
            // BeginInvoke returns at once and queues UpdateForFilter on the UI thread. It needs
            // the control's window handle to exist.
            BeginInvoke(new ThreadStart(UpdateForFilter));
        }
        // ヘッダー描画の際実行されるメソッド
        private void myListViewOnDrawColumnHeader(
            Object    sender,
            DrawListViewColumnHeaderEventArgs args) {
            // The header text is read from the result list's columns even when the main list is
            // drawn. Both lists are built with the same five header texts in the same order.
            args.DrawBackground();
            using var aHeaderFont = new Font("MS UI Gothic", 8);
            args.Graphics.DrawString(
                 this.myFilterResultListView.Columns[args.ColumnIndex].Text,
                 aHeaderFont, Brushes.Black,
                 new PointF(args.Bounds.X + 4, args.Bounds.Y + 4));
        }

        // アイテムの描画が行われる際に起ったイベントを処理
        private void myListViewOnDrawSubItem(
            Object                     sender,
            DrawListViewSubItemEventArgs args) {
            // 選択されている場合
            Brush textBrush = Brushes.Black;
            Brush backBrush = Brushes.White;
            // The main list's font is the base for both lists. A bold copy is created only for
            // enabled rows and is disposed at the end of this handler.
            Font  bFont   = this.myListView.Font;
        
            // Selected rows are drawn white on black. Unselected disabled rows get a light gray
            // background, and unselected enabled rows a white one.
            if (args.Item.Selected) {
                textBrush = Brushes.White;
                backBrush = Brushes.Black;
                args.Graphics.FillRectangle(backBrush, args.Bounds);
            }
            // 選択されていない
            else {
                if (args.Item.ImageIndex == 0) {
                    backBrush = Brushes.LightGray;
                }
                args.Graphics.FillRectangle(backBrush, args.Bounds);
            }

            // フォントを太くする場合
            if (args.Item.ImageIndex == 1) {
                // Enabled rows are drawn in bold, so enabled state shows both in the checkbox
                // image and in the weight of the text.
                bFont = new Font(bFont.Name, bFont.Size, FontStyle.Bold);
            }

            // チェックボックスのカラム
            if (args.ColumnIndex == 0) {
                // チェックが入っていない場合
                if (args.Item.ImageIndex == 0) {
                    // 4.1ハック: 描画位置の微調整
                    args.Graphics.DrawImage(
                        this.myCheckImageList.Images[0],
                        new Rectangle(args.Bounds.X + 2, args.Bounds.Y, 16, 16));
                }
                // チェックが入っている場合
                else {
                    // 4.1ハック: 描画位置の微調整
                    args.Graphics.DrawImage(
                        this.myCheckImageList.Images[1],
                        new Rectangle(args.Bounds.X + 2, args.Bounds.Y, 16, 16));
                }
            }
            // "名前"のカラム
            else if (args.ColumnIndex == 1) {
                // Text comes from the WebFilter in Tag, so the drawing shows the current filter
                // values even if the sub-item text has not been refreshed yet.
                var    filter = (WebFilter)args.Item.Tag;
                var format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                args.Graphics.DrawString(
                     filter.Name, bFont, textBrush, args.Bounds, format);
            }
            // "URL"のカラム
            else if (args.ColumnIndex == 2) {
                var    filter = (WebFilter)args.Item.Tag;
                var format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                args.Graphics.DrawString(
                     filter.MatchingUrl, bFont, textBrush, args.Bounds, format);
            }
            // "バイト制限"のカラム
            else if (args.ColumnIndex == 3) {
                var    filter = (WebFilter)args.Item.Tag;
                var format = new StringFormat();
                // Far alignment right-aligns the byte limit number, while the other text columns
                // stay left-aligned.
                format.Alignment = StringAlignment.Far;
                args.Graphics.DrawString(
                     filter.LimitLength.ToString(), bFont, textBrush, args.Bounds, format);
            }
            // "エンコード"のカラム
            else if (args.ColumnIndex == 4) {
                var    filter = (WebFilter)args.Item.Tag;
                var format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                args.Graphics.DrawString(
                     filter.EncodeKind.ToString().Replace("_", "-"), bFont, textBrush,
                     args.Bounds, format);
            }

            // 太字のフォントは描画ごとに作るので解放する
            if (bFont != this.myListView.Font) {
                // Comparing with the base font tells whether a bold copy was made for this
                // sub-item. The form's own font must not be disposed.
                bFont.Dispose();
            }
        }
        #region 設定ファイルのシリアライズ
        // Configuration作成時のフォーマット
        public String CreateConfigurationText() {
            // Writes one line per filter, in the current order of the main list. Filters whose
            // IsSafeFormat is false are skipped and left out of the count. Example: five rows with
            // one unsafe filter give four lines and the message "4".
            var sb = new StringBuilder();

            // 保存したフィルタの数
            var savedCount = 0;

            //設定情報出力
            foreach (ListViewItem item in this.myListView.Items) {
                savedCount++;

                // WebFilter部分
                var filter = (WebFilter)item.Tag;
                if (filter.IsSafeFormat) {
                    sb.AppendLine(filter.CreateConfigurationText());
                }
                else {
                    savedCount--;
                }
            }

            Manager.StatusMessage =  savedCount + " 個のフィルタの保存が完了しました。";
            return sb.ToString();
        }
        #endregion

        #region フィルタ文字列を反映させる。
        // 実際にフィルタ文字列を反映させるためのメソッド
        public void UpdateForFilter() {
            // フィルタ文字列が存在しない場合はフィルタ検索結果を非表示
            if (this.myFilterTextBox.Text.Trim() == "") {
                // An empty or whitespace-only search hides the result view and brings the main
                // toolbar back without rebuilding anything.
                this.myFilterResultListView.Visible = false;

                this.myFilterToolStrip.Visible = false;
                this.myToolStrip.Visible = true;
                return;
            }

            // ワイルドカードで検索
            WildCardPredicator wildCard =
                new WildCardPredicator(this.myFilterTextBox.Text);
            this.myFilterTextBox.Focus();

            // リストビューの描画を中止
            this.myFilterResultListView.BeginUpdate();
            this.myFilterResultListView.Items.Clear();
            // The result list is rebuilt from scratch on each call. Only the name column is
            // matched against the wildcard pattern, and rows keep the order they have in the main
            // list.
            foreach (ListViewItem item in this.myListView.Items) {
                this.myFilterTextBox.Focus();
                if (wildCard.IsMatch(item.SubItems[1].Text)) {
                    var    filter    = (WebFilter)item.Tag;
                    // Mono の Clone() は複製のサブアイテムを元のアイテムに結び付けるため、作り直す
                    var newItem   = new ListViewItem(new String[] {
                        item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text,
                        item.SubItems[3].Text, item.SubItems[4].Text }, item.ImageIndex);
                    // The new row shares the same WebFilter object as the main row. The
                    // PropertyChanged handler and OnRemoveFilterResultListView depend on that
                    // reference equality.
                    newItem.Tag = filter;
                    this.myFilterResultListView.Items.Add(newItem);
                }
            }

            // リストビューの描画を再開
            this.myFilterResultListView.EndUpdate();

            // 一度再描画をブッキング
            this.myFilterTextBox.Focus();

            // The result view is shown and the toolbars are swapped together inside one layout
            // pass. The VisibleChanged handler also swaps the toolbars.
            this.SuspendLayout();
            this.myFilterResultListView.Visible = true;

            this.myFilterToolStrip.Visible = true;
            this.myToolStrip.Visible       = false;
            this.ResumeLayout();

            // フィルタテキストをフォーカス
            this.myFilterTextBox.Focus();
        }

        private void myClearButton_Click(
            Object sender, EventArgs e) {
            // Clearing the text raises TextChanged, which leads through the asynchronous chain to
            // UpdateForFilter hiding the result view.
            this.myFilterTextBox.Text = "";
        }
        // リストビューでキーアウトが確認された場合
        private void myListView_KeyDown(
            Object sender, KeyEventArgs e) {
            // ctrlキーが押下されている
            if (e.Control) {
                // ctrl + Cキー
                if (e.KeyCode == Keys.C) {
                    // Ctrl+C, X, V and D run the commands bound to the main list, the same ones
                    // its toolbar and menu use.
                    CommandProvider.CopyFilterCommand.Execute();
                }
                // ctrl + Xキー
                else if (e.KeyCode == Keys.X) {
                    CommandProvider.CutFilterCommand.Execute();
                }
                // ctrl + Vキー
                else if (e.KeyCode == Keys.V) {
                    CommandProvider.PasteFilterCommand.Execute();
                }
                // ctrl + Dキー
                else if (e.KeyCode == Keys.D) {
                    CommandProvider.DuplicateFilterCommand.Execute();
                }
            }
            else {
                // Deleteキーが押下されている
                if (e.KeyCode == Keys.Delete) {
                    CommandProvider.DeleteFilterCommand.Execute();
                }
                #region アルファベットに頭文字で一致するフィルタを探し出す。
                else {
                    // Any other key selects the first row whose name starts with the key's enum
                    // name in lower case. For example, Keys.F matches "foo", and a later press of
                    // the same key selects the same first match again.
                    foreach (ListViewItem item in this.myListView.Items) {
                        if (item.SubItems[1].Text.ToLower().StartsWith(e.KeyCode
                                                                          .ToString()
                                                                          .ToLower()))
                        {
                            this.myListView.SelectedIndices.Clear();
                            this.myListView.SelectedIndices.Add(item.Index);
                            item.EnsureVisible();
                            break;
                        }
                    }
                }
                #endregion
            }
        }
        private void myFilterResultListView_KeyDown(
            Object sender, KeyEventArgs e) {
            // ctrlキーが押下されている
            if (e.Control) {
                // ctrl + Cキー
                if (e.KeyCode == Keys.C) {
                    // The same key map as the main list, but it runs the command objects created
                    // for the result list, so the insert and remove events mirror the change into
                    // the main list.
                    CommandProvider.CopyFilterCommandForFilterList.Execute();
                }
                // ctrl + Xキー
                else if (e.KeyCode == Keys.X) {
                    CommandProvider.CutFilterCommandForFilterList.Execute();
                }
                // ctrl + Vキー
                else if (e.KeyCode == Keys.V) {
                    CommandProvider.PasteFilterCommandForFilterList.Execute();
                }
                // ctrl + Dキー
                else if (e.KeyCode == Keys.D) {
                    CommandProvider.DuplicateFilterCommandForFilterList.Execute();
                }
            }
            else {
                // Deleteキーが押下されている
                if (e.KeyCode == Keys.Delete) {
                    CommandProvider.DeleteFilterCommandForFilterList.Execute();
                }
                #region アルファベットに頭文字で一致するフィルタを探し出す。
                else {
                    // Searches only the rows that the current filter left in the result list.
                    foreach (ListViewItem item in this.myFilterResultListView.Items) {
                        if (item.SubItems[1].Text.ToLower().StartsWith(e.KeyCode
                                                                          .ToString()
                                                                          .ToLower()))
                        {
                            this.myFilterResultListView.SelectedIndices.Clear();
                            this.myFilterResultListView.SelectedIndices.Add(item.Index);
                            item.EnsureVisible();
                            break;
                        }
                    }
                }
                #endregion
            }
        }

        private void myFilterResultListView_SelectedIndexChanged(
            Object sender, EventArgs e) {
            // Shares OnSelectedItemChanged with the main list, so listeners get one event
            // whichever list changed.
            Manager.StatusMessage =
                this.myFilterResultListView.SelectedItems.Count
              + " 個のフィルタを選択しています。";
            OnSelectedItemChanged(e);
        }
        #endregion

        protected override void Dispose(Boolean disposing) {
            // components owns the two context menus and the image list created with it in
            // InitializeComponent, so disposing it releases them.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
