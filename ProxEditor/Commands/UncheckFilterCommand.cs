/*
 * Disables the filters selected in a list view and reports through Manager.StatusMessage how many
 * were changed; with nothing selected it only posts a message and changes nothing.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.UI.Commands;

namespace Velvotec.Applications.ProxEditor.Commands
{
	/// <summary>
	/// リスト上で選択されているフィルタのチェックを外すためのコマンドです。
	/// </summary>
	public class UncheckFilterCommand : Command
	{
		private readonly ListView _view;

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public UncheckFilterCommand(ListView aView)
		{
			this._view = aView;
		}

		/// <summary>
		/// 該当リストビューを返します。
		/// </summary>
		public ListView View
		{
			get{return this._view;}
		}

		/// <summary>
		/// 処理を実行します。
		/// </summary>
		public override void Execute()
		{
			if (Int32Extender.IsZero(View.SelectedItems.Count))
			{
				Manager.StatusMessage = "選択されているフィルタがないため処理は行われませんでした" ;
				return;
			}
		
			int count = 0;
			Filters.WebFilter filter;
			foreach (ListViewItem item in View.SelectedItems)
			{
				count ++ ;
				// The row's Tag is expected to hold the WebFilter it shows; clearing both Enabled
				// and Checked keeps the filter and the visible check box in step.
				filter = (Filters.WebFilter) item.Tag;
				filter.Enabled = false;
				item.Checked = false;
			}
			Manager.StatusMessage = "計 " + count + " 個のフィルタを無効にしました" ;
		}
	}
}
