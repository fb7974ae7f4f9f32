using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class EncodingUtilityTester {

		[Test]
		public void TestRemoveKakko() {
			EncodingUtility.RemoveKakko("[%e6][%81][%8b][%e6][%84][%9b][%e5][%8d][%a0][%e3][%81][%84][%e3][%80][%80][%e3][%81][%8a][%e3][%81][%99][%e3][%81][%99][%e3][%82][%81][%e3][%83][%a9][%e3][%83][%b3][%e3][%82][%ad][%e3][%83][%b3][%e3][%82][%b0][%e3][%80][%80]-[%e3][%80][%80]Yahoo![%e5][%8d][%a0][%e3][%81][%84]");
		}

	}
}
