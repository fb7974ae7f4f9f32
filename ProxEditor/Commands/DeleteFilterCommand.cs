using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.UI.Commands;

namespace Velvotec.Applications.ProxEditor.Commands {
	/// <summary>
	///		リスト上で選択されているフィルタを削除するコマンドです。
	/// </summary>
	public class DeleteFilterCommand : Command {

		#region View's Public Member

		public ListView View {
			get {
				return _view;
			}
		}

		/// <summary>
		///		private member variable of
		///		<see cref="View"/> property.
		/// </summary>
		private readonly ListView _view;

		#endregion

		#region Constructor

		public DeleteFilterCommand(ListView aView) {
			this._view = aView;
		}

		#endregion

		#region Execute's Member

		public override void Execute() {
			// With no selection, only the status message changes.
			if (View.SelectedItems.Count.IsZero()) {
				Manager.StatusMessage
					= "選択されているフィルタがないため処理は行われませんでした";
				return;
			}

			// aFirstPosition is the index of the first entry in SelectedIndices, taken before any
			// row is removed.
			int
				aDeleteFilterCount = 0,
				aFirstPosition = View.SelectedIndices[0];
			foreach (ListViewItem itemWillRemove in View.SelectedItems) {
				aDeleteFilterCount += 1;

				// 前後のアイテムは取り除く前に控える
				var anEventArgs = new ListViewItemEventArgs(itemWillRemove);
				View.Items.Remove(itemWillRemove);

				OnItemDeleted(anEventArgs);
			}

			if (0 < View.Items.Count) {
				// After removal, the saved index points at the row that took the removed row's
				// place. If the removed rows were at the end, the index equals Count and steps
				// back one. For example, removing row 2 of 3 leaves Count 2, so index 1, the new
				// last row, is selected.
				if (aFirstPosition == View.Items.Count) {
					aFirstPosition -= 1;
				}
				View.Items[aFirstPosition].Selected = true;
				View.Items[aFirstPosition].EnsureVisible();
			}else{
				// With no rows left there is nothing to edit, so the filter editor is disabled.
				Manager.WebFilterEditor.Disable();
			}

			Manager.StatusMessage
				= "計 " + aDeleteFilterCount + " 個のフィルタを削除しました";
		}

		#endregion

		#region EventHandlers's Member

		public EventHandlerList EventHandlers {
			get {
				// Created on first use, so a command with no handlers holds no list.
				if (_eventHandlers == null) {
					_eventHandlers = new EventHandlerList();
				}
				return _eventHandlers;
			}
		}

		/// <summary>
		///		private member variable of
		///		<see cref="EventHandlers"/> property.
		/// </summary>
		private EventHandlerList _eventHandlers;

		public event EventHandler<ListViewItemEventArgs> ItemDeleted {
			// Synchronized takes a lock on this instance for both add and remove.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				EventHandlers.AddHandler("ItemDeleted", value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				EventHandlers.RemoveHandler("ItemDeleted", value);
			}
		}

		protected void OnItemDeleted(ListViewItemEventArgs anEventArgs) {
			EventHandler<ListViewItemEventArgs> r
				= this.EventHandlers["ItemDeleted"] as EventHandler<ListViewItemEventArgs>;

			// The combined delegate is fetched by its key; null means no handler is attached, and
			// the event is skipped.
			if (r == null) { return; }
			r(this, anEventArgs);
		}

		#endregion
	}
}
