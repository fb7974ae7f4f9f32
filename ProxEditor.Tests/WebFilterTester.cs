/*
 * Parses and regenerates the filter text format through WebFilter. The constructor reads the Name,
 * Active, Multi, URL, Limit, Match and Replace lines, decoding bracketed escapes and numeric
 * character references, and CreateConfigurationText writes them back. A filter's encoding comes
 * from Manager.SettingData.FilterEncodingDictionary, keyed by the filter's hash code. That
 * dictionary is shared state, so TearDown clears it after every test.
 */
using System;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class WebFilterTester {
		/// <summary>
		/// Lines are joined with Environment.NewLine. Replace spans several lines, each
		/// continuation being a quoted string under the first.
		/// </summary>
		private static readonly string Source =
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
@"          ""</style>""" + Environment.NewLine;

		[TearDown]
		public void TearDown() {
			// Without this, an encoding stored by one test would change how later tests parse the
			// same text.
			Manager.SettingData.FilterEncodingDictionary.Clear();
		}

		[Test]
		public void TestConstructor() {
			// このフィルタのエンコードは EUC-JP だと覚えている
			Manager.SettingData.FilterEncodingDictionary[new WebFilter(Source).GetHashCode().ToString()] = EncodeKind.EUC_JP;

			// The key comes from a filter parsed from the same text, so this instance must have
			// the same hash code for the stored EUC-JP to be found.
			var filter = new WebFilter(Source);

			Assert.That(filter.Name, Is.EqualTo("YahooAuction.Generics.changeLinkBackgroundColor"));
			Assert.That(filter.Enabled && filter.AllowMultiRule, Is.True);
			Assert.That(filter.MatchingUrl, Is.EqualTo("*auctions.yahoo.co.jp*"));
			Assert.That(filter.LimitLength, Is.EqualTo(10000));
			Assert.That(filter.EncodeKind, Is.EqualTo(EncodeKind.EUC_JP));
			// The bracketed escapes are decoded with the remembered EUC-JP.
			Assert.That(filter.MatchText, Is.EqualTo(" - Yahoo!オークション*</title>"));
			// The quotes are removed, the lines are joined with "\n", and the character references
			// are decoded.
			Assert.That(filter.ReplaceText, Is.EqualTo(
				"オークション\n<style type=\"text/css\">\n.pad01 a:visited{ background-color:silver }\n.pad01 a:hover{ background-color:red;color:white }\n"
				+ ".pad01 a:active{ background-color:silver }\n.pad0103txt a:visited{ background-color:silver }\n"
				+ ".pad0103txt a:hover{ background-color:red; color:white }\n.pad0103txt a:active{ background-color:silver }\n</style>"));
			// Regeneration lowercases the hex escapes and otherwise reproduces the source.
			Assert.That(filter.CreateConfigurationText(), Is.EqualTo(
@"Name = ""YahooAuction.Generics.changeLinkBackgroundColor""
Active = TRUE
Multi = TRUE
URL = ""*auctions.yahoo.co.jp*""
Limit = 10000
Match = "" - Yahoo![%a5][%aa][%a1][%bc][%a5][%af][%a5][%b7][%a5][%e7][%a5][%f3]*</title>""
Replace = ""&#12458;&#12540;&#12463;&#12471;&#12519;&#12531;""
          ""<style type=""text/css"">""
          "".pad01 a:visited{ background-color:silver }""
          "".pad01 a:hover{ background-color:red;color:white }""
          "".pad01 a:active{ background-color:silver }""
          "".pad0103txt a:visited{ background-color:silver }""
          "".pad0103txt a:hover{ background-color:red; color:white }""
          "".pad0103txt a:active{ background-color:silver }""
          ""</style>""
"));

			// Non-ASCII Match text is re-encoded as bracketed EUC-JP bytes, while Replace text
			// becomes one decimal reference per character, such as 12486 for テ.
			filter.MatchText = "テスト2";
			filter.ReplaceText = "テスト";

			Assert.That(filter.CreateConfigurationText(), Does.Contain(
				"Match = \"[%a5][%c6][%a5][%b9][%a5][%c8]2\"\nReplace = \"&#12486;&#12473;&#12488;\"\n"));
		}

		[Test]
		public void TestConfigurationTextRoundTrip() {
			// Enabled is never set here, yet the parsed copy is expected to be enabled, so a new
			// filter starts out enabled.
			var filter = WebFilter.CreateNewFilter();
			filter.Name = "Round trip";
			filter.Bounds = "<script*</script>";
			filter.MatchingUrl = "www.example.jp/";
			filter.AllowMultiRule = true;
			filter.LimitLength = 4096;
			filter.MatchText = "<script>\n*\n</script>";
			filter.ReplaceText = "<!-- 削除 -->\n<b>";

			// The round trip must keep every field, including Bounds and multi-line Match and
			// Replace text containing "\n".
			var parsed = new WebFilter(filter.CreateConfigurationText());

			Assert.That(new object[] { parsed.Name, parsed.Enabled, parsed.Bounds, parsed.MatchingUrl, parsed.AllowMultiRule, parsed.LimitLength, parsed.MatchText, parsed.ReplaceText },
				Is.EqualTo(new object[] { "Round trip", true, "<script*</script>", "www.example.jp/", true, 4096, "<script>\n*\n</script>", "<!-- 削除 -->\n<b>" }));
		}
	}
}
