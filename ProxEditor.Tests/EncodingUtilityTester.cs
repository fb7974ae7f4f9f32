/*
 * Checks the static EncodingUtility helpers: removing the square brackets around percent escapes,
 * encoding and decoding the bracketed-escape form in four Japanese-capable encodings, and mapping
 * encoding names to EncodeKind values and Encoding objects.
 */
using System.Text;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class EncodingUtilityTester {

		[Test]
		public void TestRemoveKakko() {
			const string text = "[%e6][%81][%8b][%e6][%84][%9b][%e5][%8d][%a0][%e3][%81][%84][%e3][%80][%80][%e3][%81][%8a][%e3][%81][%99][%e3][%81][%99][%e3][%82][%81][%e3][%83][%a9][%e3][%83][%b3][%e3][%82][%ad][%e3][%83][%b3][%e3][%82][%b0][%e3][%80][%80]-[%e3][%80][%80]Yahoo![%e5][%8d][%a0][%e3][%81][%84]";

			var removed = EncodingUtility.RemoveKakko(text);

			// RemoveKakko must turn every "[%xx]" into "%xx" and leave the rest, such as the
			// hyphen and plain ASCII words, untouched.
			Assert.That(removed, Is.EqualTo(text.Replace("[%", "%").Replace("]", "")));
			Assert.That(EncodingUtility.UrlDecodeForProxomitron(text, Encoding.UTF8), Is.EqualTo("恋愛占い　おすすめランキング　-　Yahoo!占い"));
		}

		[TestCase(EncodeKind.Shift_JIS)]
		[TestCase(EncodeKind.ISO_2022_JP)]
		[TestCase(EncodeKind.EUC_JP)]
		[TestCase(EncodeKind.UTF_8)]
		public void TestUrlEncodeRoundTrip(EncodeKind kind) {
			const string text = "<a href=\"*\">テスト[検索]</a>";
			var encoding = EncodingUtility.GetEncoding(kind);

			var encoded = EncodingUtility.UrlEncodeForProxomitron(text, encoding);

			// ASCII markup and the asterisk stay as they are, non-ASCII text becomes bracketed
			// escapes, and the regex rejects any character above 0x7F left in the result.
			Assert.That(encoded, Does.StartWith("<a href=\"*\">[%").And.EndWith("]</a>").And.Not.Match("[^\\x00-\\x7F]"));
			// Decoding must restore the text exactly, including the literal square brackets around
			// the word.
			Assert.That(EncodingUtility.UrlDecodeForProxomitron(encoded, encoding), Is.EqualTo(text));
		}

		[Test]
		public void TestEncodingNames() {
			foreach (var name in new[] { "Shift-JIS", "ISO-2022-JP", "EUC-JP", "UTF-8", "None" }) {
				var kind = EncodingUtility.GetEncodingKind(name);
				// Names use hyphens where enum members use underscores, so for example EUC_JP must
				// map back to "EUC-JP".
				Assert.That(kind.ToString().Replace("_", "-"), Is.EqualTo(name));
				// Looking up by name and by kind must give the same code page, and the name serves
				// as the failure message.
				Assert.That(EncodingUtility.GetEncoding(name).CodePage, Is.EqualTo(EncodingUtility.GetEncoding(kind).CodePage), name);
			}
		}
	}
}
