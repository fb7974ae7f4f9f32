/*
 * Drives the encoding tool dialog through TestWindow. One test only shows and closes the dialog.
 * The other test reaches private controls by field name, picks an encoding and a conversion kind,
 * types input and checks that the output box updates at once, then copies and closes. Closing is
 * what stores the form's location and size in Manager.SettingData, so those values are checked
 * after ShowAndClose returns.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class EncodingToolFormTester {
		[Test]
		public void Test() {
			var form = new EncodeToolForm();
			TestWindow.ShowAndClose(form, () => form.ShowDialog());

		}

		[Test]
		public void TestConvertCopyAndClose() {
			var form = new EncodeToolForm();
			TestWindow.ShowAndClose(form, () => form.ShowDialog(), () => {
				var input = TestWindow.Field<TextBox>(form, "myInputTextBox");
				var output = TestWindow.Field<TextBox>(form, "myOutputTextBox");
				var kind = TestWindow.Field<ComboBox>(form, "myKindComboBox");
				// EUC-JP is chosen before any input, so the first conversion already uses it. The
				// kind is left at its default, which the next assertion shows is URL encoding.
				TestWindow.Field<ComboBox>(form, "myEncodingComboBox").Text = "EUC-JP";

				input.Text = "テスト*";
				// Each of the three characters becomes two bracketed lowercase hex bytes, and the
				// ASCII asterisk passes through unchanged.
				Assert.That(output.Text, Is.EqualTo("[%a5][%c6][%a5][%b9][%a5][%c8]*"));
				kind.Text = "URLデコード( Match )";
				input.Text = "[%A5][%C6]*";
				Assert.That(output.Text, Is.EqualTo("テ*"));
				kind.Text = "数値文字参照エンコード( Replace )";
				input.Text = "テ<b>";
				Assert.That(output.Text, Is.EqualTo("&#12486;<b>"));
				kind.Text = "数値文字参照デコード( Replace )";
				input.Text = "&#12486;<b>";
				Assert.That(output.Text, Is.EqualTo("テ<b>"));

				// Copy puts the output box's current text, the last decode result, on the
				// clipboard.
				TestWindow.Field<Button>(form, "myCopyButton").PerformClick();
				Assert.That(Clipboard.GetText(), Is.EqualTo("テ<b>"));

				// These exact values are the ones asserted once the dialog has closed.
				form.Location = new Point(120, 130);
				form.Size = new Size(600, 400);
				TestWindow.Field<Button>(form, "myCloseButton").PerformClick();
			});

			Assert.That(Manager.SettingData.EncodingToolFormLocation, Is.EqualTo(new Point(120, 130)));
			Assert.That(Manager.SettingData.EncodingToolFormSize, Is.EqualTo(new Size(600, 400)));
		}
	}
}
