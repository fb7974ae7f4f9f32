/*
 * Runs the main window end to end on the sample configuration from ProgramTester. OK must write
 * the edited configuration, a timestamped backup and the settings file. Cancel must write nothing.
 * Apply must report each state of the executable path and notify a stub script. The About box must
 * show its labels and image. The helpers rename the first filter through the editor view and click
 * main-form buttons found by private field name.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Libraries.UI;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class MainFormTester : ProgramTester {
		[Test]
		public void Test(){
			var form = new MainForm();
			TestWindow.ShowAndClose(form, () => form.ShowDialog());
		}

		/// <summary>
		/// Selecting the row and typing into the name box is enough to change the filter, as the
		/// saved names below confirm.
		/// </summary>
		private static void renameFirstFilter() {
			ShowView("Webフィルタ編集");
			Select(WholeList, "Kill banner");
			EditorControl<TextBox>("myNameTextBox").Text = "Kill banner 2";
		}

		/// <summary>
		/// The button is looked up by its field name on Manager.MainForm, so renaming that field
		/// breaks these tests.
		/// </summary>
		private static void click(string aButtonName) {
			TestWindow.Field<Button>(Manager.MainForm, aButtonName).PerformClick();
		}

		[Test]
		public void TestOKSavesBackupAndSettings() {
			RunMainWindow(() => {
				renameFirstFilter();
				click("myOKButton");
				Assert.That(Manager.MainForm.Visible, Is.False, "OK でウィンドウが閉じる");
			});

			var saved = ReadCfg(CfgPath);
			// The saved file must keep the section order Global, WinSizes, Blocklists,
			// HTTPHeaders, Patterns, Proxies, use LF line endings, and end right after the proxy
			// line.
			Assert.That(saved, Does.Match(@"^\[Global\]\nVersion = 4.5\n\n\[WinSizes\]\n.*\n\n\[Blocklists\]\n.*\n\n\[HTTPHeaders\]\n.*\n\n\[Patterns\]\n(.|\n)*\n\[Proxies\]\nProxy = ""proxy.example.com:8080""\n$"));
			// Filter order is kept and only the first name changes.
			Assert.That(SavedNames(CfgPath), Is.EqualTo(new[] { "Kill banner 2", "Yahoo color", "Alpha filter" }));

			// Single also asserts that exactly one backup was made, and it holds the unedited
			// sample configuration.
			var backup = Directory.GetFiles(Path.Combine(Folder, "backup")).Single();
			Assert.That(Path.GetFileName(backup), Does.Match(@"^script_\d{4}年\d{2}月\d{2}日_\d{2}時\d{2}分\d{2}秒\.cfg$"));
			Assert.That(ReadCfg(backup), Is.EqualTo(SampleConfiguration));
			Assert.That(File.ReadAllText(TestSetUp.SettingsPath), Does.Contain("ProxomitronConfigFilePath=" + CfgPath));
		}

		[Test]
		public void TestCancelClosesWithoutSaving() {
			RunMainWindow(() => {
				renameFirstFilter();
				click("myCancelButton");
				Assert.That(Manager.MainForm.Visible, Is.False);
			});

			Assert.That(ReadCfg(CfgPath), Is.EqualTo(SampleConfiguration));
			// Cancel does not even create the backup folder.
			Assert.That(Directory.Exists(Path.Combine(Folder, "backup")), Is.False);
		}

		[Test]
		public void TestApplyStartsProxomitron() {
			// Proxomitron の代わりのスクリプトを一時フォルダに置く
			var stub = TestContext.CurrentContext.TestDirectory;
			// Walks up the parent directories of the test output folder until one of them contains
			// the stub script.
			while (!File.Exists(Path.Combine(stub, "stubs/proxomitron/proxomitron"))) {
				stub = Path.GetDirectoryName(stub);
			}
			var proxomitron = Path.Combine(Folder, "proxomitron");
			File.Copy(Path.Combine(stub, "stubs/proxomitron/proxomitron"), proxomitron);
			// The copied script needs the execute bit to be started as a process, which relies on
			// a chmod command being available.
			Process.Start("chmod", "+x " + proxomitron).WaitForExit();
			var log = Path.Combine(Folder, "proxomitron.log");

			RunMainWindow(() => {
				click("myApplyButton");
				// With no executable path set, Apply still completes but reports that nothing is
				// notified.
				Assert.That(Manager.StatusMessage, Does.EndWith("Proxomitron 実行ファイルのパスが空のためデータは通知されません"));

				Manager.SettingData.ProxomitronFilePath = Path.Combine(Folder, "missing");
				click("myApplyButton");
				Assert.That(Manager.StatusMessage, Does.EndWith("Proxomitron 実行ファイルが見つからないためデータは通知されません"));

				Manager.SettingData.ProxomitronFilePath = proxomitron;
				renameFirstFilter();
				click("myApplyButton");
				Assert.That(Manager.StatusMessage, Does.EndWith("Proxomitron へ設定ファイルの更新を通知しました"));
				// The stub runs outside the UI thread's control, so the test waits until its log
				// names the last filter before leaving the window.
				TestWindow.WaitUntil(() => File.Exists(log) && File.ReadAllText(log).Contains("Alpha filter"));
			});

			// The log shows one reload line with the configuration path, then one line per filter
			// in list order, with the rename already applied.
			Assert.That(File.ReadAllText(log), Is.EqualTo("reload: " + CfgPath + "\nfilter: Kill banner 2\nfilter: Yahoo color\nfilter: Alpha filter\n"));
		}

		[Test]
		public void TestAbout() {
			Form about = null;
			RunMainWindow(() => {
				// Answer arranges for the next AboutForm to close with OK and returns a function
				// that yields the form it saw, which is read after the click.
				var answer = TestWindow.Answer(form => form is AboutForm, DialogResult.OK);
				click("myAboutButton");
				about = answer();
			});

			var texts = about.Controls.OfType<Label>().Select(label => label.Text).ToArray();
			Assert.That(texts, Does.Contain("ProxEditor Version 1.0.0").And.Contain("http://www.softworks.example/softwares/proxeditor/"));
			Assert.That(about.Controls.OfType<PictureBox>().Single().Image, Is.Not.Null);
		}
	}
}
