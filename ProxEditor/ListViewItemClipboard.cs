using System.Windows.Forms;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ProxoEditor {
	/// <summary>
	///		Webフィルタのクリップボード
	/// </summary>
	public static class ListViewItemClipboard {
		#region Items's Public Member

		/// <summary>
		///		クリップボードのアイテムを取得します
		/// </summary>
		public static List<ListViewItem> Items {
			// Returns the single shared list itself, not a copy, so any caller's edits are seen by
			// every other caller.
			get {
				return _items;
			}
		}

		#endregion

		#region the internal values of Items

				/// <summary>
		///		private member variable of
		///		<see cref="Items"/> property.
		/// </summary>
		private static readonly List<ListViewItem> _items = new List<ListViewItem>();
		
		#endregion
	}
}
