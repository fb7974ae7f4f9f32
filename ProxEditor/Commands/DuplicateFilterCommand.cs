/*
 * Duplicates the selected filters by running CopyFilterCommand and then PasteFilterCommand on the
 * same view, so the copies pass through the clipboard as configuration text. Each row the paste
 * inserts is passed on as an ItemDuplicated event, with handlers kept in a lazily created
 * EventHandlerList under that event name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Libraries.UI.Lists;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// 指定されたリストビューで選択されているアイテムを複製する処理を実行する
    /// </summary>
    public class DuplicateFilterCommand : Command
    {
        /// <summary>
        /// 処理を行わせる EnhancedListView を指定して初期化します
        /// </summary>
        /// <param name="aView">処理を行わせる EnhancedListView</param>
        public DuplicateFilterCommand(EnhancedListView aView)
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
        private EnhancedListView View
        {
            get
            {
                return _view;
            }
        }

        public override void Execute()
        {
            if (View.SelectedItems.Count.IsZero())
            {
                Manager.StatusMessage = "選択されているフィルタがないため処理は行われませんでした";
                return;
            }

            // Copy must run first: it puts the selected filters on the clipboard and backs up the
            // earlier clipboard text, which the paste writes back when done.
            var copyCommand = new CopyFilterCommand(View);
            copyCommand.Execute();

            var pasteCommand = new PasteFilterCommand(View);
            // Each ItemPaste, raised once per inserted row, is re-raised as ItemDuplicated with
            // the same arguments.
            pasteCommand.ItemPaste += (sender, args) => {
                //item paste をイベントに通知する
                OnItemDuplicated(args);
            };
            pasteCommand.Execute();
            // Read after the paste, which leaves exactly the inserted rows selected, so this
            // equals the number of filters parsed from the copied text.
            Manager.StatusMessage = "計 " + View.SelectedIndices.Count + " 個のフィルタを複製しました";
        }

        private EventHandlerList _eventHandlers;

        /// <summary>
        /// フィルタが複製されたときに呼び出されるイベントハンドラ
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
        /// フィルタが複製されたときに呼び出されるイベントハンドラ
        /// </summary>
        public event EventHandler<ListViewItemEventArgs> ItemDuplicated
        {
            // Synchronized locks on this instance around each add and remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { EventHandlers.AddHandler("ItemDuplicated", value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { EventHandlers.RemoveHandler("ItemDuplicated", value); }
        }

        /// <summary>
        /// フィルタが複製されたときに発生するイベント
        /// </summary>
        /// <param name="anEventArgs"></param>
        protected void OnItemDuplicated(ListViewItemEventArgs anEventArgs)
        {
            // The indexer returns null for a key that has no handlers, so raising with no
            // subscribers does nothing.
            var @event = EventHandlers["ItemDuplicated"] as EventHandler<ListViewItemEventArgs>;
            if (@event != null)
            {
                @event(this, anEventArgs);
            }
        }
    }
}
