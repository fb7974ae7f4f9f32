/*
 * Drives the web filter list of the main window as a user would: row clicks, keys, header clicks,
 * search text, toolbar and menu buttons, and drag and drop. Events are raised by calling the
 * list's protected On... methods through TestWindow.Raise, and some commands run straight from the
 * static CommandProvider. The whole list shows all filters and the result list shows only search
 * hits. Several tests check that commands issued from the result list change the whole list. The
 * expected orders are traced from the three sample filters in Loaded.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Commands;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Libraries.UI.Lists;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class WebFilterListEditorTester : ProgramTester {
		/// <summary>
		/// The sample configuration's pattern order, which the whole list shows after startup.
		/// </summary>
		private static readonly string[] Loaded = { "Kill banner", "Yahoo color", "Alpha filter" };

		[Test]
		public void TestRowsAndActiveMarkClick() {
			RunMainWindow(() => {
				var row = WholeList.Items[1];
				var filter = (WebFilter)row.Tag;
				Assert.That(Names(WholeList), Is.EqualTo(Loaded));
				// The second row holds an empty mark column, the name, an empty URL column, the
				// byte limit 10000 and None. Image 0 marks an inactive filter.
				Assert.That(row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text), Is.EqualTo(new[] { "", "Yahoo color", "", "10000", "None" }));
				Assert.That(row.ImageIndex, Is.EqualTo(0));

				// A click 5 pixels into the row lands in the first column and toggles the filter.
				// A click past that column's width, on the name, must not toggle it.
				clickAt(row, 5);
				Assert.That(filter.Enabled && row.ImageIndex == 1, Is.True, "1 列目のクリックで有効");
				clickAt(row, WholeList.Columns[0].Width + 10);
				Assert.That(filter.Enabled, Is.True, "名前のクリックでは変わらない");
				clickAt(row, 5);
				Assert.That(filter.Enabled || row.ImageIndex != 0, Is.False, "もう一度クリックで無効");
			});
		}

		private static void clickAt(ListViewItem aRow, int x) {
			// x is measured from the row's left edge and y is 5 pixels below its top, so the click
			// always falls inside the row.
			TestWindow.Raise(aRow.ListView, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, aRow.Bounds.X + x, aRow.Bounds.Y + 5, 0));
		}

		[Test]
		public void TestLetterJumpsToName() {
			RunMainWindow(() => {
				// A letter key moves the single selection to the row whose name starts with that
				// letter: Y selects the second filter, then A selects Alpha filter.
				TestWindow.Raise(WholeList, "OnKeyDown", new KeyEventArgs(Keys.Y));
				Assert.That(Names(WholeList)[WholeList.SelectedIndices.Cast<int>().Single()], Is.EqualTo("Yahoo color"));
				TestWindow.Raise(WholeList, "OnKeyDown", new KeyEventArgs(Keys.A));
				Assert.That(WholeList.SelectedItems[0].SubItems[1].Text, Is.EqualTo("Alpha filter"));
			});
		}

		[Test]
		public void TestColumnWidthsAreRemembered() {
			// A column width changed while the window is open must reach SettingData. The test
			// shows this by saving the settings and rebuilding them from the file.
			RunMainWindow(() => WholeList.Columns[2].Width = 123);

			Manager.SettingData.Save();
			Assert.That(new Settings.SettingData(typeof(Manager).Assembly).ColumnsWidths[2], Is.EqualTo(123));
		}

		[Test]
		public void TestColumnClickSort() {
			RunMainWindow(() => {
				SettingControl<CheckBox>("myIsEnabledColumnClickCheckBox").Checked = true;
				Assert.That(WholeList.HeaderStyle, Is.EqualTo(ColumnHeaderStyle.Clickable));

				// Column 1 sorts names ascending and a second click reverses them. Column 3 sorts
				// the limits as numbers (256, 512, 10000), where text order would put 10000 first.
				// Column 0 leaves the order as it was.
				TestWindow.Raise(WholeList, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Alpha filter", "Kill banner", "Yahoo color" }));
				TestWindow.Raise(WholeList, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Yahoo color", "Kill banner", "Alpha filter" }));
				TestWindow.Raise(WholeList, "OnColumnClick", new ColumnClickEventArgs(3));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Alpha filter", "Yahoo color" }), "バイト制限は数の順");
				TestWindow.Raise(WholeList, "OnColumnClick", new ColumnClickEventArgs(0));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Alpha filter", "Yahoo color" }), "1 列目では並べ替えない");

				Select(WholeList, "Yahoo color");
				CommandProvider.CopyFilterCommand.Execute();
				WholeList.SelectedIndices.Clear();
				// With no selection the paste lands at the top and does not re-sort the list; a
				// later header click sorts the pasted copy in with the rest.
				CommandProvider.PasteFilterCommand.Execute();
				Assert.That(Names(WholeList)[0], Is.EqualTo("Yahoo color"), "貼り付けでは並べ替えない");
				TestWindow.Raise(WholeList, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Alpha filter", "Kill banner", "Yahoo color", "Yahoo color" }), "貼り付けの後も並べ替えられる");

				SettingControl<CheckBox>("myIsEnabledColumnClickCheckBox").Checked = false;
				// Clearing the check box makes the headers non-clickable again.
				Assert.That(WholeList.HeaderStyle, Is.EqualTo(ColumnHeaderStyle.Nonclickable));
			});
		}

		[Test]
		public void TestSearchAndClear() {
			RunMainWindow(() => {
				// The search text uses ? for one character and * for any run, and matches
				// regardless of case, so K?LL finds Kill banner. The test waits for the result
				// list rather than checking at once.
				ListControl<TextBox>("myFilterTextBox").Text = "K?LL";
				TestWindow.WaitUntil(() => ResultList.Visible);
				Assert.That(Names(ResultList), Is.EqualTo(new[] { "Kill banner" }));

				ListControl<TextBox>("myFilterTextBox").Text = "a*f";
				TestWindow.WaitUntil(() => ResultList.Items.Count == 1 && Names(ResultList)[0] == "Alpha filter");

				// Clear hides the result list and leaves the whole list in its loaded order.
				ListControl<Button>("myClearButton").PerformClick();
				TestWindow.WaitUntil(() => !ResultList.Visible);
				Assert.That(Names(WholeList), Is.EqualTo(Loaded));
			});
		}

		[Test]
		public void TestKeyCommands() {
			RunMainWindow(() => {
				Select(WholeList, "Kill banner");
				// Ctrl+C puts the filter on the clipboard in the file's own Name = ... form.
				pressKey(Keys.Control | Keys.C);
				Assert.That(Clipboard.GetText(), Does.StartWith("Name = \"Kill banner\"\nActive = TRUE\n"));

				// Cutting the first row moves the selection to the row that takes its index.
				pressKey(Keys.Control | Keys.X);
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Yahoo color", "Alpha filter" }));
				Assert.That(WholeList.SelectedItems[0].SubItems[1].Text, Is.EqualTo("Yahoo color"));

				// The paste goes in before the selected row, which restores the loaded order.
				pressKey(Keys.Control | Keys.V);
				Assert.That(Names(WholeList), Is.EqualTo(Loaded));

				Select(WholeList, "Alpha filter");
				// Ctrl+D puts a copy right after the selected row, and the copy holds its own
				// WebFilter object.
				pressKey(Keys.Control | Keys.D);
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "Alpha filter", "Alpha filter" }));
				Assert.That(WholeList.Items[2].Tag, Is.Not.SameAs(WholeList.Items[3].Tag));

				// Delete removes one of the two copies, and the status message counts one filter.
				pressKey(Keys.Delete);
				Assert.That(Names(WholeList), Is.EqualTo(Loaded));
				Assert.That(Manager.StatusMessage, Does.EndWith("計 1 個のフィルタを削除しました"));
			});
		}

		private static void pressKey(Keys aKeys) {
			TestWindow.Raise(WholeList, "OnKeyDown", new KeyEventArgs(aKeys));
		}

		[Test]
		public void TestToolBarAndMenuCommands() {
			RunMainWindow(() => {
				Select(WholeList, "Yahoo color");
				// New HTML Filter is inserted right after the selected row.
				ListControl<ToolStripButton>("myCreateNewFilterToolStripButton").PerformClick();
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "New HTML Filter", "Alpha filter" }));

				var kill = Select(WholeList, "Kill banner");
				ListControl<ToolStripMenuItem>("myUncheckToolStripMenuItem").PerformClick();
				// Uncheck clears both the filter's Enabled flag and the row image; Check sets
				// image 1 again.
				Assert.That(((WebFilter)kill.Tag).Enabled || kill.ImageIndex != 0, Is.False);
				ListControl<ToolStripMenuItem>("myCheckToolStripMenuItem").PerformClick();
				Assert.That(((WebFilter)kill.Tag).Enabled && kill.ImageIndex == 1, Is.True);

				// Delete acts on the row that is still selected, Kill banner.
				ListControl<ToolStripButton>("myDeleteToolStripButton").PerformClick();
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Yahoo color", "New HTML Filter", "Alpha filter" }));
			});
		}

		[Test]
		public void TestResultListCommandsReachWholeList() {
			RunMainWindow(() => {
				// A bare o matches only the second sample filter, so the result list holds one
				// row, and its commands must act on the whole list.
				ListControl<TextBox>("myFilterTextBox").Text = "o";
				TestWindow.WaitUntil(() => ResultList.Visible);
				Assert.That(Names(ResultList), Is.EqualTo(new[] { "Yahoo color" }));

				Select(ResultList, "Yahoo color");
				// The create button on the result list inserts the new filter into the whole list
				// after the selected filter.
				ListControl<ToolStripButton>("myFilterNewCreateToolStripButton").PerformClick();
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "New HTML Filter", "Alpha filter" }));

				Select(ResultList, "Yahoo color");
				TestWindow.Raise(ResultList, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "Yahoo color", "New HTML Filter", "Alpha filter" }));

				ListViewItemEventArgs deleted = null;
				// The handler is attached to the command registered for the result list, so
				// deleted records what that command removed. HasPreviousItem tells whether a row
				// came before it.
				CommandProvider.DeleteFilterCommandForFilterList.ItemDeleted += (sender, args) => deleted = args;
				Select(ResultList, "New HTML Filter");
				ListControl<ToolStripButton>("myFilterDeleteToolStripButton").PerformClick();
				Assert.That(deleted.HasPreviousItem, Is.True, "削除したときの前の行を知らせる");
				// Cut removes one of the two copies from the whole list, and the other copy stays
				// visible in the results.
				ListControl<ToolStripButton>("myFilterCutToolStripButton").PerformClick();
				Assert.That(Names(ResultList), Is.EqualTo(new[] { "Yahoo color" }));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "Alpha filter" }));

				ResultList.SelectedIndices.Clear();
				ListControl<ToolStripButton>("myFilterPasteToolStripButton").PerformClick();
				// With nothing selected in the result list, the pasted copy lands next to the copy
				// that is left.
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Kill banner", "Yahoo color", "Yahoo color", "Alpha filter" }), "選択なしの貼り付け");
			});
		}

		[Test]
		public void TestResultListMenuLeavesWholeListSelection() {
			RunMainWindow(() => {
				var kill = (WebFilter)Select(WholeList, "Kill banner").Tag;
				ListControl<TextBox>("myFilterTextBox").Text = "Alpha*";
				TestWindow.WaitUntil(() => ResultList.Visible);
				var alpha = (WebFilter)Select(ResultList, "Alpha filter").Tag;

				// The result list's menu unchecks only the filter picked there; the filter
				// selected in the whole list keeps its state.
				ListControl<ToolStripMenuItem>("myFilterUncheckToolStripMenuItem").PerformClick();
				Assert.That(new[] { alpha.Enabled, kill.Enabled }, Is.EqualTo(new[] { false, true }));
			});
		}

		[Test]
		public void TestDragRowToNewPlace() {
			RunMainWindow(() => {
				// Only the whole list accepts drops.
				Assert.That(ResultList.AllowDrop, Is.False, "検索結果は並べ替えない");
				var alpha = WholeList.Items[2];
				var target = WholeList.Items[0].Bounds;
				// The drop point is in screen coordinates, 40 pixels in and 5 pixels down on the
				// first row, so the dragged third row moves to the top.
				var point = WholeList.PointToScreen(new Point(target.X + 40, target.Y + 5));
				TestWindow.Raise(WholeList, "OnDragDrop", new DragEventArgs(new DataObject(new[] { alpha }),
					0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Alpha filter", "Kill banner", "Yahoo color" }));

				// Saving inside the window writes the new order, and SavedNames rereads it from
				// disk after the window has closed.
				Manager.Save();
			});

			Assert.That(SavedNames(CfgPath), Is.EqualTo(new[] { "Alpha filter", "Kill banner", "Yahoo color" }));
		}
	}
}
