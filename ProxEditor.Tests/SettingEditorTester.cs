/*
 * Drives the settings view of the main window: typed paths with the Load button, the two font
 * buttons, and loading from the backup list. Each test acts inside RunMainWindow. Some checks run
 * while the window is open and others read Manager.SettingData after it has closed.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class SettingEditorTester : ProgramTester {
		private const string OtherConfiguration = "[Patterns]\nName = \"Other filter\"\nMatch = \"other\"\n";

		[Test]
		public void TestTypedPathsAndLoad() {
			var other = Path.Combine(Folder, "other.cfg");
			// The other file holds a single filter, so after Load the whole list must show only
			// that name.
			WriteCfg(other, OtherConfiguration);

			RunMainWindow(() => {
				ShowView("設定");
				// The window closes without OK being pressed, yet both typed paths must still be
				// found in SettingData afterwards.
				SettingControl<TextBox>("myProxomitronFilePathTextBox").Text = "/opt/proxomitron";
				SettingControl<TextBox>("myCfgFilePathTextBox").Text = other;
				SettingControl<Button>("myLoadButton").PerformClick();

				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Other filter" }));
			});

			Assert.That(Manager.SettingData.ProxomitronFilePath, Is.EqualTo("/opt/proxomitron"));
			Assert.That(Manager.SettingData.ProxomitronConfigFilePath, Is.EqualTo(other));
		}

		[Test]
		public void TestFontsAreApplied() {
			var listFont = new Font(FontFamily.GenericMonospace, 14F);
			var editorFont = new Font(FontFamily.GenericSerif, 16F);

			RunMainWindow(() => {
				ShowView("設定");
				pickFont("myListFontSelectButton", listFont);
				pickFont("myEditorFontSelectButton", editorFont);

				// Both sample labels and the controls they govern must take the picked fonts at
				// once, while the settings view is still open.
				Assert.That(SettingControl<Label>("myListFontSampleLabel").Font, Is.EqualTo(listFont));
				Assert.That(SettingControl<Label>("myEditorSampleLabel").Font, Is.EqualTo(editorFont));
				Assert.That(WholeList.Font, Is.EqualTo(listFont));
				Assert.That(EditorControl<TextBox>("myMatchTextBox").Font, Is.EqualTo(editorFont));
			});
		}

		/// <summary>
		///		ボタンで開くフォントダイアログでフォントを選んで OK します。
		/// </summary>
		private static void pickFont(string aButtonName, Font aFont) {
			// The dialog is matched by its type name DialogForm. The font is set on the FontDialog
			// reached through the form's private field owner before OK closes the dialog.
			var answer = TestWindow.Answer(form => form.GetType().Name == "DialogForm", DialogResult.OK,
				form => TestWindow.Field<FontDialog>(form, "owner").Font = aFont);
			SettingControl<Button>(aButtonName).PerformClick();
			// A null result means the font dialog did not open during the click.
			Assert.That(answer(), Is.Not.Null);
		}

		[Test]
		public void TestBackupsNewestFirstAndLoad() {
			var backup = Directory.CreateDirectory(Path.Combine(Folder, "backup")).FullName;
			// Two backups whose names differ only in their timestamp part. The combo must list the
			// later name first and must preselect it.
			WriteCfg(Path.Combine(backup, "script_2026年01月02日_00時00分00秒.cfg"), OtherConfiguration.Replace("Other", "Newer"));
			WriteCfg(Path.Combine(backup, "script_2025年12月31日_23時59分59秒.cfg"), OtherConfiguration.Replace("Other", "Older"));

			RunMainWindow(() => {
				ShowView("設定");
				var combo = SettingControl<ComboBox>("myBackUpFileComboBox");
				Assert.That(combo.Items.Cast<string>(), Is.EqualTo(new[] { "script_2026年01月02日_00時00分00秒.cfg", "script_2025年12月31日_23時59分59秒.cfg" }));
				Assert.That(combo.Text, Is.EqualTo("script_2026年01月02日_00時00分00秒.cfg"));

				// Picking the second entry and loading from backup must replace the list with that
				// file's single filter.
				combo.Text = "script_2025年12月31日_23時59分59秒.cfg";
				SettingControl<Button>("myLoadFromBackupDataButton").PerformClick();
				Assert.That(Names(WholeList), Is.EqualTo(new[] { "Older filter" }));
			});
		}
	}
}
