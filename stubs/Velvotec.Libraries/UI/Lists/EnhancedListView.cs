// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI.Lists
{
    /// <summary>
    /// カラムの並べ替え方です。
    /// </summary>
    public enum SortKind
    {
        DontSort,
        String,
        Int32
    }

    /// <summary>
    /// カラムのクリックで並べ替えができ、行をドラッグで移動できるリストビューです。
    /// </summary>
    public class EnhancedListView : ListView
    {
        private readonly ListViewSortComparer _comparer = new ListViewSortComparer();

        public EnhancedListView()
        {
            DragDropSupporter = new DragDropSupporter(this);
        }

        /// <summary>
        /// カラムごとの並べ替え方
        /// </summary>
        public SortKind[] SortKinds { get; set; }

        /// <summary>
        /// カラムで並べ替えた後、アイテムの追加のたびに並べ替え続けるかどうか
        /// </summary>
        public bool EnabledSorting { get; set; }

        public DragDropSupporter DragDropSupporter { get; private set; }

        /// <summary>
        /// 並べ替えに使う比較子 (null にはなりません)
        /// </summary>
        /// <remarks>
        /// Mono の ListView は比較子があると挿入のたびに安定でない並べ替えをするので、
        /// ListView には並べ替えの間だけ渡します。
        /// </remarks>
        public new ListViewSortComparer ListViewItemSorter
        {
            get { return _comparer; }
        }

        /// <summary>
        /// Windows と同じく、表示される前のカラム幅の設定では ColumnWidthChanged を発生させません。
        /// </summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                base.OnColumnWidthChanged(e);
            }
        }

        /// <summary>
        /// Mono は隠れている間に変更されたリストのカラムヘッダーを配置し直さないので、表示されたときに配置し直します。
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && IsHandleCreated)
            {
                var aStyle = HeaderStyle;
                HeaderStyle = ColumnHeaderStyle.None;
                HeaderStyle = aStyle;
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!_comparer.Enabled || SortKinds == null || SortKinds.Length <= e.Column
                || SortKinds[e.Column] == SortKind.DontSort)
            {
                return;
            }

            _comparer.Order = (_comparer.Column == e.Column && _comparer.Order == SortOrder.Ascending)
                ? SortOrder.Descending : SortOrder.Ascending;
            _comparer.Column = e.Column;
            _comparer.Kind = SortKinds[e.Column];

            base.ListViewItemSorter = _comparer;
            Sort();
            if (!EnabledSorting)
            {
                base.ListViewItemSorter = null;
            }
        }
    }

    /// <summary>
    /// リストビューのアイテムを 1 つのカラムで比較します。
    /// </summary>
    public class ListViewSortComparer : IComparer
    {
        /// <summary>
        /// 並べ替えを行うかどうか
        /// </summary>
        public bool Enabled { get; set; } = true;

        internal int Column = -1;
        internal SortKind Kind;
        internal SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            string aText = ((ListViewItem)x).SubItems[Column].Text;
            string anotherText = ((ListViewItem)y).SubItems[Column].Text;
            int aResult;
            if (Kind == SortKind.Int32)
            {
                int aValue, anotherValue;
                Int32.TryParse(aText, out aValue);
                Int32.TryParse(anotherText, out anotherValue);
                aResult = aValue.CompareTo(anotherValue);
            }
            else
            {
                aResult = String.Compare(aText, anotherText, StringComparison.CurrentCultureIgnoreCase);
            }
            return Order == SortOrder.Descending ? -aResult : aResult;
        }
    }

    /// <summary>
    /// リストビューの行をドラッグして別の場所へ移せるようにします。
    /// </summary>
    public class DragDropSupporter
    {
        private readonly ListView _view;

        public DragDropSupporter(ListView aView)
        {
            _view = aView;
        }

        public void Support()
        {
            Unsupport();
            _view.AllowDrop = true;
            _view.ItemDrag += onItemDrag;
            _view.DragOver += onDragOver;
            _view.DragDrop += onDragDrop;
        }

        public void Unsupport()
        {
            _view.AllowDrop = false;
            _view.ItemDrag -= onItemDrag;
            _view.DragOver -= onDragOver;
            _view.DragDrop -= onDragDrop;
        }

        private void onItemDrag(object sender, ItemDragEventArgs e)
        {
            var someItems = new ListViewItem[_view.SelectedItems.Count];
            _view.SelectedItems.CopyTo(someItems, 0);
            _view.DoDragDrop(someItems, DragDropEffects.Move);
        }

        private void onDragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(ListViewItem[])) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void onDragDrop(object sender, DragEventArgs e)
        {
            var someItems = (ListViewItem[])e.Data.GetData(typeof(ListViewItem[]));
            Point aPoint = _view.PointToClient(new Point(e.X, e.Y));
            ListViewItem aTarget = _view.GetItemAt(aPoint.X, aPoint.Y);
            if (someItems == null || Array.IndexOf(someItems, aTarget) >= 0)
            {
                return;
            }

            _view.BeginUpdate();
            foreach (var anItem in someItems)
            {
                _view.Items.Remove(anItem);
            }
            // 落とした行の前へ、行のない場所なら末尾へ入れる
            int anIndex = aTarget == null ? _view.Items.Count : aTarget.Index;
            foreach (var anItem in someItems)
            {
                _view.Items.Insert(anIndex++, anItem);
            }
            _view.EndUpdate();
        }
    }
}
