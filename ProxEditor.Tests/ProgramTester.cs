/*
 * Shared scaffolding for the UI tests. A one-time fixture deletes the settings file beside the
 * assembly and routes message-loop exceptions into TestWindow. The ProgramTester base gives each
 * test its own temp folder, holding the sample configuration and made the current directory.
 * Before each test, the static Manager state (settings, the cached configuration file and the main
 * form) is reset, partly by reflection, so every RunMainWindow starts like a new launch. The
 * helpers reach private controls by field name through TestWindow.Field, and they read list rows
 * by their second column, which holds the filter name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Libraries.UI.Lists;

namespace Velvotec.Applications.ProxEditor.Tests {
	/// <summary>
	///		すべてのテストの前後で、アセンブリの横の設定ファイルを消し、メッセージループの例外をテストの失敗にします。
	/// </summary>
	[SetUpFixture]
	public class TestSetUp {
		[OneTimeSetUp]
		public void SetUp() {
			// Removing the settings file first keeps values saved by an earlier run out of these
			// tests.
			File.Delete(SettingsPath);
			Application.ThreadException += TestWindow.OnThreadException;
		}

		[OneTimeTearDown]
		public void TearDown() {
			Application.ThreadException -= TestWindow.OnThreadException;
			File.Delete(SettingsPath);
		}

		internal static string SettingsPath {
			// The settings file sits beside the program assembly with its extension changed; an
			// assembly at dir\App.exe maps to dir\App.settings.
			get { return Path.ChangeExtension(typeof(Manager).Assembly.Location, ".settings"); }
		}
	}

	/// <summary>
	///		一時フォルダの script.cfg を設定で指定し、プログラムとして起動して試すテストの基底です。
	/// </summary>
	public abstract class ProgramTester {
		/// <summary>
		/// Three patterns with limits 256, 10000 and 512. The second one is inactive, has Multi and
		/// has a Replace that runs over two lines. The list tests rely on this order and on these
		/// values.
		/// </summary>
		protected const string SampleConfiguration =
@"[Global]
Version = 4.5

[WinSizes]
Main = 10,10,400,300

[Blocklists]
List.AdList = ""AdList.txt""

[HTTPHeaders]
Key = ""User-Agent: Fake (out)""

[Patterns]
Name = ""Kill banner""
Active = TRUE
URL = ""*.example.com""
Limit = 256
Match = ""<img*banner*>""

Name = ""Yahoo color""
Active = FALSE
Multi = TRUE
Limit = 10000
Match = "" - Yahoo!*</title>""
Replace = ""&#12458;<style>""
          ""</style>""

Name = ""Alpha filter""
Active = TRUE
Limit = 512
Match = ""alpha""

[Proxies]
Proxy = ""proxy.example.com:8080""
";

		private string _previousDirectory;

		/// <summary>
		///		テストごとの一時フォルダ (カレントディレクトリ)
		/// </summary>
		protected string Folder { get; private set; }

		protected string CfgPath {
			get { return Path.Combine(Folder, "script.cfg"); }
		}

		[SetUp]
		public void SetUpProgram() {
			_previousDirectory = Environment.CurrentDirectory;
			// A GUID in N format (32 hex digits, no dashes) gives each test a folder of its own,
			// so tests do not share files.
			Folder = Path.Combine(Path.GetTempPath(), "ProxEditorTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			Environment.CurrentDirectory = Folder;
			WriteCfg(CfgPath, SampleConfiguration);

			// SettingData is static and outlives each test, so every value a test may change is
			// put back here. Clearing the encoding dictionary keeps an encoding remembered by one
			// test out of the next.
			var aSetting = Manager.SettingData;
			aSetting.ProxomitronConfigFilePath = CfgPath;
			aSetting.ProxomitronFilePath = "";
			aSetting.IsShowEncodingSelectFormForMultiByteCharacter = false;
			aSetting.FilterEncodingDictionary.Clear();
			// Without this, the configuration read by an earlier test would be used instead of the
			// fresh copy just written.
			ForgetConfigurationFile();

			// 起動したときのように、メインウィンドウは作り直す
			var aMainForm = typeof(Manager).GetField("_mainForm", BindingFlags.NonPublic | BindingFlags.Static);
			((Form)aMainForm.GetValue(null))?.Dispose();
			// The previous form is disposed and the static field is set to null, so the next run
			// does not get the disposed form.
			aMainForm.SetValue(null, null);
		}

		[TearDown]
		public void TearDownProgram() {
			Environment.CurrentDirectory = _previousDirectory;
			// The current directory is restored before the recursive delete, because Windows
			// cannot delete a folder that is in use as the current directory.
			Directory.Delete(Folder, true);
		}

		/// <summary>
		///		Manager が起動時に読んだ設定ファイルを忘れさせます (次の起動で読み直します)。
		/// </summary>
		protected static void ForgetConfigurationFile() {
			typeof(Manager).GetField("_configurationFile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		protected static void WriteCfg(string aPath, string aText) {
			// Writing and reading both use code page 932, so a file written by a test reads back
			// unchanged.
			File.WriteAllText(aPath, aText, Encoding.GetEncoding(932));
		}

		protected static string ReadCfg(string aPath) {
			return File.ReadAllText(aPath, Encoding.GetEncoding(932));
		}

		/// <summary>
		///		プログラムのように起動し、メインウィンドウが表示されたら anAction を実行して閉じます。
		/// </summary>
		protected static void RunMainWindow(Action anAction) {
			// The form is shown through Manager.ShowForm, the same way the program shows it, and
			// the action runs only once the form is visible.
			TestWindow.ShowAndClose(Manager.MainForm, Manager.ShowForm, anAction);
		}

		/// <summary>
		///		左の一覧で "設定" か "Webフィルタ編集" の画面を選びます。
		/// </summary>
		protected static void ShowView(string aText) {
			var aSelector = TestWindow.Field<ListView>(Manager.MainForm, "mySelectListView");
			// First throws if no item carries that text, which fails the test at once.
			aSelector.Items.Cast<ListViewItem>().First(anItem => anItem.Text == aText).Selected = true;
		}

		protected static WebFilterListEditor ListEditor {
			get { return TestWindow.Field<WebFilterListEditor>(Manager.MainForm.WebFilterEditorContainer, "myWebFilterListEditor"); }
		}

		protected static EnhancedListView WholeList {
			get { return TestWindow.Field<EnhancedListView>(ListEditor, "myListView"); }
		}

		protected static EnhancedListView ResultList {
			get { return TestWindow.Field<EnhancedListView>(ListEditor, "myFilterResultListView"); }
		}

		protected static T EditorControl<T>(string aName) {
			return TestWindow.Field<T>(Manager.WebFilterEditor, aName);
		}

		protected static T SettingControl<T>(string aName) {
			return TestWindow.Field<T>(Manager.MainForm.SettingEditor, aName);
		}

		protected static T ListControl<T>(string aName) {
			return TestWindow.Field<T>(ListEditor, aName);
		}

		/// <summary>
		///		一覧の名前の並び
		/// </summary>
		protected static string[] Names(ListView aView) {
			// SubItems[1] is the name column; column 0 holds the mark image for active or
			// inactive.
			return aView.Items.Cast<ListViewItem>().Select(anItem => anItem.SubItems[1].Text).ToArray();
		}

		/// <summary>
		///		名前の行だけを選択します。
		/// </summary>
		protected static ListViewItem Select(ListView aView, string aName) {
			// Setting Selected alone would add to the existing selection, so the selection is
			// cleared first to leave the named row as the only one selected.
			aView.SelectedIndices.Clear();
			var anItem = aView.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == aName);
			anItem.Selected = true;
			return anItem;
		}

		/// <summary>
		///		設定ファイルの [Patterns] にあるフィルタの名前の並び
		/// </summary>
		protected static string[] SavedNames(string aPath) {
			// Reads the file anew, so the names reflect what was saved rather than the list in
			// memory.
			return new ProxomitronConfigurationFile(aPath).WebFilters.Select(aFilter => aFilter.Name).ToArray();
		}
	}
}
