/*
 * Holds the list view item a command acted on, plus the items directly before and after it at that
 * moment. The neighbours are read once in the constructor, so they stay the same even if the list
 * changes later. An item that belongs to no list view has no neighbours, and both Has properties
 * report false.
 */
using System;
using System.Windows.Forms;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// コマンドが操作したリストビューのアイテムと、その時点での前後のアイテムを通知します
    /// </summary>
    public class ListViewItemEventArgs : EventArgs
    {
        /// <summary>
        /// 操作したアイテムを指定して初期化します
        /// </summary>
        /// <param name="anItem">操作したアイテム</param>
        public ListViewItemEventArgs(ListViewItem anItem)
        {
            _item = anItem;

            // When the item has been detached from its list, the neighbour fields are left null.
            var aView = anItem.ListView;
            if (aView == null)
            {
                return;
            }
            int anIndex = anItem.Index;
            // At index 0 there is no previous item. In a list of 3 items, index 2 has no next item
            // because 3 < 3 is false.
            if (0 < anIndex)
            {
                _previousItem = aView.Items[anIndex - 1];
            }
            if (anIndex + 1 < aView.Items.Count)
            {
                _nextItem = aView.Items[anIndex + 1];
            }
        }

        private readonly ListViewItem _item;
        private readonly ListViewItem _previousItem;
        private readonly ListViewItem _nextItem;

        /// <summary>
        /// 操作したアイテム
        /// </summary>
        public ListViewItem Item
        {
            get { return _item; }
        }

        /// <summary>
        /// 操作したアイテムの WebFilter
        /// </summary>
        public WebFilter WebFilter
        {
            // Tag is cast directly. A null Tag returns null, and any other type of object in Tag
            // throws an InvalidCastException.
            get { return (WebFilter)_item.Tag; }
        }

        public bool HasPreviousItem
        {
            get { return _previousItem != null; }
        }

        /// <summary>
        /// 操作した時点で直前にあったアイテム
        /// </summary>
        public ListViewItem PreviousItem
        {
            get { return _previousItem; }
        }

        public bool HasNext
        {
            get { return _nextItem != null; }
        }

        /// <summary>
        /// 操作した時点で直後にあったアイテム
        /// </summary>
        public ListViewItem NextItem
        {
            get { return _nextItem; }
        }
    }
}
