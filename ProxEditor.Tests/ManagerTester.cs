/*
 * Tests of whole-program behaviour, each started from ProgramTester's fresh copy of the sample
 * configuration in a per-test temp folder. Each test drives the main window through RunMainWindow
 * and then reopens the saved file with ProxomitronConfigurationFile to check what reached disk.
 * The last test also rebuilds the static settings by reflection, which mimics a second launch of
 * the program.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Applications.ProxEditor.Settings;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class ManagerTester : ProgramTester {
		[Test]
		public void TestFirstStartKeepsEverySection() {
			// 設定ファイルのパスがないまま起動し、パスを入力して Load、OK
			Manager.SettingData.ProxomitronConfigFilePath = "";

			RunMainWindow(() => {
				ShowView("設定");
				SettingControl<TextBox>("myCfgFilePathTextBox").Text = CfgPath;
				SettingControl<Button>("myLoadButton").PerformClick();
				TestWindow.Field<Button>(Manager.MainForm, "myOKButton").PerformClick();
			});

			var saved = new ProxomitronConfigurationFile(CfgPath);
			Assert.That(new[] { saved.GlobalText, saved.WinSizes, saved.BlocklistsText, saved.HTTPHeadersText, saved.ProxiesText },
				Has.All.Contains(" = "));
			Assert.That(saved.WebFilters.Count, Is.EqualTo(3));
		}

		[Test]
		public void TestBackupKeepsAtMost26() {
			var backup = Directory.CreateDirectory(Path.Combine(Folder, "backup")).FullName;
			// Fills the backup folder with 26 files whose names sort by their seconds, 00 to 25.
			// One more backup must push out the 00 file, so the sorted list starts at 01 and the
			// newly written name sorts last.
			for (int i = 0; i < 26; i++) {
				File.WriteAllText(Path.Combine(backup, string.Format("script_2000年01月01日_00時00分{0:00}秒.cfg", i)), "");
			}

			new ProxomitronConfigurationFile(CfgPath).Backup();

			var names = Directory.GetFiles(backup).Select(Path.GetFileName).OrderBy(name => name).ToArray();
			Assert.That(names.Length, Is.EqualTo(26));
			Assert.That(names[0], Is.EqualTo("script_2000年01月01日_00時00分01秒.cfg"), "一番古いものを消す");
			Assert.That(names[25], Does.Not.StartWith("script_2000年"));
		}

		[Test]
		public void TestFilterEncodingIsRememberedNextRun() {
			RunMainWindow(() => {
				ShowView("Webフィルタ編集");
				Select(WholeList, "Yahoo color");
				EditorControl<ComboBox>("myEncodeComboBox").Text = "EUC-JP";
				EditorControl<TextBox>("myMatchTextBox").Text = "オークション";
				TestWindow.Field<Button>(Manager.MainForm, "myOKButton").PerformClick();
			});
			// The match text typed in the editor must be saved as exactly this escaped string, not
			// as the plain text.
			Assert.That(ReadCfg(CfgPath), Does.Contain("Match = \"[%a5][%aa][%a1][%bc][%a5][%af][%a5][%b7][%a5][%e7][%a5][%f3]\""));

			// 次の起動: 設定を読み直し、フィルタを読み直す
			typeof(Manager).GetField("_settingData", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, new SettingData(typeof(Manager).Assembly));
			// Replacing the static settings drops everything held in memory. EUC_JP must therefore
			// come back from what was saved, and the match text must read back as the plain text
			// that was typed.
			var yahoo = new ProxomitronConfigurationFile(CfgPath).WebFilters.Single(filter => filter.Name == "Yahoo color");

			Assert.That(yahoo.EncodeKind, Is.EqualTo(EncodeKind.EUC_JP));
			Assert.That(yahoo.MatchText, Is.EqualTo("オークション"));
		}
	}
}
