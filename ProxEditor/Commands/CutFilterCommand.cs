/*
 * Cuts the selected web filters out of a list view. Their configuration text goes to the system
 * clipboard, the items are removed one by one, and ItemCut is raised after each removal. Any text
 * already on the clipboard is first kept in Manager.ClipboardBackupText. Status messages report
 * the outcome.
 */
using Velvotec.Libraries.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Commands {
	public class CutFilterCommand : Command {

		#region View's Public Member

		public ListView View {
			get {
				return _view;
			}
		}
		
		#endregion
		
		#region the internal values of View

				/// <summary>
		///		private member variable of
		///		<see cref="View"/> property.
		/// </summary>
		private readonly ListView _view;
		
		#endregion

		#region Constructor

		public CutFilterCommand(ListView aView) {
			this._view = aView;
		}

		#endregion

		#region Execute's Member

		public override void Execute() {
			// With nothing selected, the clipboard and the list stay untouched and only a status
			// message is shown.
			if (View.SelectedItems.Count.IsZero()) {
				Manager.StatusMessage 
					= "選択されているフィルタがないため処理は行われませんでした";
				return;
			}
			
			// The old text is saved before SetText below overwrites the clipboard.
			if (Clipboard.ContainsText()) {
				Manager.ClipboardBackupText = Clipboard.GetText();
			}
			
			StringBuilder 
				someFilterTexts = new StringBuilder();
			int 
				aCutFilterCount = 0,
				aFirstPosition = View.SelectedIndices[0];
			WebFilter aWebFilter;
			foreach (ListViewItem itemWillRemove in View.SelectedItems) {
				aCutFilterCount += 1;
				
				// Each item's Tag must hold a WebFilter, and each filter adds its configuration
				// text followed by a line break.
				aWebFilter = (WebFilter)itemWillRemove.Tag;
				someFilterTexts.AppendLine(aWebFilter.CreateConfigurationText());
				
				// 前後のアイテムは取り除く前に控える
				var anEventArgs = new ListViewItemEventArgs(itemWillRemove);
				View.Items.Remove(itemWillRemove);
				
				OnItemCut(anEventArgs);
			}
			
			if (0 < View.Items.Count) {
				// Items before the first selected one stay, so the remaining count is at least
				// this index. If they are equal, the cut reached the end: for example, cutting
				// indices 3 and 4 from 5 items leaves 3, so index 2 is selected.
				if (aFirstPosition == View.Items.Count) {
					aFirstPosition -= 1;
				}
				View.Items[aFirstPosition].Selected = true;
				View.Items[aFirstPosition].EnsureVisible();
			}else{
				// An empty list leaves no filter to edit.
				Manager.WebFilterEditor.Disable();
			}
			
			Clipboard.SetText(someFilterTexts.ToString());
			
			Manager.StatusMessage
				= "計 " + aCutFilterCount + " 個のフィルタを切り取りました";
		}

		#endregion

		#region EventHandlers's Member

		public EventHandlerList EventHandlers {
			get {
				// The handler list is created only when first needed.
				if (_eventHandlers == null) {
					_eventHandlers = new EventHandlerList();
				}
				return _eventHandlers;
			}
		}

		#region the internal values of EventHandlers

				/// <summary>
		///		private member variable of
		///		<see cref="EventHandlers"/> property.
		/// </summary>
		private EventHandlerList _eventHandlers;

		#endregion

		#region Public Events's Members

		public event EventHandler<ListViewItemEventArgs> ItemCut {
			// Adding and removing handlers lock on this command instance.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				EventHandlers.AddHandler("ItemCut", value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				EventHandlers.RemoveHandler("ItemCut", value);
			}
		}

		#endregion
		#region Protected Member

		protected void OnItemCut(ListViewItemEventArgs anEventArgs) {
			EventHandler<ListViewItemEventArgs> r
				= this.EventHandlers["ItemCut"] as EventHandler<ListViewItemEventArgs>;
			
			// Without subscribers, raising the event does nothing.
			if (r == null) { return; }
			r(this, anEventArgs);
		}

		#endregion

		#endregion
	}
}
