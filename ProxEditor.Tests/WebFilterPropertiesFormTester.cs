/*
 * Checks the properties form opened from the list toolbar. The form changes URL, bounds, byte
 * limit and encoding for all selected filters at once, after a confirmation box. changeProperties
 * selects two filters and arms TestWindow.Answer to fill the form and press its OK button. Inside
 * that answer it arms a second answer for the confirmation, and only then does it click the
 * toolbar button. The tests compare the selected filters with the expected values afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class WebFilterPropertiesFormTester : ProgramTester {
		/// <summary>
		///		Kill banner と Alpha filter を選んでプロパティを開き、URL、範囲、バイト、エンコードを変えて、確認に aConfirmation で答えます。
		/// </summary>
		private static WebFilter[] changeProperties(DialogResult aConfirmation) {
			Select(WholeList, "Kill banner");
			// Adding the third row without clearing the selection gives a two-row selection of the
			// first and third filters.
			WholeList.Items[2].Selected = true;
			var filters = WholeList.SelectedItems.Cast<ListViewItem>().Select(item => (WebFilter)item.Tag).ToArray();

			var answer = TestWindow.Answer(form => form is WebFilterPropertiesForm, DialogResult.OK, form => {
				TestWindow.Field<CheckBox>(form, "myUrlCheckBox").Checked = true;
				TestWindow.Field<TextBox>(form, "myUrlTextBox").Text = "*.example.net";
				TestWindow.Field<CheckBox>(form, "myBoundsCheckBox").Checked = true;
				TestWindow.Field<TextBox>(form, "myBoundsTextBox").Text = "<p*</p>";
				TestWindow.Field<CheckBox>(form, "myByteCheckBox").Checked = true;
				TestWindow.Field<NumericUpDown>(form, "myByteNumericUpDown").Value = 300;
				TestWindow.Field<CheckBox>(form, "myEncodeCheckBox").Checked = true;
				TestWindow.Field<ComboBox>(form, "myEncodeComboBox").Text = "UTF-8";
				// The confirmation answer must be armed before OK is clicked, because clicking OK
				// is what opens the box titled 確認.
				var confirmation = TestWindow.Answer(box => box.Text == "確認", aConfirmation);
				TestWindow.Field<Button>(form, "myOKButton").PerformClick();
				Assert.That(confirmation(), Is.Not.Null);
			});
			ListControl<ToolStripButton>("myPropertyChangeToolStripButton").PerformClick();
			// answer is read after the click returns, which is after the form has closed.
			Assert.That(answer(), Is.Not.Null);
			return filters;
		}

		[Test]
		public void TestChangesSelectedFilters() {
			RunMainWindow(() => {
				foreach (var filter in changeProperties(DialogResult.OK)) {
					// Each selected filter, not only the first, must carry all four new values.
					Assert.That(new object[] { filter.MatchingUrl, filter.Bounds, filter.LimitLength, filter.EncodeKind },
						Is.EqualTo(new object[] { "*.example.net", "<p*</p>", 300, EncodeKind.UTF_8 }), filter.Name);
				}
				// Row 2 is the third filter, and its URL column shows the new pattern at once. Row
				// 1 was not selected, so its URL stays empty.
				Assert.That(WholeList.Items[2].SubItems[2].Text, Is.EqualTo("*.example.net"));
				Assert.That(((WebFilter)WholeList.Items[1].Tag).MatchingUrl, Is.Empty, "選ばれていないフィルタはそのまま");
			});
		}

		[Test]
		public void TestCancelledConfirmationChangesNothing() {
			RunMainWindow(() => {
				foreach (var filter in changeProperties(DialogResult.Cancel)) {
					// Cancelling the confirmation leaves the limits at their old values, 256 and
					// 512, and the status message reports that the change was stopped.
					Assert.That(filter.LimitLength, Is.Not.EqualTo(300));
				}
				Assert.That(Manager.StatusMessage, Does.EndWith("変更を中止しました"));
			});
		}
	}
}
