/*
 * Checks how the configuration file is split into section texts and parsed into web filters. The
 * tests use either the sample written by ProgramTester or a file a test writes itself.
 */
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class ProxomitronConfigurationFileTester : ProgramTester {
		[Test]
		public void TestSections() {
			var file = new ProxomitronConfigurationFile(CfgPath);

			// Each section text keeps its header line and the blank line after it, joined with \n.
			// Proxies is last in the sample, so it has no trailing blank line.
			Assert.That(file.GlobalText, Is.EqualTo("[Global]\nVersion = 4.5\n\n"));
			Assert.That(file.WinSizes, Is.EqualTo("[WinSizes]\nMain = 10,10,400,300\n\n"));
			Assert.That(file.BlocklistsText, Is.EqualTo("[Blocklists]\nList.AdList = \"AdList.txt\"\n\n"));
			Assert.That(file.HTTPHeadersText, Is.EqualTo("[HTTPHeaders]\nKey = \"User-Agent: Fake (out)\"\n\n"));
			Assert.That(file.PatternsText, Does.StartWith("[Patterns]\nName = \"Kill banner\"\n").And.EndWith("Match = \"alpha\"\n\n"));
			Assert.That(file.ProxiesText, Is.EqualTo("[Proxies]\nProxy = \"proxy.example.com:8080\"\n"));
		}

		[Test]
		public void TestPatternsSkipUnsafeFilters() {
			// The first pattern has no Match and the second has a blank one, so only the third is
			// kept. Lower-case keys are read. An indented quoted line continues the value with \n,
			// and blank lines before such a continuation do not end the value.
			WriteCfg(CfgPath, "[Patterns]\nName = \"No match\"\nActive = TRUE\n\nName = \"Blank match\"\nMatch = \" \"\n\n" +
				"name = \"Lower case keys\"\nmatch = \"a\"\n  \"b\"\nreplace = \"c\"\n\n\n  \"d\"\n[Proxies]\n");

			var file = new ProxomitronConfigurationFile(CfgPath);
			var filter = file.WebFilters.Single();

			Assert.That(new[] { filter.Name, filter.MatchText, filter.ReplaceText }, Is.EqualTo(new[] { "Lower case keys", "a\nb", "c\nd" }));
			// Reading WebFilters a second time must return the same single filter, not append
			// another copy.
			Assert.That(file.WebFilters, Is.EqualTo(new[] { filter }), "もう一度読んでも増えない");
		}

		[Test]
		public void TestMissingFile() {
			var file = new ProxomitronConfigurationFile(Path.Combine(Folder, "missing.cfg"));

			Assert.That(file.File.IsExists, Is.False);
			Assert.That(file.WebFilters, Is.Empty);
			Assert.That(file.GlobalText + file.PatternsText + file.ProxiesText, Is.Empty);
			Assert.That(Manager.StatusMessage, Does.EndWith("設定ファイルが存在しないためデータの読み込みを中止しました"));
		}
	}
}
