/*
 * Exercises the web filter editor. One test shows it standalone on a parsed filter. The others use
 * the main window to check several behaviours: edits in each control write through to the selected
 * WebFilter and its list row, the enabled box follows the list's check commands, multi-byte match
 * text can prompt for an encoding, and the encode tool button opens that tool.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;


namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class WebFilterEditorTester : ProgramTester {
		[Test]
		public void Test(){
			var editor = new WebFilterEditor();
			// The constructor parses filter configuration text, where each continuation line of
			// Replace is a quoted string indented under the first.
			var filter = new WebFilter(
@"Name = ""YahooAuction.Generics.changeLinkBackgroundColor""" + Environment.NewLine +
@"Active = TRUE" + Environment.NewLine +
@"Multi = TRUE" + Environment.NewLine +
@"URL = ""*auctions.yahoo.co.jp*""" + Environment.NewLine +
@"Limit = 10000" + Environment.NewLine +
@"Match = "" - Yahoo![%A5][%AA][%A1][%BC][%A5][%AF][%A5][%B7][%A5][%E7][%A5][%F3]*</title>""" + Environment.NewLine +
@"Replace = ""&#12458;&#12540;&#12463;&#12471;&#12519;&#12531;""" + Environment.NewLine +
@"          ""<style type=""text/css"">""" + Environment.NewLine +
@"          "".pad01 a:visited{ background-color:silver }""" + Environment.NewLine +
@"          "".pad01 a:hover{ background-color:red;color:white }""" + Environment.NewLine +
@"          "".pad01 a:active{ background-color:silver }""" + Environment.NewLine +
@"          "".pad0103txt a:visited{ background-color:silver }""" + Environment.NewLine +
@"          "".pad0103txt a:hover{ background-color:red; color:white }""" + Environment.NewLine +
@"          "".pad0103txt a:active{ background-color:silver }""" + Environment.NewLine +
@"          ""</style>""" + Environment.NewLine

			);
			// InitializeBy fills the editor's controls from the parsed filter.
			editor.InitializeBy( filter);

			var form = new Form();
			form.Size = new Size( 800,800);
			form.Font = new Font("メイリオ", 12);
			editor.Dock = DockStyle.Fill;
			form.Controls.Add(editor);
			// TopMost keeps the host form above other windows while ShowAndClose displays it.
			form.TopMost = true;
			TestWindow.ShowAndClose(form, () => form.ShowDialog());

		}

		[Test]
		public void TestEditsFilterAndRow() {
			RunMainWindow(() => {
				ShowView("Webフィルタ編集");
				var row = Select(WholeList, "Yahoo color");
				// The row's Tag holds the WebFilter itself, so editor changes show up on this same
				// instance.
				var filter = (WebFilter)row.Tag;
				Assert.That(EditorControl<TextBox>("myNameTextBox").Text, Is.EqualTo("Yahoo color"));
				// Replace lines are joined with "\n" and the numeric character reference appears
				// decoded.
				Assert.That(EditorControl<TextBox>("myReplaceTextBox").Text, Is.EqualTo("オ<style>\n</style>"));

				EditorControl<TextBox>("myNameTextBox").Text = "Edited";
				EditorControl<CheckBox>("myEnabledCheckBox").Checked = true;
				EditorControl<CheckBox>("myMultiCheckBox").Checked = false;
				EditorControl<TextBox>("myUrlTextBox").Text = "*.example.org";
				EditorControl<TextBox>("myBoundsTextBox").Text = "<title>*</title>";
				EditorControl<NumericUpDown>("myLimitNumericUpDown").Value = 300;
				EditorControl<ComboBox>("myEncodeComboBox").Text = "Shift-JIS";
				EditorControl<TextBox>("myMatchTextBox").Text = "テスト";
				EditorControl<TextBox>("myReplaceTextBox").Text = "x";

				// Each control writes to the filter as soon as it changes, with no save step, and
				// the combo text "Shift-JIS" becomes EncodeKind.Shift_JIS.
				Assert.That(new object[] { filter.Name, filter.Enabled, filter.AllowMultiRule, filter.MatchingUrl, filter.Bounds, filter.LimitLength, filter.EncodeKind, filter.MatchText, filter.ReplaceText },
					Is.EqualTo(new object[] { "Edited", true, false, "*.example.org", "<title>*</title>", 300, EncodeKind.Shift_JIS, "テスト", "x" }));
				// After the first column, the subitems hold the name, URL, limit and hyphenated
				// encoding name.
				Assert.That(row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text),
					Is.EqualTo(new[] { "Edited", "*.example.org", "300", "Shift-JIS" }));
				Assert.That(row.ImageIndex, Is.EqualTo(1));
				// The match label counts characters and bytes: "テスト" is 3 characters, each two
				// bytes in Shift-JIS, giving 6.
				Assert.That(EditorControl<Label>("myMatchLabel").Text, Does.Contain("3 文字 / 6 バイト"));
			});
		}

		[Test]
		public void TestEnabledBoxFollowsList() {
			RunMainWindow(() => {
				Select(WholeList, "Yahoo color");
				var box = EditorControl<CheckBox>("myEnabledCheckBox");
				// Checking or unchecking the selected row from the list's menu must update the
				// editor's enabled box.
				ListControl<ToolStripMenuItem>("myCheckToolStripMenuItem").PerformClick();
				Assert.That(box.Checked, Is.True);
				ListControl<ToolStripMenuItem>("myUncheckToolStripMenuItem").PerformClick();
				Assert.That(box.Checked, Is.False);
			});
		}

		[Test]
		public void TestMultiByteMatchAsksForEncoding() {
			RunMainWindow(() => {
				var filter = (WebFilter)Select(WholeList, "Kill banner").Tag;
				var match = EditorControl<TextBox>("myMatchTextBox");

				// While the setting is off, typing a multi-byte character must not open the
				// properties form, so the answer function returns null.
				var noPrompt = TestWindow.Answer(form => form is WebFilterPropertiesForm, DialogResult.Cancel);
				match.Text = "<img>テ";
				Assert.That(noPrompt(), Is.Null, "設定が無効なら尋ねない");

				// The text goes back to ASCII only, so the next edit brings multi-byte text in
				// again once the setting is on.
				match.Text = "<img>";
				Manager.SettingData.IsShowEncodingSelectFormForMultiByteCharacter = true;
				var prompt = TestWindow.Answer(form => form is WebFilterPropertiesForm, DialogResult.Cancel);
				match.Text = "<img>テスト";
				var shown = (WebFilterPropertiesForm)prompt();
				// The prompt is opened for exactly the selected filter.
				Assert.That(shown.Filters.Single(), Is.SameAs(filter));

				var again = TestWindow.Answer(form => form is WebFilterPropertiesForm, DialogResult.Cancel);
				match.Text = "<img>テスト2";
				// The prompt appears only when multi-byte text first appears, not while it is
				// already present.
				Assert.That(again(), Is.Null, "2 文字目からは尋ねない");
			});
		}

		[Test]
		public void TestOpensEncodeTool() {
			RunMainWindow(() => {
				EditorControl<Button>("myEncodeToolButton").PerformClick();

				// The click returns while the tool is visible in OpenForms, so the tool is shown
				// without blocking and the test must close it.
				var tool = Application.OpenForms.OfType<EncodeToolForm>().Single();
				Assert.That(tool.Visible, Is.True);
				tool.Close();
			});
		}
	}
}
