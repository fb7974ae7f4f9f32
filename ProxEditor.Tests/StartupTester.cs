/*
 * Starts the program through Startup.Main on the sample configuration and checks that the list
 * loads all three filters in file order. It also checks that a missing configuration path makes
 * startup report the problem in the status message instead of loading.
 */
using System.IO;
using NUnit.Framework;
using Velvotec.Applications.ProxoEditor;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class StartupTester : ProgramTester {
		[Test ]
		public void TestMain(){
			string[] names = null;
			// The names are read while the window is still open, before ShowAndClose closes it.
			TestWindow.ShowAndClose(Manager.MainForm, () => Startup.Main( null), () => names = Names(WholeList));

			Assert.That(names, Is.EqualTo(new[] { "Kill banner", "Yahoo color", "Alpha filter" }));
		}

		[Test]
		public void TestMainReportsMissingFile(){
			Manager.SettingData.ProxomitronConfigFilePath = Path.Combine(Folder, "missing.cfg");

			TestWindow.ShowAndClose(Manager.MainForm, () => Startup.Main( null));

			Assert.That(Manager.StatusMessage, Does.EndWith("設定ファイルが存在しないためデータの読み込みを中止しました"));
		}
	}
}
