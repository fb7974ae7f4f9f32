/*
 * Creates a new WebFilter, shows it as a list row and inserts it at the top when nothing is
 * selected, or directly below the first selected row otherwise, then selects it and raises
 * ItemCreated. A PropertyChanged handler keeps the row's image and sub-item texts in step with the
 * filter afterward. Sorting is turned off and the view's ListViewSortComparer disabled while the
 * row is placed, so it stays where it was put, and the comparer is enabled again once the row is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Libraries.UI.Lists;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// 指定した EnhancedListView にフィルタ新規作成処理を行います
    /// </summary>
    public class CreateNewFilterCommand : Command
    {
        /// <summary>
        /// 処理を行わせる EnhancedListView を指定して初期化します
        /// </summary>
        /// <param name="aView">操作を行わせる EnhancedListView</param>
        public CreateNewFilterCommand(EnhancedListView aView)
        {
            _view = aView;
        }


        /// <summary>
        /// 操作対象のリスト
        /// </summary>
        private readonly EnhancedListView _view;

        /// <summary>
        /// 操作対象のリストを返します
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
            var aNewWebFilter = WebFilter.CreateNewFilter();

            // The first column stays empty; columns 1 to 4 hold name, URL, length limit and
            // encoding kind, the indices the handler below rewrites.
            var items = new string[]
            {
                "",
                aNewWebFilter.Name,
                aNewWebFilter.MatchingUrl,
                aNewWebFilter.LimitLength.ToString(),
                aNewWebFilter.EncodeKind.ToString()
            };
            var item = new ListViewItem(items);
            item.Checked = aNewWebFilter.Enabled;

            // Other commands cast Tag back to WebFilter, and the search loop below finds this row
            // by comparing Tag by reference.
            item.Tag = aNewWebFilter; // 対応する WebFilter オブジェクトを item に保存

            //
            // 新規生成された WebFilter のイベントハンドラに、属性が変更されたときに表示中のリストに変更を通知する処理を追加
            // 
            aNewWebFilter.PropertyChanged += (sender, args) =>
            {
                // The lambda captures item, so this row keeps following the filter's later
                // property changes; the sender must be a WebFilter for the cast.
                var filter = (WebFilter)sender;

                // チェックマーク表示
                if (filter.Enabled)
                {
                    item.ImageIndex = 1;
                }
                else
                {
                    item.ImageIndex = 0;
                }

                item.SubItems[1].Text = filter.Name;
                item.SubItems[2].Text = filter.MatchingUrl;
                item.SubItems[3].Text = filter.LimitLength.ToString();
                // Underscores in the enum name become hyphens, e.g. Shift_JIS shows as Shift-JIS;
                // GetEncodingKind accepts both spellings.
                item.SubItems[4].Text = filter.EncodeKind.ToString().Replace("_", "-");
            };

            View.Sorting = SortOrder.None; // 新規作成前に、表示更新とソートを止める // 当たり前だわ、気づかんかったぜ

            // Direct cast: the view's ListViewItemSorter must be a ListViewSortComparer, unlike
            // PasteFilterCommand, which accepts other sorters.
            var comparer = (ListViewSortComparer)View.ListViewItemSorter;
            comparer.Enabled = false;

            // アイテムが１つでも選択状態ならその後に挿入する
            if (View.SelectedItems.Count == 0)
            {
                comparer.Enabled = false;
                View.Items.Insert(0, item);
                // Inserted at 0, the row is then found again by its Tag, scrolled into view and
                // made the only selection; ItemCreated fires and the comparer is enabled before
                // the loop stops.
                for (int i = 0; i < View.Items.Count; i++)
                {
                    var listItem = View.Items[i];
                    if (listItem.Tag == aNewWebFilter)
                    {
                        listItem.EnsureVisible();
                        View.SelectedIndices.Clear();
                        View.SelectedIndices.Add(i);
                        OnItemCreated(new ListViewItemEventArgs(listItem));
                        comparer.Enabled = true;
                        break;
                    }
                }
            }
            else
            {
                // Only the first selected row sets the position: with row 3 selected the new row
                // goes to index 4 and becomes the sole selection, since inserting after row 3
                // leaves its index unchanged.
                var sourceItem = View.SelectedItems[0];
                View.SelectedIndices.Clear();
                View.Items.Insert(sourceItem.Index + 1, item);
                OnItemCreated(new ListViewItemEventArgs(item));
                View.SelectedIndices.Add(sourceItem.Index + 1);
                comparer.Enabled = true;
            }

            Manager.StatusMessage = "フィルタを新規作成しました";

        }


        /// <summary>
        /// フィルタが新規作成されたときに呼び出されるイベントハンドラ
        /// </summary>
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

        /// <summary>
        /// フィルタが新規作成されたときに呼び出されるイベントハンドラ
        /// </summary>
        public event EventHandler<ListViewItemEventArgs> ItemCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { EventHandlers.AddHandler("ItemCreated", value); }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { EventHandlers.RemoveHandler("ItemCreated", value); }
        }

        /// <summary>
        /// フィルタが新規作成されたときに発生するイベント
        /// </summary>
        /// <param name="anEventArgs"></param>
        protected void OnItemCreated(ListViewItemEventArgs anEventArgs)
        {
            var @event = EventHandlers["ItemCreated"] as EventHandler<ListViewItemEventArgs>;
            if (@event != null)
            {
                @event(this, anEventArgs);
            }
        }

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        private EventHandlerList _eventHandlers;
    }
}
